// Stand-in for the Unity engine, which can't run here: objects, components and their callbacks,
// time, scenes and saved ints, doing the plain work. Engine is the host's side, the player loop.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o)
		{
			return o != null && !o.destroyed;
		}

		// Carried out at the end of the first frame at least t seconds later; a later call never
		// postpones an earlier one.
		public static void Destroy (Object obj, float t = 0f)
		{
			// Only a GameObject can be destroyed in this stub, and a component fails this cast
			// with InvalidCastException, unlike Unity, where Destroy on a component removes just
			// that component.
			GameObject go = (GameObject)obj;
			float due = Time.time + t;
			float old;
			if (!Engine.destroys.TryGetValue (go, out old) || due < old) {
				Engine.destroys [go] = due;
			}
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetActive (source.activeSelf);
			// Components are copied field by field, so a field that points at the source object or
			// its components still points there, unlike Unity, which repoints such references to
			// the copy.
			foreach (Component c in source.components) {
				copy.Add (c.Clone ());
			}
			return copy;
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).keep = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform = new Transform ();
		internal List<Component> components = new List<Component> ();
		internal bool keep;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public void SetActive (bool value)
		{
			if (value == active || destroyed) {
				return;
			}
			active = value;
			foreach (Component c in components.ToArray ()) {
				if (value) {
					Wake (c);
				} else {
					Engine.Call (c, "OnDisable");
				}
			}
		}

		static void Wake (Component c)
		{
			if (!c.awake) {
				c.awake = true;
				Engine.Call (c, "Awake");
			}
			Engine.Call (c, "OnEnable");
		}

		internal T Add<T> (T c) where T : Component
		{
			c.gameObject = this;
			components.Add (c);
			if (active) {
				Wake (c);
			}
			return c;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return Add (new T ());
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components) {
				if (c is T) {
					return (T)c;
				}
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			// Any tag is accepted here, and one that no object has gives null, unlike Unity, which
			// throws for a tag not defined in the project.
			return Engine.objects.Find (go => go.active && go.tag == tag);
		}

		// Calls the method, public or not, on every component; an inactive object gets nothing.
		public void SendMessage (string methodName, object value = null)
		{
			if (!active) {
				return;
			}
			bool received = false;
			foreach (Component c in components.ToArray ()) {
				received |= Engine.Call (c, methodName, value);
			}
			if (!received) {
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal void DestroyNow ()
		{
			if (destroyed) {
				return;
			}
			destroyed = true;
			Engine.objects.Remove (this);
			foreach (Component c in components.ToArray ()) {
				if (active) {
					Engine.Call (c, "OnDisable");
				}
				if (c.awake) {
					Engine.Call (c, "OnDestroy");
				}
				c.destroyed = true;
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awake, started;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		internal Component Clone ()
		{
			Component c = (Component)MemberwiseClone ();
			c.awake = c.started = false;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt (Dot (this, this)); } }

		public static float Dot (Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / m);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public override string ToString ()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// These are held only in memory for the process, unlike Unity's PlayerPrefs, which are
		/// saved and kept between runs.
		/// </summary>
		internal static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			ints.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		// A name is looked up in the host's scene list, in build order.
		public static void LoadLevel (string name)
		{
			if (!Engine.Scenes.Contains (name)) {
				Debug.LogError ("Level '" + name + "' couldn't be loaded: it is not in the scene list");
				return;
			}
			LoadLevel (Engine.Scenes.IndexOf (name));
		}

		// Destroys every object not kept with DontDestroyOnLoad, then tells the rest.
		public static void LoadLevel (int index)
		{
			if (index < 0 || index >= Engine.Scenes.Count) {
				Debug.LogError ("Level " + index + " couldn't be loaded: it is not in the scene list");
				return;
			}
			// No objects of the new scene are made here, unlike Unity, which loads the scene's
			// contents; afterwards only the kept objects exist.
			foreach (GameObject go in Engine.objects.ToArray ()) {
				if (!go.keep) {
					go.DestroyNow ();
				}
			}
			loadedLevel = index;
			loadedLevelName = Engine.Scenes [index];
			Debug.Log ("Loaded level " + index + " " + loadedLevelName);
			foreach (GameObject go in Engine.objects.ToArray ()) {
				if (go.activeSelf) {
					foreach (Component c in go.components.ToArray ()) {
						Engine.Call (c, "OnLevelWasLoaded", index);
					}
				}
			}
		}
	}

	/// <summary>
	/// The host's side: what Unity's player loop does, and the scene list in build order.
	/// </summary>
	public static class Engine
	{
		public static List<string> Scenes = new List<string> ();
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static Dictionary<GameObject, float> destroys = new Dictionary<GameObject, float> ();

		// One frame: time advances, Start where due, Update on every active behaviour, then the
		// destroys that are due.
		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds;
			Time.time += seconds;
			List<Component> live = new List<Component> ();
			foreach (GameObject go in objects.ToArray ()) {
				if (go.activeSelf) {
					live.AddRange (go.components);
				}
			}
			foreach (Component c in live) {
				if (!c.started && !c.destroyed) {
					c.started = true;
					Call (c, "Start");
				}
			}
			foreach (Component c in live) {
				if (!c.destroyed && c.gameObject.activeSelf) {
					Call (c, "Update");
				}
			}
			foreach (KeyValuePair<GameObject, float> d in new List<KeyValuePair<GameObject, float>> (destroys)) {
				if (d.Value <= Time.time) {
					destroys.Remove (d.Key);
					d.Key.DestroyNow ();
				}
			}
		}

		// A new process: no objects, time 0, no saved ints, no scenes, a fresh ad SDK.
		public static void Reset ()
		{
			objects.Clear ();
			destroys.Clear ();
			Scenes.Clear ();
			PlayerPrefs.ints.Clear ();
			AudioSource.playedAtPoint.Clear ();
			Time.time = 0f;
			Application.loadedLevel = 0;
			Application.loadedLevelName = null;
			Adunion4Unity.Instance = new Adunion4Unity ();
		}

		// Calls a callback or message by name, public or not; false when the component has none.
		internal static bool Call (Component c, string method, object value = null)
		{
			MethodInfo m = c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) {
				return false;
			}
			m.Invoke (c, m.GetParameters ().Length == 0 ? null : new object[] { value });
			return true;
		}
	}
}
