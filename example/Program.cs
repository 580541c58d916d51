// The start: plays the engine's part for the game scripts, on the stand-in engine in stubs/, and
// prints what they did. Arguments: the part and the slot the user picks (default: 1 1).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

int part = args.Length > 0 ? int.Parse(args[0]) : 1;
int slot = args.Length > 1 ? int.Parse(args[1]) : 1;
// Lists each live audio source that is playing, as clip name and volume, including the sources of
// a manager kept across scene loads.
string Playing() => string.Join(", ", UnityEngine.Object.FindObjectsOfType<AudioSource>().Where(s => s.isPlaying).Select(s => $"{s.clip.name} at {s.volume}"));

var menu = Scenes.Title();
Console.WriteLine($"1. Title scene: playing {Playing()}");

menu.botonPlayDown();
Console.WriteLine($"2. Play pressed: scene {Application.loadedLevelName} loaded; playing {Playing()}");

UIManagerSelScript0.parte = part;
var (grid, select) = Scenes.LevelSelect();
Console.WriteLine($"3. Level select of part {part} (d done, o open, - locked): {Scenes.Slots(grid)}; arrow {(grid.flecha.activeSelf ? "shown" : "hidden")}");

// A locked slot loads nothing, so the loaded name stays SelLevel0 from the Play press; the next
// line tells the two cases apart that way.
select.Level(slot);
Console.WriteLine((Application.loadedLevelName == "SelLevel0"
    ? $"4. Slot {slot} is locked: nothing loads"
    : $"4. Slot {slot}: scene {Application.loadedLevelName} loaded, ControladorJuego.nivelActual {ControladorJuego.nivelActual}")
    + $"; audio manager {(AudioManager0.instance != null ? "still there" : "removed")}");

SceneManager.LoadScene("Levelz5");
// Block bottoms are at (30, 0.2, 0) and (0, 0.2, 20), on the map's top, and each block's position
// is its centre, 4 higher.
var (mover, blocks) = Scenes.Design(new Vector3(30, 0.2f, 0), new Vector3(0, 0.2f, 20));
// Press over the first block, drag to (24, 4) and release; it then lands centred at (0, 12.2, 20),
// its bottom on the second block's top at 8.2.
Scenes.Frame(30, 0, down: true);
Scenes.Frame(24, 4);
Scenes.Frame(24, 4, up: true);
Console.WriteLine($"5. Design scene: block from (30, 4.2, 0) dragged onto the block at {blocks[1].transform.position}, landed at {blocks[0].transform.position}; MoveBloqueDesign.objetoCambiado {MoveBloqueDesign.objetoCambiado}");
