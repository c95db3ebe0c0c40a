// Plays the host's part, as README.md tells.
using System;
using UnityEngine;

// Enabling the plugin first installs its hooks, so the door and the player built below already go
// through them.
new plugin.plugin().OnEnable();
var room = new Room();
var door = new ShelterDoor(room);
Console.WriteLine($"door: {door.openUpTicks} {door.initialWait}");
var player = new Player(room);
Time.deltaTime = 1f / 40f;
int frames = 0, c;
// Each non-space character is one frame of 1/40 s. The loop ends on death or at end of input,
// where Read returns -1.
while (!player.dead && (c = Console.Read()) >= 0)
{
    if (char.IsWhiteSpace((char)c)) continue;
    player.input[0] = new Player.InputPackage { x = c == 'l' ? -1 : c == 'r' ? 1 : 0, y = c == 'u' ? 1 : c == 'd' ? -1 : 0, jmp = c == 'j', thrw = c == 't', pckp = c == 'p' };
    player.Update(false);
    frames++;
}
Console.WriteLine($"frames: {frames}, dead: {player.dead}, destroyed: {player.destroyed}");
room.objects.ForEach(Console.WriteLine);
room.sounds.ForEach(sound => Console.WriteLine(sound));
