// Stand-in for the Unity engine (UnityEngine): input, application, saved preferences, GUI drawing,
// and Player, the small loop that plays the Unity player's part for the host and the tests: it runs
// frames (starts, fixed updates, bodies, triggers, updates, coroutines, GUI, destroys, scene loads),
// clicks at a screen point and tells which scene was asked for and whether the game quit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Player.clicking; }
	}

	public static class Application
	{
		/// <summary>
		/// Only records the name; at the end of the frame, Player.Frame removes every object not
		/// kept but builds nothing, unlike Unity, which loads the named scene.
		/// </summary>
		public static void LoadLevel(string name) { Player.LoadScene(name); }
		/// <summary>
		/// Only sets Player.Quit, unlike Unity, where a built player closes.
		/// </summary>
		public static void Quit() { Player.Quit = true; }
	}

	// Values by key, written to a file (Player.PrefsPath) on every change.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(Player.PrefsPath))
					foreach (string line in File.ReadAllLines(Player.PrefsPath))
					{
						string[] p = line.Split('\t');
						if (p.Length < 3) continue;
						string v = Uri.UnescapeDataString(p[2]);
						values[Uri.UnescapeDataString(p[0])] = p[1] == "f" ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : p[1] == "i" ? int.Parse(v) : (object)v;
					}
				return values;
			}
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			var lines = new List<string>();
			foreach (var kv in values)
			{
				string type = kv.Value is float ? "f" : kv.Value is int ? "i" : "s";
				string v = kv.Value is float f ? f.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString();
				lines.Add(Uri.EscapeDataString(kv.Key) + "\t" + type + "\t" + Uri.EscapeDataString(v));
			}
			string dir = Path.GetDirectoryName(Path.GetFullPath(Player.PrefsPath));
			Directory.CreateDirectory(dir);
			File.WriteAllLines(Player.PrefsPath, lines);
		}

		static T Get<T>(string key, T defaultValue) { return Values.TryGetValue(key, out object v) && v is T t ? t : defaultValue; }

		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static string GetString(string key) { return Get(key, ""); }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		internal static void Reload() { values = null; }
	}

	public static class GUI
	{
		/// <summary>
		/// Draws nothing and ignores the rectangle: it only records the texture in Player.Drawn.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image) { Player.Drawn.Add(image); }
	}

	public static class Player
	{
		public const float Step = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static string pendingScene;
		static Vector3? click;
		internal static bool clicking;
		internal static int frameCount;
		static string prefsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "MikuGame", "playerprefs.txt");

		/// <summary>The file that PlayerPrefs keeps its values in.</summary>
		public static string PrefsPath { get { return prefsPath; } set { prefsPath = value; PlayerPrefs.Reload(); } }
		/// <summary>The last scene the game asked for, or null.</summary>
		public static string Scene { get; private set; }
		public static bool Quit { get; internal set; }
		/// <summary>The textures drawn with GUI.DrawTexture in the last frame.</summary>
		public static readonly List<Texture> Drawn = new List<Texture>();
		/// <summary>What the scripts threw; as in Unity, the frame goes on.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		/// <summary>Empties the world: no objects, time 0, no scene asked for.</summary>
		public static void Clear()
		{
			foreach (GameObject go in objects) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			objects.Clear(); coroutines.Clear(); destroyQueue.Clear(); touching.Clear(); Drawn.Clear(); Errors.Clear();
			pendingScene = null; Scene = null; Quit = false; click = null; clicking = false; Time.time = 0f;
		}

		/// <summary>A click at a screen point, seen by the scripts in the next frame.</summary>
		public static void Click(float x, float y) { click = new Vector3(x, y, 0); }

		/// <summary>Runs frames until the given seconds of game time have passed.</summary>
		public static void Run(float seconds)
		{
			float end = Time.time + seconds - Step / 2;
			while (Time.time < end) Frame();
		}

		internal static void LoadScene(string name) { Scene = name; pendingScene = name; }

		internal static IEnumerable<Collider> Colliders()
		{
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is Collider col && col.Live) yield return col;
		}

		static IEnumerable<MonoBehaviour> Scripts()
		{
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour m && !m.destroyed && m.gameObject.activeInHierarchy && m.enabled) yield return m;
		}

		static void Send(Component target, string message, object arg = null)
		{
			Type type = target.GetType();
			if (!methods.TryGetValue((type, message), out MethodInfo m))
			{
				for (Type t = type; t != null && m == null; t = t.BaseType)
					foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (mi.Name == message && mi.GetParameters().Length == (arg == null ? 0 : 1)) { m = mi; break; }
				methods[(type, message)] = m;
			}
			if (m == null) return;
			try
			{
				object result = m.Invoke(target, arg == null ? null : new[] { arg });
				if (result is IEnumerator routine) ((MonoBehaviour)target).StartCoroutine(routine);
			}
			catch (TargetInvocationException e) { Fail(e.InnerException); }
		}

		internal static void Fail(Exception e)
		{
			Errors.Add(e);
			Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		static void SendAll(GameObject go, string message, object arg)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour m && !m.destroyed) Send(m, message, arg);
		}

		static void Triggers()
		{
			var live = new List<Collider>(Colliders());
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
				{
					Collider a = live[i], b = live[j];
					if (a.gameObject == b.gameObject || !a.Overlaps(b)) continue;
					// Any overlap raises events here, with no Rigidbody needed, unlike Unity,
					// where one of the pair must have one; solid pairs get OnCollisionStay every
					// frame but never OnCollisionEnter, and they aren't pushed apart.
					if (!a.isTrigger && !b.isTrigger)
					{
						SendAll(a.gameObject, "OnCollisionStay", new Collision { gameObject = b.gameObject });
						SendAll(b.gameObject, "OnCollisionStay", new Collision { gameObject = a.gameObject });
						continue;
					}
					now.Add((a, b));
					if (touching.Contains((a, b)) || touching.Contains((b, a))) continue;
					touching.Add((a, b));
					SendAll(a.gameObject, "OnTriggerEnter", b);
					SendAll(b.gameObject, "OnTriggerEnter", a);
				}
			foreach (var pair in new List<(Collider, Collider)>(touching))
			{
				if (now.Contains(pair) || now.Contains((pair.Item2, pair.Item1))) continue;
				touching.Remove(pair);
				if (!pair.Item1.Live || !pair.Item2.Live) continue;
				SendAll(pair.Item1.gameObject, "OnTriggerExit", pair.Item2);
				SendAll(pair.Item2.gameObject, "OnTriggerExit", pair.Item1);
			}
		}

		/// <summary>One frame of the Unity player.</summary>
		public static void Frame()
		{
			frameCount++;
			foreach (MonoBehaviour m in Scripts())
				if (!m.started) { m.started = true; Send(m, "Start"); }
			// Exactly one FixedUpdate runs per frame, unlike Unity, which runs as many fixed steps
			// as the elapsed time calls for.
			foreach (MonoBehaviour m in Scripts()) Send(m, "FixedUpdate");
			foreach (GameObject go in objects.ToArray())
			{
				Rigidbody rb = go.GetComponent<Rigidbody>();
				// Bodies move by velocity alone, with no gravity, drag or collision response,
				// unlike Unity's physics.
				if (rb != null && !rb.isKinematic && go.activeInHierarchy) go.transform.position = go.transform.position + rb.velocity * Step;
			}
			Triggers();
			clicking = click.HasValue;
			if (clicking) Input.mousePosition = click.Value;
			click = null;
			foreach (MonoBehaviour m in Scripts()) Send(m, "Update");
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done || c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
				if (Time.time + 1e-4 < c.resumeAt) continue;
				try { c.MoveNext(); }
				catch (Exception e) { c.done = true; Fail(e); }
			}
			Drawn.Clear();
			foreach (MonoBehaviour m in Scripts()) Send(m, "OnGUI");
			Time.time += Step;
			clicking = false;
			foreach (var d in destroyQueue.ToArray())
				if (d.at <= Time.time + 1e-4) { destroyQueue.Remove(d); Remove(d.obj); }
			if (pendingScene != null)
			{
				pendingScene = null;
				foreach (GameObject go in objects.ToArray()) if (!Kept(go)) Remove(go);
			}
		}

		static bool Kept(GameObject go) { return go.kept || (go.transform.parent != null && Kept(go.transform.parent.gameObject)); }

		/// <summary>
		/// Sends no OnDisable or OnDestroy message, unlike Unity.
		/// </summary>
		static void Remove(Object obj)
		{
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
				go.transform.parent = null;
				foreach (Component c in go.components) c.destroyed = true;
				objects.Remove(go);
			}
			else if (obj is Component c) c.gameObject.components.Remove(c);
			obj.destroyed = true;
		}
	}
}
