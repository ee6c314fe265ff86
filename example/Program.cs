using System;
using UnityEngine;

// The start: the engine's part. It loads the splash scene, then runs a frame for each line typed
// and prints what changed.
foreach (var fact in Game.Boot())
	Console.WriteLine(fact);
string line;
while ((line = Console.ReadLine()) != null)
	foreach (var fact in Game.Run(line))
		Console.WriteLine(fact);
// The engine saves PlayerPrefs on quit.
PlayerPrefs.Save();
