/*
 * Rain World mod loaded by BepInEx that blows up and kills a player who gives no input for too
 * long, and shortens the timings of every shelter door it builds. OnEnable attaches both hooks,
 * and each hook runs the game's original method first. Idle timers are kept per Player in a
 * ConditionalWeakTable, so a timer lives only as long as its player. The markedForDeath field is
 * recomputed on every update before it is read.
 */
using System.Security.Permissions;
using BepInEx;
using UnityEngine;
using System.Security;
using System.Security.Policy;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Security.Cryptography;
using RWCustom;
using Debug = UnityEngine.Debug;
using Debugger = System.Diagnostics.Debugger;
using HUD;
using Smoke;


namespace plugin
{
    [BepInPlugin(MOD_ID, "Can't stop me now", "1.0")]
    public class plugin : BaseUnityPlugin
    {
        private const string MOD_ID = "Evvilor.CantStopMoving";
        public Color explodeColor = new Color(1f, 0.4f, 0.3f);
        public BombSmoke smoke;
        bool markedForDeath;
        readonly ConditionalWeakTable<Player, StrongBox<float>> deathtimers = new ConditionalWeakTable<Player, StrongBox<float>>();

        public void OnEnable()
        {
            On.ShelterDoor.ctor += ShelterDoor_ctor;
            On.Player.Update += new On.Player.hook_Update(playerupdate);
        }


        /// <summary>
        /// Each Player instance this hook sees has its own timer.
        /// </summary>
        private void playerupdate(On.Player.orig_Update orig, Player self, bool eu)
        {
            orig(self, eu);
            // A player's first lookup creates a timer at 2. The ref points into the StrongBox, so
            // changes made below stay in the table.
            ref float deathtimer = ref deathtimers.GetValue(self, player => new StrongBox<float>(2f)).Value;

            // Counts as idle only when the current input has no direction and no jump, throw or
            // pickup.
            if (self.input[0].x == 0 && self.input[0].y == 0 && !self.input[0].jmp && !self.input[0].thrw && !self.input[0].pckp)
            {
                markedForDeath = true;
            }
            else
            {
                markedForDeath = false;
            }
            if (markedForDeath)
            {
                // For example, with a deltaTime of 0.025, a reset timer of 0.5 reaches zero after
                // 20 idle updates in a row.
                deathtimer -= Time.deltaTime;
            }
            else
            {
                // The idle window is half a second of Time.deltaTime; the initial 2f only
                // covers the first idle stretch before any input.
                deathtimer = 0.5f;
            }

            if (deathtimer <= 0f)
            {
                // Centre is placed 35% of the way from the chunk's current position to its last
                // position.
                Vector2 centre = Vector2.Lerp(self.firstChunk.pos, self.firstChunk.lastPos, 0.35f);
                self.Die();
                self.room.AddObject(new Explosion.ExplosionLight(centre, 280f, 1f, 7, explodeColor));
                self.room.AddObject(new Explosion.ExplosionLight(centre, 230f, 1f, 3, new Color(1f, 1f, 1f)));
                self.room.AddObject(new ExplosionSpikes(self.room, centre, 14, 30f, 9f, 7f, 170f, explodeColor));
                self.room.AddObject(new ShockWave(centre, 330f, 0.045f, 5, false));
                self.room.PlaySound(SoundID.SS_AI_Give_The_Mark_Boom, self.mainBodyChunk, false, 1f, 1f);
                self.room.AddObject(new ShockWave(self.bodyChunks[1].pos, 100f, 0.07f, 6, false));
                self.Destroy();
            }
            if (self.dead)
            {
                // Setting this after the explosion check means a dead player loses only one
                // deltaTime from 5 on each update, so the timer never reaches zero.
                deathtimer = 5f;
            }
        }

        private static void ShelterDoor_ctor(On.ShelterDoor.orig_ctor orig, ShelterDoor self, Room room)
        {
            orig(self, room);
            // This runs after orig, so these values replace the ones the constructor set.
            typeof(ShelterDoor).GetField("openUpTicks", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(self, 20f);
            typeof(ShelterDoor).GetField("initialWait", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(self, 5f);
        }
    }

}
