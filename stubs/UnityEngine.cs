// Stand-in for the Unity engine, not the engine: only what src/, the example and the tests call. There are no scene
// files: the example builds the scene in code, and Engine.Frame() is the player loop (a frame is a tenth of a second).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { Escape, Mouse0 }
	public enum EventType { Repaint, MouseDrag }

	public class Object
	{
		public string name;
		/// <summary>
		/// Only a GameObject is removed, and at once; a component passed here stays, unlike Unity,
		/// which removes it, with destruction done later in the frame.
		/// </summary>
		public static void Destroy(Object o) => GameObject.all.Remove(o as GameObject);
		public static void DontDestroyOnLoad(Object o) => ((o as Component)?.gameObject ?? (GameObject)o).keep = true;
	}

	public class GameObject : Object
	{
		public static List<GameObject> all = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public GameObject parent;
		internal bool keep;
		bool active = true;

		public GameObject(string name) { this.name = name; all.Add(this); }
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (parent == null || parent.activeInHierarchy);
		public static GameObject Find(string name) => all.Find(g => g.name == name && g.activeInHierarchy);
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value)
		{
			if (value == active) return;
			active = value;
			// Only this object's own behaviours are told; unlike Unity, behaviours on children
			// whose hierarchy state changes get no OnEnable or OnDisable.
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Send(value ? "OnEnable" : "OnDisable");
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { name = name, gameObject = this };
			components.Add(c);
			if (c is MonoBehaviour b)
			{
				// Awake runs here even on an inactive object, unlike Unity, which waits until the
				// object is first active.
				b.Send("Awake");
				if (activeInHierarchy) b.Send("OnEnable");
			}
			return c;
		}
	}

	public class Component : Object { public GameObject gameObject; }

	public class MonoBehaviour : Component
	{
		internal bool started;
		public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);
		public static void print(object message) => Debug.Log(message);

		// Messages are found by name on the class or a base class, private or public, as the engine does.
		internal void Send(string message)
		{
			for (var t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				var m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
				if (m != null) { m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null); return; }
			}
		}
	}

	public static class Engine
	{
		static int frames;
		static List<(IEnumerator routine, int at)> routines = new List<(IEnumerator, int)>();

		public static void Reset() { GameObject.all.Clear(); routines.Clear(); Application.loadedLevelName = Application.openedURL = null; }

		internal static void Run(IEnumerator routine)
		{
			if (routine.MoveNext()) routines.Add((routine, frames + (int)System.Math.Ceiling(((routine.Current as WaitForSeconds)?.seconds ?? 0) * 10)));
		}

		static List<MonoBehaviour> Live() => GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();

		// One frame: Start once before the first Update, Update, due coroutines, then OnGUI with this frame's event.
		public static void Frame()
		{
			frames++;
			foreach (var b in Live().Where(b => b.gameObject.activeInHierarchy))
			{
				if (!b.started) { b.started = true; b.Send("Start"); }
				b.Send("Update");
			}
			foreach (var r in routines.Where(r => r.at <= frames).ToList()) { routines.Remove(r); Run(r.routine); }
			foreach (var b in Live()) b.Send("OnGUI");
			Input.down.Clear();
			Input.up.Clear();
			Event.current = new Event();
		}
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Ray { public Vector3 origin; }
	public struct RaycastHit { public Collider collider; }
	public class Collider : Component { public Vector3 center, size; }
	/// <summary>
	/// The screen point itself becomes the ray origin, with no projection through the camera as in
	/// Unity.
	/// </summary>
	public class Camera : Component { public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position }; }

	public static class Physics
	{
		// Hits the first active object whose box holds the screen point.
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			var p = ray.origin;
			// Direction, depth and maxDistance are ignored and list order picks the hit, unlike
			// Unity, which returns the nearest collider along the ray.
			hit = new RaycastHit { collider = GameObject.all.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Collider>())
				.FirstOrDefault(c => c != null && System.Math.Abs(p.x - c.center.x) * 2 <= c.size.x && System.Math.Abs(p.y - c.center.y) * 2 <= c.size.y) };
			return hit.collider != null;
		}
	}

	// What is down or up this frame is set by whoever plays the device: the example or a test.
	public static class Input
	{
		public static HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		public static Vector3 mousePosition;
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => up.Contains(key);
	}

	public class Event
	{
		public static Event current = new Event();
		public EventType type;
	}

	public class Texture : Object { }
	public class Material { public Texture mainTexture; }
	public class Renderer : Component { public Material material = new Material(); }
	public class TextMesh : Component { public string text; }
	public class GUIText : Component { public string text; }
	public class AudioSource : Component { public void Play() => Debug.Log("Sound: " + name); }

	public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue) => prefs.TryGetValue(key, out var v) ? (int)v : defaultValue;
		public static string GetString(string key, string defaultValue) => prefs.TryGetValue(key, out var v) ? (string)v : defaultValue;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void DeleteAll() => prefs.Clear();
	}

	public static class Application
	{
		public static string loadedLevelName, openedURL;

		/// <summary>
		/// Loads at once and drops objects without OnDisable or OnDestroy, unlike Unity, which
		/// defers the load and destroys them with those messages.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Debug.Log("Level loaded: " + name);
			loadedLevelName = name;
			GameObject.all.RemoveAll(g => !g.keep);
		}

		public static void OpenURL(string url)
		{
			Debug.Log("URL opened: " + url);
			openedURL = url;
		}
	}
}
