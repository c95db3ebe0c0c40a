/*
 * Checks the plugin's hooks through the stubs, with each frame lasting half a second. An idle
 * player explodes once after two seconds. After input, the player dies half a second later. A new
 * shelter door gets short timings.
 */
using UnityEngine;
using Xunit;

public class PluginTests
{
    readonly Room room = new Room();
    readonly Player player;

    public PluginTests()
    {
        // These static fields outlive each test's instance, so clearing them leaves only this
        // OnEnable's hooks.
        On.Player.Update = null;
        On.ShelterDoor.ctor = null;
        new plugin.plugin().OnEnable();
        player = new Player(room);
        Time.deltaTime = 0.5f;
    }

    void Run(int frames) { for (int i = 0; i < frames; i++) player.Update(false); }

    [Fact]
    public void IdlePlayerExplodesOnceAfterTwoSeconds()
    {
        player.firstChunk.lastPos = new Vector2(100f, 20f);
        // Three frames are 1.5 s, short of two seconds, and the fourth reaches 2 s.
        Run(3);
        Assert.False(player.dead);
        Run(1);
        Assert.True(player.dead && player.destroyed);
        Run(20);
        Assert.Equal("Explosion+ExplosionLight Explosion+ExplosionLight ExplosionSpikes ShockWave ShockWave", string.Join(" ", room.objects));
        Assert.Equal(new[] { SoundID.SS_AI_Give_The_Mark_Boom }, room.sounds);
        Assert.Equal(new Vector2(35f, 7f), ((Explosion.ExplosionLight)room.objects[1]).pos);
    }

    [Fact]
    public void InputResetsTheWindowToHalfASecond()
    {
        Run(3);
        player.input[0].jmp = true;
        Run(1);
        player.input[0].jmp = false;
        var other = new Player(room);
        other.Update(false);
        Assert.False(player.dead || other.dead);
        Run(1);
        Assert.True(player.dead);
    }

    [Fact]
    public void NewShelterDoorOpensFast()
    {
        var door = new ShelterDoor(room);
        Assert.Equal(20f, door.openUpTicks);
        Assert.Equal(5f, door.initialWait);
    }
}
