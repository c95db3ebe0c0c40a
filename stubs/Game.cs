// Stand-ins for the game's classes, as src/plugin.cs uses them.
using System.Collections.Generic;
using UnityEngine;

namespace RWCustom { public class Custom { } }
namespace HUD { public class HudPart { } }
namespace Smoke { public class BombSmoke { } }

public enum SoundID { SS_AI_Give_The_Mark_Boom }

public class BodyChunk { public Vector2 pos, lastPos; }

public class Room
{
    public List<object> objects = new List<object>();
    public List<SoundID> sounds = new List<SoundID>();
    public void AddObject(object obj) { objects.Add(obj); }
    /// <summary>
    /// Only records the ID and ignores chunk, loop, volume and pitch, where the game's Room plays
    /// the sound.
    /// </summary>
    public void PlaySound(SoundID id, BodyChunk chunk, bool loop, float volume, float pitch) { sounds.Add(id); }
}

public class Player
{
    public struct InputPackage { public int x, y; public bool jmp, thrw, pckp; }

    public InputPackage[] input = new InputPackage[1];
    public BodyChunk[] bodyChunks = { new BodyChunk(), new BodyChunk() };
    public Room room;
    public bool dead, destroyed;
    public Player(Room room) { this.room = room; }
    public BodyChunk firstChunk => bodyChunks[0];
    public BodyChunk mainBodyChunk => bodyChunks[0];
    public void Die() { dead = true; }
    public void Destroy() { destroyed = true; }
    /// <summary>
    /// The orig handed to the hook is empty, so no movement or physics runs, unlike the game's
    /// Player.Update.
    /// </summary>
    public void Update(bool eu) { On.Player.Update?.Invoke((self, e) => { }, this, eu); }
}

public class ShelterDoor
{
    public float openUpTicks, initialWait;

    public ShelterDoor(Room room)
    {
        On.ShelterDoor.orig_ctor own = (self, r) => { self.openUpTicks = 350f; self.initialWait = 80f; };
        On.ShelterDoor.ctor?.Invoke(own, this, room);
    }
}

public class Explosion
{
    public class ExplosionLight
    {
        public Vector2 pos;
        public ExplosionLight(Vector2 pos, float radius, float alpha, int life, Color color) { this.pos = pos; }
    }
}

public class ExplosionSpikes
{
    public ExplosionSpikes(Room room, Vector2 pos, int spikes, float innerRadius, float life, float width, float length, Color color) { }
}

public class ShockWave
{
    public ShockWave(Vector2 pos, float size, float intensity, int life, bool highLayer) { }
}
