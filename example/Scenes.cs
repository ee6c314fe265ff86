/*
 * Registers the splash, the menu and the missions as build scenes 0, 1 and 2 onward, each with a
 * method that builds that scene's objects when SceneManager loads it. Make creates each object,
 * which joins the loaded scene at once. The builders fill the scripts' inspector fields with these
 * objects, and with named textures, clips and styles so that reports show names. Every mission
 * index gets the same Mission builder.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The build's scenes, each made from the game's scripts with the objects and inspector values
// that they read. An object takes the name of the field that holds it.
public static class Scenes
{
	/// <summary>
	/// Mission i is build index i + 2, so 21 missions fill indices 2 to 22.
	/// </summary>
	public const int missions = 21;

	public static void Register()
	{
		// A second call adds nothing, so booting again in one process keeps the 23 scenes rather
		// than doubling them.
		if (SceneManager.sceneCountInBuildSettings > 0)
			return;
		SceneManager.AddScene("splash", Splash);
		SceneManager.AddScene("menu", Menu);
		for (int i = 0; i < missions; i++)
			SceneManager.AddScene("Level1_2_" + i, Mission);
	}

	/// <summary>
	/// An inactive parent hides the child, and the child's position becomes relative to the parent.
	/// </summary>
	static GameObject Make(string name, bool active = true, GameObject parent = null)
	{
		var made = new GameObject(name);
		made.SetActive(active);
		if (parent != null)
			made.transform.parent = parent.transform;
		return made;
	}

	static void Splash()
	{
		Make("Splash").AddComponent<splashscript>().TaptoCon = new Texture { name = "TaptoCon" };
	}

	static void Menu()
	{
		var menu = Make("Menu").AddComponent<MainMenuScript>();
		// All 21 level buttons start hidden and all 21 locks shown, and islevelLocked starts all
		// false.
		menu.choseBtn = Enumerable.Range(0, missions).Select(i => Make("choseBtn" + i, false)).ToArray();
		menu.locked = Enumerable.Range(0, missions).Select(i => Make("locked" + i)).ToArray();
		menu.islevelLocked = new bool[missions];
		// The loading bar starts inactive, which also hides its child label until the bar is
		// shown.
		menu.loadingImg = Make("loadingImg", false);
		menu.loadingImg.AddComponent<Image>();
		menu.loadingImg.AddComponent<Loading>();
		Make("loadingLabel", true, menu.loadingImg).AddComponent<Text>();
	}

	static void Mission()
	{
		var player = Make("Player");
		var control = player.AddComponent<PlayerRelativeControl>();
		control.cameraPivot = Make("cameraPivot", true, player).transform;
		control.weaponSystem = Make("weaponSystem").AddComponent<GunManager>();
		// Each public AnimationClip field gets a clip named after the field, so anim facts show
		// the field's name.
		foreach (var clip in typeof(PlayerRelativeControl).GetFields().Where(field => field.FieldType == typeof(AnimationClip)))
			clip.SetValue(control, new AnimationClip { name = clip.Name });
		Make("PlayerSolider").AddComponent<Animation>();
		player.AddComponent<torch_light>().torch = Make("torch", false);
		var zoom = player.AddComponent<cameracheckzee>();
		zoom.camera = Make("camera").AddComponent<Camera>();
		zoom.gun = new[] { Make("gun0"), Make("gun1", false), Make("gun2", false) };
		zoom.Scope = new Texture2D { name = "Scope" };
		player.AddComponent<EnemyCounr>();

		var gui = Make("GameplayGUI").AddComponent<gameplayGUI>();
		// 38 custom styles, named so that GUI lines name the buttons: index 17 is resume, 37 is
		// skip, and an unnamed index such as 5 is style5.
		gui.myskin = new GUISkin { customStyles = Enumerable.Range(0, 38).Select(i => new GUIStyle { name = StyleName(i) }).ToArray() };
		gui.Player = player;
		gui.Player_relative = control;
		// The rest of its objects, shown at first where the opening shows them.
		string[] shown = { "startapache", "Bazoka_Camera", "Bullet_Mov_Sound" };
		// Fills each public GameObject field of gameplayGUI that is still null, so Player, set
		// above, is kept; only the three listed names start active.
		foreach (var field in typeof(gameplayGUI).GetFields().Where(field => field.FieldType == typeof(GameObject) && field.GetValue(gui) == null))
			field.SetValue(gui, Make(field.Name, shown.Contains(field.Name)));
		gui.FireButtongameobject.AddComponent<FireButton>();
		gui.Soldier.AddComponent<Rigidbody>();
		gui.Soldier.AddComponent<Animation>();
		// The enemies are tagged children of Enemiess, which starts inactive, so
		// FindGameObjectsWithTag finds none until it is shown.
		for (int i = 0; i < 3; i++)
			Make("enemy" + i, true, gui.Enemiess).tag = "Enemy";
		Make("chopper").AddComponent<ENmy>();
	}

	static string StyleName(int index) => index switch
	{
		17 => "resume",
		18 => "menu",
		19 => "restart",
		37 => "skip",
		_ => "style" + index
	};
}
