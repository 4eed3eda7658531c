// The host's part: one object holding GameManager, then frames run with keys read from standard input.
// Each line is `<frames> [key ...]`: the keys are pressed, that many frames of 1/60 s run, and the keys released.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Invariant culture makes the printed numbers use a dot for decimals on any machine.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
var manager = new GameObject();
manager.name = "GameManager";
manager.AddComponent("GameManager");

string line;
while ((line = Console.ReadLine()) != null) {
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// Blank lines and lines whose first word is not a frame count are skipped.
	if (words.Length == 0 || !int.TryParse(words[0], out var frames)) continue;
	foreach (var key in words.Skip(1)) Input.press(key);
	for (var i = 0; i < frames; i++) Host.step(1 / 60f);
	// Releases come after the frames, so a key's up is seen in the next line's first frame.
	foreach (var key in words.Skip(1)) Input.release(key);

	var game = (GameManager)manager.GetComponent(typeof(GameManager));
	var hero = game.character.model;
	// First throws if no object is named Monster1.
	var monster = (Monster)Host.objects.First(o => o.name == "Monster1").GetComponent(typeof(Monster));
	Console.WriteLine($"hero {place(hero.transform.position)} angle {hero.transform.eulerAngles.z:0.0}"
		+ $" blue {hero.blue} red {hero.red} yellow {hero.yellow}"
		+ $" camera {place(game.camera.transform.position)}"
		+ $" monster {place(monster.transform.position)} distance {monster.distanceToHero():0.00}");
}

static string place(Vector3 v) => $"({v.x:0.00}, {v.y:0.00}, {v.z:0.00})";
