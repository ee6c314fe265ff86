/*
 * Keeps what the last report printed, so that each report lists only differences. Boot sets the
 * screen and platform, registers the scenes and loads the first. Run turns one typed command into
 * input, a script call, a static field or a saved setting, then runs one frame, or as many as a
 * wait needs. Both end in Report, which gathers facts from the active objects, saved settings,
 * time scale and volume. It prints the ones that differ from the last report, with the scene name
 * on a load, the log and the GUI draws. All of this state is static, so every caller in the
 * process shares it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Runs a frame for each typed line and tells what changed, one fact a line.
public static class Game
{
	// The facts last printed, by key; a new scene's are compared with nothing.
	static Dictionary<string, string> shown = new Dictionary<string, string>();
	/// <summary>
	/// The GUI lines of the last report; the draw list prints again only when it differs from
	/// these.
	/// </summary>
	static List<string> shownGui = new List<string>();
	/// <summary>
	/// The SceneManager.loadCount at the last report; a different count means a scene was loaded, a
	/// reload of the same scene included.
	/// </summary>
	static int shownLoad;

	/// <summary>
	/// Sets the screen and platform before loading scene 0, the splash, so its first report lists
	/// every object as new.
	/// </summary>
	public static List<string> Boot()
	{
		Screen.width = 1000;
		Screen.height = 600;
		Application.platform = RuntimePlatform.Android;
		Scenes.Register();
		SceneManager.LoadScene(0);
		return Report();
	}

	/// <summary>
	/// A comment line returns an empty list, and a bad command returns "unknown" with the line and
	/// runs no frame; an empty line just runs one frame. Keys and taps last only for the frame that
	/// follows, while axes and set fields stay.
	/// </summary>
	public static List<string> Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		try
		{
			switch (words.FirstOrDefault())
			{
				case null:
					break;
				case var comment when comment.StartsWith("#"):
					return new List<string>();
				case "key":
					Input.PressKey(Enum.Parse<KeyCode>(words[1]));
					break;
				case "tap":
					Input.Tap(Number(words[1]), Number(words[2]));
					break;
				case "axis":
					Input.SetAxis(words[1], Number(words[2]));
					break;
				case "wait":
					// At 30 frames a second, wait 2 runs 60 frames; wait 0.01 rounds to 0, so no
					// frame runs and only the report comes back.
					frames = (int)Math.Round(Number(words[1]) / Time.frameLength);
					break;
				case "send":
					Send(words[1], words[2], words.Skip(3).Select(int.Parse).Cast<object>().ToArray());
					break;
				case "set":
					// A "Class.field value" pair names a static field of a type in the game's
					// assembly, as in set FireButton.Pause True; an unknown type or field, or a
					// name with no dot, ends in the catch below.
					var field = typeof(gameplayGUI).Assembly.GetType(words[1].Split('.')[0]).GetField(words[1].Split('.')[1]);
					field.SetValue(null, Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture));
					break;
				case "pref":
					PlayerPrefs.SetString(words[1], words[2]);
					break;
				default:
					return new List<string> { "unknown " + line };
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is NullReferenceException || e is InvalidOperationException)
		{
			return new List<string> { "unknown " + line };
		}
		for (int i = 0; i < frames; i++)
			SceneManager.RunFrame();
		return Report();
	}

	/// <summary>
	/// Invariant culture, so 0.5 parses the same whatever the machine's locale.
	/// </summary>
	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	// A public method of the object's scripts, as a UI button or an animation event calls it.
	static void Send(string objectName, string methodName, object[] arguments)
	{
		// Takes the first object of that name, active or not, and its first script with a public
		// method of that name; with no match, First throws InvalidOperationException, which Run
		// reports as unknown. Arguments can only be ints.
		var target = SceneManager.sceneObjects.First(o => o.name == objectName);
		var script = target.GetComponents<MonoBehaviour>().First(s => s.GetType().GetMethod(methodName) != null);
		// A method that returns IEnumerator runs as a coroutine, so it goes to its first yield at
		// once.
		if (script.GetType().GetMethod(methodName).Invoke(script, arguments) is IEnumerator routine)
			script.StartCoroutine(routine);
	}

	/// <summary>
	/// Rounds to two places; adding 0.0 turns a negative zero into 0, so -0.001 prints as 0, not
	/// -0.
	/// </summary>
	static string Show(float value) => (Math.Round(value, 2) + 0.0).ToString(CultureInfo.InvariantCulture);

	static string Show(Rect r) => string.Join(",", new[] { r.x, r.y, r.width, r.height }.Select(Show));

	/// <summary>
	/// Keys let Report match facts between frames: a "+name" key marks an active object, and each
	/// other key carries one value. A position fact appears only off the origin, and prefs are
	/// sorted ordinally so their order never depends on when they were set.
	/// </summary>
	static List<(string key, string line)> Facts()
	{
		var facts = new List<(string, string)>();
		foreach (var o in SceneManager.sceneObjects.Where(o => o.activeInHierarchy))
		{
			facts.Add(("+" + o.name, "+" + o.name));
			if (o.GetComponent<Text>() is Text text)
				facts.Add(("text " + o.name, $"text {o.name} {text.text}"));
			if (o.GetComponent<Image>() is Image image)
				facts.Add(("fill " + o.name, $"fill {o.name} {Show(image.fillAmount)}"));
			if (o.animation?.playing != null)
				facts.Add(("anim " + o.name, $"anim {o.name} {o.animation.playing}"));
			var p = o.transform.position;
			if (p.x != 0 || p.y != 0 || p.z != 0)
				facts.Add(("pos " + o.name, $"pos {o.name} {Show(p.x)},{Show(p.y)},{Show(p.z)}"));
			if (o.GetComponent<Camera>() is Camera camera)
				facts.Add(("fov " + o.name, $"fov {o.name} {Show(camera.fieldOfView)}"));
		}
		foreach (var pref in PlayerPrefs.all.OrderBy(pref => pref.Key, StringComparer.Ordinal))
			facts.Add(("pref " + pref.Key, $"pref {pref.Key}={(pref.Value is float f ? Show(f) : pref.Value)}"));
		facts.Add(("timeScale", "timeScale " + Show(Time.timeScale)));
		facts.Add(("volume", "volume " + Show(AudioListener.volume)));
		return facts;
	}

	static List<string> Report()
	{
		var lines = new List<string>();
		// On a load, the old scene's object facts are forgotten, so every object of the new scene
		// prints as added, with all its facts. Prefs, time scale and volume outlive the scene and
		// print only if they changed.
		if (SceneManager.loadCount != shownLoad)
		{
			lines.Add("scene " + Application.loadedLevelName);
			shownLoad = SceneManager.loadCount;
			shown = shown.Where(fact => fact.Key.StartsWith("pref ") || fact.Key == "timeScale" || fact.Key == "volume")
				.ToDictionary(fact => fact.Key, fact => fact.Value);
		}
		var facts = Facts();
		var keys = facts.Select(fact => fact.key).ToHashSet();
		// Objects gone or made inactive since the last report print as "-name", then new ones as
		// "+name".
		lines.AddRange(shown.Keys.Where(key => key.StartsWith("+") && !keys.Contains(key)).Select(key => "-" + key.Substring(1)));
		lines.AddRange(facts.Where(fact => fact.key.StartsWith("+") && !shown.ContainsKey(fact.key)).Select(fact => fact.line));

		for (int i = 0; i < SceneManager.log.Count;)
		{
			// Runs of one repeated entry collapse: a log of a, a, b gives "log a (x2)" and "log
			// b".
			int same = SceneManager.log.Skip(i).TakeWhile(entry => entry == SceneManager.log[i]).Count();
			lines.Add("log " + SceneManager.log[i] + (same > 1 ? $" (x{same})" : ""));
			i += same;
		}
		SceneManager.log.Clear();

		var gui = GUI.drawn.Select(draw => $"gui {draw.kind} {draw.name} {Show(draw.position)}").ToList();
		// The whole draw list prints when any entry differs, so one moved button reprints every
		// draw.
		if (!gui.SequenceEqual(shownGui))
			lines.AddRange(gui);
		shownGui = gui;

		// Other facts print when new or changed; GetValueOrDefault gives null for a key not shown
		// before, and null never equals a line.
		lines.AddRange(facts.Where(fact => !fact.key.StartsWith("+") && shown.GetValueOrDefault(fact.key) != fact.line).Select(fact => fact.line));
		shown = facts.ToDictionary(fact => fact.key, fact => fact.line);
		return lines;
	}
}
