// Stand-ins for BepInEx, Unity and MonoMod's generated hooks, as src/plugin.cs uses them.
namespace BepInEx
{
    public class BepInPlugin : System.Attribute { public BepInPlugin(string guid, string name, string version) { } }

    public class BaseUnityPlugin { }
}

namespace UnityEngine
{
    public static class Debug { }
    public static class Time { public static float deltaTime; }

    public struct Color { public Color(float r, float g, float b) { } }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 Lerp(Vector2 a, Vector2 b, float t) => new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
    }
}

namespace On
{
    public static class Player
    {
        public delegate void orig_Update(global::Player self, bool eu);
        public delegate void hook_Update(orig_Update orig, global::Player self, bool eu);
        /// <summary>
        /// A plain field, unlike HookGen's event, so assigning replaces any earlier hook instead of
        /// adding one.
        /// </summary>
        public static hook_Update Update;
    }

    public static class ShelterDoor
    {
        public delegate void orig_ctor(global::ShelterDoor self, global::Room room);
        public delegate void hook_ctor(orig_ctor orig, global::ShelterDoor self, global::Room room);
        public static hook_ctor ctor;
    }
}
