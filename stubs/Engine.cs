// Stand-in for Unity's player loop and its static services (Application, Time, Screen, Input, Random,
// PlayerPrefs, Debug). Engine is what the host (example/) drives: the build list, the scene, the frame and
// the input of the next frame. Not Unity's code: written from what the game's scripts expect of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// The build list: index, name and the code that builds the scene.
		public static readonly List<(string name, Action build)> Scenes = new List<(string, Action)>();
		public static readonly List<GameObject> Objects = new List<GameObject>();
		internal static readonly List<Object> destroys = new List<Object>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, double at)> coroutines = new List<(MonoBehaviour, IEnumerator, double)>();
		internal static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static int? pendingLoad;
		internal static double time;
		public static int LoadedLevel;
		public static bool Quitted;

		// Input of the next frame, set by the host; the previous frame's is kept for GetKeyDown/Up, and where
		// button 0 last went down for GUI.Button.
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		public static bool MouseHeld;
		public static Vector3 MousePosition;
		public static Touch[] Touches = new Touch[0];
		internal static HashSet<KeyCode> previousKeys = new HashSet<KeyCode>();
		internal static bool previousMouse;
		internal static Vector3 pressedAt;

		// What GUI drew in the last frame, one line each.
		public static readonly List<string> Drawn = new List<string>();

		// A prefab is an object kept out of the scene.
		public static GameObject Prefab(GameObject go)
		{
			Objects.Remove(go);
			foreach (var child in go.transform.children)
				Prefab(child.gameObject);
			return go;
		}

		static int IndexOf(object level) => level is int i ? (i < Scenes.Count ? i : -1) : Scenes.FindIndex(s => s.name == (string)level);

		// Builds the scene at once; an unknown one prints an error and nothing changes.
		public static void Load(object level)
		{
			int index = IndexOf(level);
			if (index < 0)
			{
				Console.WriteLine("Level '" + level + "' couldn't be loaded because it is not in the build list");
				return;
			}
			foreach (var o in Objects)
				o.destroyed = true;
			Objects.Clear();
			coroutines.Clear();
			touching.Clear();
			Drawn.Clear();
			LoadedLevel = index;
			Console.WriteLine("Scene loaded: " + index + " " + Scenes[index].name);
			Scenes[index].build();
		}

		// At the end of the frame.
		internal static void RequestLoad(object level)
		{
			if (IndexOf(level) < 0)
				Load(level);
			else
				pendingLoad = IndexOf(level);
		}

		internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = Copy(original, null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent)
		{
			var copy = new GameObject(original.name) { tag = original.tag };
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.angle = original.transform.angle;
			copy.transform.localScale = original.transform.localScale;
			foreach (var c in original.components)
				if (!(c is Transform))
					copy.Attach(c.Clone());
			foreach (var child in original.transform.children)
				Copy(child.gameObject, copy.transform);
			return copy;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			coroutines.Add((owner, routine, time));
			Resume(coroutines.Count - 1);
		}

		static void Resume(int i)
		{
			var (owner, routine, _) = coroutines[i];
			if (!routine.MoveNext())
				coroutines.RemoveAt(i);
			else
				coroutines[i] = (owner, routine, time + (routine.Current is WaitForSeconds w ? w.seconds : 0.02));
		}

		// Calls the script's method of that name, if it has one; an exception is printed, as Unity logs it.
		internal static bool Call(MonoBehaviour script, string name, params object[] args)
		{
			var method = script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
				args.Select(a => a.GetType()).ToArray(), null);
			if (method == null)
				return false;
			try
			{
				method.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + script.GetType().Name + "." + name);
			}
			return true;
		}

		static List<MonoBehaviour> Scripts(bool started) => Objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>())
			.Where(s => s.enabled && s.started == started).ToList();

		static void CallAll(string name)
		{
			foreach (var script in Scripts(true))
				if (!script.destroyed && !script.gameObject.destroyed && script.enabled)
					Call(script, name);
		}

		// One frame, 1/50 s of game time, in Unity's order.
		public static void Frame()
		{
			time += Time.deltaTime;
			for (var starting = Scripts(false); starting.Count > 0; starting = Scripts(false))
				foreach (var script in starting)
				{
					script.started = true;
					Call(script, "Start");
				}
			// One FixedUpdate and one physics step run in every frame, unlike Unity, which runs as
			// many as the elapsed fixed timestep calls for, sometimes none.
			if (Time.timeScale > 0)
			{
				CallAll("FixedUpdate");
				Physics2D.Step();
			}
			CallAll("Update");
			for (int i = 0; i < coroutines.Count; i++)
			{
				if (coroutines[i].owner.gameObject.destroyed)
					coroutines.RemoveAt(i--);
				else if (time + 1e-6 >= coroutines[i].at)
				{
					var routine = coroutines[i].routine;
					Resume(i);
					if (i >= coroutines.Count || coroutines[i].routine != routine)
						i--;
				}
			}
			Drawn.Clear();
			CallAll("OnGUI");
			foreach (var o in destroys.ToArray())
				Remove(o);
			destroys.Clear();
			previousKeys = new HashSet<KeyCode>(Keys);
			if (Input.GetMouseButtonDown(0))
				pressedAt = MousePosition;
			previousMouse = MouseHeld;
			if (pendingLoad is int level)
			{
				pendingLoad = null;
				Load(level);
			}
		}

		static void Remove(Object o)
		{
			o.destroyed = true;
			if (o is Component c)
				c.gameObject.components.Remove(c);
			else if (o is GameObject go)
			{
				Objects.Remove(go);
				go.transform.parent?.children.Remove(go.transform);
				foreach (var child in go.transform.children.ToArray())
					Remove(child.gameObject);
			}
		}

		internal static void Collide(Collider2D a, Collider2D b, string message)
		{
			foreach (var (self, other) in new[] { (a, b), (b, a) })
				if (!self.gameObject.destroyed)
					foreach (var script in self.gameObject.components.OfType<MonoBehaviour>().ToArray())
						Call(script, message, new Collision2D { gameObject = other.gameObject });
		}
	}

	public static class Application
	{
		public static int loadedLevel => Engine.LoadedLevel;

		public static void LoadLevel(string name) => Engine.RequestLoad(name);
		public static void LoadLevel(int index) => Engine.RequestLoad(index);
		/// <summary>
		/// Only prints the URL, unlike Unity, which opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);

		public static void Quit()
		{
			Console.WriteLine("Quit");
			Engine.Quitted = true;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// A fixed 1/50 s scaled by timeScale, unlike Unity, where it is the measured time of the
		/// last frame.
		/// </summary>
		public static float deltaTime => 0.02f * timeScale;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 800 x 480, unlike Unity, which reports the real screen or window size.
		/// </summary>
		public static int width => 800;
		public static int height => 480;
	}

	/// <summary>
	/// Only six keys, unlike Unity's full KeyCode set.
	/// </summary>
	public enum KeyCode { Space, Z, UpArrow, DownArrow, RightArrow, LeftArrow }

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;

		public Touch(Vector2 position, TouchPhase phase)
		{
			this.position = position;
			this.phase = phase;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition => Engine.MousePosition;
		public static Touch[] touches => Engine.Touches;
		public static int touchCount => Engine.Touches.Length;

		public static bool GetKey(KeyCode key) => Engine.Keys.Contains(key);
		public static bool GetKeyDown(KeyCode key) => Engine.Keys.Contains(key) && !Engine.previousKeys.Contains(key);
		public static bool GetKeyUp(KeyCode key) => !Engine.Keys.Contains(key) && Engine.previousKeys.Contains(key);
		/// <summary>
		/// Any button but 0 always gives false here, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && Engine.MouseHeld && !Engine.previousMouse;
		public static bool GetMouseButtonUp(int button) => button == 0 && !Engine.MouseHeld && Engine.previousMouse;
		public static Touch GetTouch(int index) => Engine.Touches[index];
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	// Kept in a file, so that progress outlives a run: PLAYERPREFS_FILE, else playerprefs.txt in the current folder.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> prefs;

		static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

		static Dictionary<string, int> Prefs => prefs ??= File.Exists(FilePath)
			? File.ReadAllLines(FilePath).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => GetInt(key, 0);

		public static int GetInt(string key, int defaultValue) => Prefs.TryGetValue(key, out int value) ? value : defaultValue;

		/// <summary>
		/// Only ints are kept, and each SetInt rewrites the file at once, unlike Unity, which also
		/// keeps floats and strings and writes to disk on Save or on quitting.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			Prefs[key] = value;
			File.WriteAllLines(FilePath, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll()
		{
			prefs = new Dictionary<string, int>();
			File.Delete(FilePath);
		}
	}

	public static class Debug
	{
		/// <summary>
		/// Draws nothing, unlike Unity, which shows the ray in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 direction, Color color)
		{
		}
	}
}
