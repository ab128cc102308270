// Stand-in for the Unity engine (UnityEngine), which can't be had here: the frame loop, scene
// loading, input, time, the screen, the application and saved settings. Host is the stand-in's own
// hook: the program that plays the engine's part registers the scenes and runs the frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>The scenes by index; each builds its objects in code.</summary>
		public static List<Action> Scenes = new List<Action>();
		public static Action<string> Print = Console.WriteLine;
		/// <summary>Every script exception printed so far.</summary>
		public static List<string> Errors = new List<string>();
		public static bool QuitRequested;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		static int pendingLevel = -1;
		static bool loading;
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Clears every object and the engine's state, then loads the scene.</summary>
		public static void Start(int scene)
		{
			foreach (GameObject g in objects.ToArray()) DestroyNow(g);
			Errors.Clear();
			QuitRequested = false;
			Time.time = 0;
			Input.Clear();
			Load(scene);
		}

		/// <summary>Takes the tree out of the scene: it never runs, only its copies do.</summary>
		public static GameObject Prefab(GameObject g)
		{
			g.inScene = false;
			foreach (Transform child in g.transform.children) Prefab(child.gameObject);
			return g;
		}

		/// <summary>The objects that run: in the scene, active and not destroyed.</summary>
		public static IEnumerable<GameObject> Live() => objects.Where(Live).ToList();

		internal static bool Live(GameObject g) => g.inScene && g.activeSelf && !g.destroyed && !loading;

		/// <summary>One frame: Start where due, Update, LateUpdate, then destroys and a level load.</summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Input.Step();
			for (int i = 0; i < objects.Count; i++)
				foreach (MonoBehaviour b in Behaviours(objects[i]))
					if (!b.started)
					{
						b.started = true;
						Call(b, "Start");
					}
			Each("Update");
			Each("LateUpdate");
			foreach (Object o in destroyQueue.ToArray()) DestroyNow(o);
			destroyQueue.Clear();
			if (pendingLevel >= 0) Load(pendingLevel);
		}

		/// <summary>The host ends: saved settings are written.</summary>
		public static void End() => PlayerPrefs.Save();

		internal static void LoadLevel(int index) => pendingLevel = index;

		static void Load(int index)
		{
			pendingLevel = -1;
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null && !g.kept) DestroyNow(g);
			Print("scene " + index + " loaded");
			int first = objects.Count;
			loading = true;
			Scenes[index]();
			loading = false;
			for (int i = first; i < objects.Count; i++) Wake(objects[i]);
		}

		static void Each(string method)
		{
			int count = objects.Count;
			for (int i = 0; i < count; i++)
				foreach (MonoBehaviour b in Behaviours(objects[i]))
					if (b.started) Call(b, method);
		}

		static IEnumerable<MonoBehaviour> Behaviours(GameObject g) =>
			Live(g) ? g.components.OfType<MonoBehaviour>().Where(b => b.enabled && !b.destroyed).ToArray() : new MonoBehaviour[0];

		/// <summary>A live object's behaviours get Awake once, then OnEnable when enabled.</summary>
		internal static void Wake(GameObject g)
		{
			if (!Live(g)) return;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray()) Wake(b);
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			if (b.enabled) Call(b, "OnEnable");
		}

		/// <summary>Calls the script's own method; an exception is printed and the frame goes on.</summary>
		internal static void Call(Behaviour b, string name)
		{
			Type type = b.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo m))
			{
				for (Type t = type; m == null && t != typeof(Behaviour); t = t.BaseType)
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[(type, name)] = m;
			}
			try
			{
				m?.Invoke(b, null);
			}
			catch (TargetInvocationException e)
			{
				string error = $"exception in {type.Name}.{name}: {e.InnerException.GetType().Name}: {e.InnerException.Message}";
				Errors.Add(error);
				Print(error);
			}
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			o.destroyed = true;
			if (o is Component c)
			{
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject g = (GameObject)o;
			foreach (Transform child in g.transform.children.ToArray()) DestroyNow(child.gameObject);
			foreach (Component c2 in g.components) c2.destroyed = true;
			g.transform.Attach(null);
			objects.Remove(g);
		}
	}

	public static class Time
	{
		public static float deltaTime, time;
	}

	public static class Screen
	{
		public static int width = 1024, height = 600;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum KeyCode { A, B, D, S, W, Space, Escape, UpArrow, DownArrow }

	public struct Touch
	{
		public Vector2 position;
	}

	/// <summary>Fed by the host: it sets what is held, and each frame tells what changed.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool MouseHeld;
		public static HashSet<KeyCode> KeysHeld = new HashSet<KeyCode>();
		public static Touch[] touches = new Touch[0];
		static bool mouseBefore, mouseDown, mouseUp;
		static HashSet<KeyCode> keysBefore = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();

		public static int touchCount => touches.Length;
		public static bool GetMouseButton(int button) => button == 0 && MouseHeld;
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
		public static bool GetKey(KeyCode key) => KeysHeld.Contains(key);
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

		internal static void Step()
		{
			mouseDown = MouseHeld && !mouseBefore;
			mouseUp = !MouseHeld && mouseBefore;
			mouseBefore = MouseHeld;
			keysDown = new HashSet<KeyCode>(KeysHeld.Except(keysBefore));
			keysBefore = new HashSet<KeyCode>(KeysHeld);
		}

		internal static void Clear()
		{
			MouseHeld = false;
			KeysHeld.Clear();
			touches = new Touch[0];
			Step();
		}
	}

	public static class Application
	{
		public static bool genuineCheckAvailable => true;

		/// <summary>The licence check stays in force: this copy is not genuine unless a test says so.</summary>
		public static bool genuine { get; set; }

		/// <summary>The host stops after the current frame.</summary>
		public static void Quit()
		{
			Host.Print("quit");
			Host.QuitRequested = true;
		}

		/// <summary>There is no browser: the address is printed.</summary>
		public static void OpenURL(string url) => Host.Print("open URL: " + url);

		/// <summary>Builds the scene at the end of the frame.</summary>
		public static void LoadLevel(int index) => Host.LoadLevel(index);
	}

	public class AsyncOperation
	{
		public float progress;
	}

	/// <summary>Kept in the file that PLAYERPREFS names (playerprefs.txt by default): read at first use, written by Save.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";

		static Dictionary<string, string> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, string>();
				if (File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath))
						if (line.Contains('=')) values[line.Substring(0, line.LastIndexOf('='))] = line.Substring(line.LastIndexOf('=') + 1);
				return values;
			}
		}

		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out string s) && int.TryParse(s, out int v) ? v : defaultValue;
		public static void SetInt(string key, int value) => Values[key] = value.ToString(CultureInfo.InvariantCulture);
		public static float GetFloat(string key, float defaultValue = 0) =>
			Values.TryGetValue(key, out string s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : defaultValue;
		public static void SetFloat(string key, float value) => Values[key] = value.ToString(CultureInfo.InvariantCulture);
		public static void DeleteAll() => values = new Dictionary<string, string>();
		public static void Save() => File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value));
	}
}
