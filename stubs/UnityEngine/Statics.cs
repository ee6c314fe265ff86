// A stand-in for the Unity engine: time, screen, input, application, saved settings, resources,
// the immediate-mode GUI, sound and the handheld device.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		// Every frame lasts this long before timeScale.
		public const float frameLength = 1 / 30f;
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		// Scaled seconds since the start, for Invoke and WaitForSeconds.
		internal static double time;
	}

	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public enum KeyCode
	{
		C, F, N, Space, Escape
	}

	public enum TouchPhase
	{
		Began
	}

	public struct Touch
	{
		// From the bottom left of the screen.
		public Vector2 position;
		public TouchPhase phase;
	}

	// What the player typed for this frame; keys, taps and the GUI click last one frame, axes stay.
	public static class Input
	{
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static Touch[] touches = new Touch[0];
		// The tap in GUI space, from the top left, if there is one this frame.
		internal static Vector2? click;

		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
		public static bool GetKey(KeyCode key) => keys.Contains(key);
		public static bool anyKeyDown => keys.Count > 0 || touches.Length > 0;
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];

		public static void PressKey(KeyCode key) => keys.Add(key);
		public static void SetAxis(string axisName, float value) => axes[axisName] = value;

		// A tap at a screen point given from the top left: a touch and a GUI click.
		public static void Tap(float x, float y)
		{
			touches = new[] { new Touch { position = new Vector2(x, Screen.height - y), phase = TouchPhase.Began } };
			click = new Vector2(x, y);
		}

		internal static void EndFrame()
		{
			keys.Clear();
			touches = new Touch[0];
			click = null;
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer, Android
	}

	public static class Application
	{
		public static RuntimePlatform platform;
		public static int loadedLevel => SceneManager.loadedLevel;
		public static string loadedLevelName => SceneManager.loadedLevelName;

		// The scene switches at the end of the frame.
		public static void LoadLevel(int index) => SceneManager.pending = index;
		public static void LoadLevel(string name) => SceneManager.pending = SceneManager.IndexOf(name);
		public static AsyncOperation LoadLevelAsync(int index) => SceneManager.loading = new AsyncOperation { level = index };

		// There is no network here: the address is logged.
		public static void OpenURL(string url) => SceneManager.log.Add("open " + url);
	}

	public sealed class AsyncOperation
	{
		internal int level;
		public float progress;
		public bool isDone;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// Kept in a file in the working directory, read back at start, one "key<TAB>type<TAB>value" a line.
	public static class PlayerPrefs
	{
		public const string fileName = "PlayerPrefs.txt";
		static readonly Dictionary<string, object> values = Read();

		public static IReadOnlyDictionary<string, object> all => values;

		public static int GetInt(string key) => values.GetValueOrDefault(key) is int value ? value : 0;
		public static float GetFloat(string key) => values.GetValueOrDefault(key) is float value ? value : 0;
		public static string GetString(string key) => values.GetValueOrDefault(key) as string ?? "";
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static void DeleteAll() => values.Clear();

		public static void Save() => File.WriteAllLines(fileName,
			values.Select(pair => pair.Key + "\t" + pair.Value.GetType().Name + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));

		static Dictionary<string, object> Read()
		{
			var read = new Dictionary<string, object>();
			if (File.Exists(fileName))
				foreach (var fields in File.ReadAllLines(fileName).Select(line => line.Split('\t')))
					read[fields[0]] = fields[1] switch
					{
						"Int32" => int.Parse(fields[2], CultureInfo.InvariantCulture),
						"Single" => float.Parse(fields[2], CultureInfo.InvariantCulture),
						_ => fields[2]
					};
			return read;
		}
	}

	public static class Resources
	{
		// A Texture named after the path when Resources/<path>.png lies beside the program, else null.
		public static Object Load(string path, Type systemTypeInstance) =>
			File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture { name = path } : null;
	}

	public static class GUI
	{
		// This frame's draws and buttons, in order, for the screen report.
		public static readonly List<(string kind, string name, Rect position)> drawn = new List<(string, string, Rect)>();
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		static Vector2 corner => groups.Count == 0 ? Vector2.zero : groups.Peek();

		static Rect OnScreen(Rect position) => new Rect(position.x + corner.x, position.y + corner.y, position.width, position.height);

		public static void DrawTexture(Rect position, Texture image) => drawn.Add(("texture", image?.name, OnScreen(position)));

		// True when this frame's tap lies in the button.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			drawn.Add(("button", style.name, OnScreen(position)));
			return Input.click is Vector2 click && OnScreen(position).Contains(click);
		}

		public static void BeginGroup(Rect position) => groups.Push(corner + new Vector2(position.x, position.y));
		public static void EndGroup() => groups.Pop();
	}

	public static class GUIUtility
	{
		// The screen report keeps places, not turns, so a rotation changes nothing in it.
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large
	}

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => Handheld.style = style;
		public static void StartActivityIndicator() => SceneManager.log.Add("activity indicator " + style);
	}
}
