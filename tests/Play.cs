using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the program does, from a clean slate, and types lines into it.
static class Play
{
	public static List<string> Boot()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 0);
		FireButton.zoom_bool = FireButton.fireSelected = FireButton.aimSelected = FireButton.dontPlayIdleAnimation = false;
		FireButton.gameover = FireButton.levelbool = FireButton.Objective_Bool = FireButton.Pause = false;
		FireButton.killed = 0;
		FireButton.pausebool = true;
		return Game.Boot();
	}

	public static List<string> Run(params string[] lines) => lines.SelectMany(Game.Run).ToList();

	// Boots straight into a build scene and runs its first frame.
	public static List<string> Scene(int index)
	{
		Boot();
		return Enter(index);
	}

	// Loads a build scene at the end of a frame, as a script does, and runs the scene's first frame.
	public static List<string> Enter(int index)
	{
		Application.LoadLevel(index);
		Run("");
		return Run("");
	}

	public static GameObject Object(string name) => SceneManager.sceneObjects.First(o => o.name == name);
}
