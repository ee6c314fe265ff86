// A stand-in for the Unity engine: the build's scene list, the loaded scene and the frame that runs it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<(MonoBehaviour behaviour, string methodName, double time)> invokes = new List<(MonoBehaviour, string, double)>();
		static readonly List<(IEnumerator routine, Func<bool> ready)> coroutines = new List<(IEnumerator, Func<bool>)>();
		static int frameCount;
		internal static int? pending;
		internal static AsyncOperation loading;

		// What the scripts print, until the start program takes it.
		public static readonly List<string> log = new List<string>();
		public static IReadOnlyList<GameObject> sceneObjects => objects;
		public static int sceneCountInBuildSettings => scenes.Count;
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; }
		// How many scenes have been loaded, so that a reload shows as a new scene.
		public static int loadCount { get; private set; }

		public static void AddScene(string name, Action build) => scenes.Add((name, build));

		internal static int IndexOf(string name) => scenes.FindIndex(scene => scene.name == name);

		// Drops the old scene's objects, invokes and coroutines, and builds the new one.
		public static void LoadScene(int index)
		{
			objects.Clear();
			started.Clear();
			invokes.Clear();
			coroutines.Clear();
			GUI.drawn.Clear();
			pending = null;
			loading = null;
			loadedLevel = index;
			loadedLevelName = scenes[index].name;
			loadCount++;
			scenes[index].build();
		}

		internal static void Invoke(MonoBehaviour behaviour, string methodName, float time) => invokes.Add((behaviour, methodName, Time.time + time));

		internal static void Resume(IEnumerator routine)
		{
			if (!routine.MoveNext())
				return;
			int frame = frameCount;
			double time = Time.time;
			Func<bool> ready = routine.Current switch
			{
				WaitForSeconds wait => () => frameCount > frame && Time.time >= time + wait.seconds - 1e-6,
				AsyncOperation operation => () => operation.isDone,
				_ => () => frameCount > frame
			};
			coroutines.Add((routine, ready));
		}

		static List<MonoBehaviour> Live() => objects.Where(o => o.activeInHierarchy)
			.SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(behaviour => behaviour.enabled).ToList();

		static bool IsLive(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeInHierarchy;

		// Lifecycle methods are found by name, private or public. A script's exception is logged and
		// the frame goes on, as in the engine.
		static void Call(object target, string methodName)
		{
			try
			{
				target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				log.Add(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		// Start runs once, before the behaviour's first Update, and for one woken during Update,
		// before the frame's later passes; a Start that wakes another object starts it too.
		static void StartWoken()
		{
			List<MonoBehaviour> unstarted;
			while ((unstarted = Live().Where(behaviour => !started.Contains(behaviour)).ToList()).Count > 0)
				foreach (var behaviour in unstarted.Where(IsLive))
				{
					started.Add(behaviour);
					Call(behaviour, "Start");
				}
		}

		public static void RunFrame()
		{
			frameCount++;
			Time.deltaTime = Time.frameLength * Time.timeScale;
			Time.time += Time.deltaTime;

			StartWoken();
			foreach (var behaviour in Live())
				if (IsLive(behaviour))
					Call(behaviour, "Update");

			foreach (var due in invokes.Where(invoke => invoke.time <= Time.time + 1e-6).ToList())
			{
				invokes.Remove(due);
				Call(due.behaviour, due.methodName);
			}
			foreach (var coroutine in coroutines.Where(coroutine => coroutine.ready()).ToList())
			{
				coroutines.Remove(coroutine);
				Resume(coroutine.routine);
			}

			StartWoken();
			GUI.drawn.Clear();
			foreach (var behaviour in Live())
				if (IsLive(behaviour))
					Call(behaviour, "OnGUI");

			// An asynchronous load gains a quarter a frame; the frame after it is whole, the scene switches.
			if (pending == null && loading != null)
			{
				if (loading.progress >= 1)
				{
					loading.isDone = true;
					pending = loading.level;
				}
				else
					loading.progress = Math.Min(1, loading.progress + 0.25f);
			}
			if (pending != null)
				LoadScene(pending.Value);
			Input.EndFrame();
		}
	}
}
