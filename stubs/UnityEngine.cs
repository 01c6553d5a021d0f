// Stand-in for the Unity engine's core (namespace UnityEngine), which can't be had here: only the
// members that the game's scripts, the example and the tests call, each doing its real work.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;
		internal virtual bool gone { get { return destroyed; } }
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.gone, bNull = (object)b == null || b.gone;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return o != null; }
		public override bool Equals (object o) { return this == o as Object; }
		public override int GetHashCode () { return base.GetHashCode (); }

		// Copies a GameObject with its children and components; references inside the copy point at the copy.
		public static T Instantiate<T> (T original) where T : Object
		{
			var map = new Dictionary<Object, Object> ();
			var root = GameObject.clone ((GameObject)(Object)original, null, map);
			root.name = original.name + "(Clone)";
			foreach (var pair in map.Where (p => p.Key is Component && !(p.Key is Transform)))
				for (var t = pair.Key.GetType (); t != typeof (Component); t = t.BaseType)
					foreach (var f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						var value = f.GetValue (pair.Key);
						var o = value as Object;
						f.SetValue (pair.Value, (object)o != null && map.ContainsKey (o) ? map [o] : value);
					}
			return (T)(Object)root;
		}

		// The components T of the active objects in the scene.
		public static T[] FindObjectsOfType<T> () where T : Object
		{
			return GameObject.all.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<T> ()).ToArray ();
		}

		/// <summary>
		/// Destroys at once and handles only GameObjects. Unity waits for the end of the frame and
		/// can also remove a single component.
		/// </summary>
		public static void Destroy (Object obj)
		{
			var g = obj as GameObject;
			if (g) {
				if (g.transform.parent) g.transform.parent.children.Remove (g.transform);
				g.destroyTree ();
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		bool active = true;
		// Kept out of the scene, as a prefab asset is: neither found nor run. Its copies join the scene.
		public bool prefab;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !prefab && !gone && (!transform.parent || transform.parent.gameObject.activeInHierarchy); } }

		public static GameObject Find (string name) { return all.FirstOrDefault (g => g.name == name && g.activeInHierarchy); }
		public static GameObject[] FindGameObjectsWithTag (string tag) { return all.Where (g => g.tag == tag && g.activeInHierarchy).ToArray (); }
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public void SetActive (bool value) { active = value; }

		public T AddComponent<T> () where T : Component, new ()
		{
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public void SendMessage (string methodName, object value)
		{
			foreach (var m in components.OfType<MonoBehaviour> ().ToList ())
				m.call (methodName, value);
		}

		internal static GameObject clone (GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject (original.name) { tag = original.tag, active = original.active };
			map [original] = g;
			map [original.transform] = g.transform;
			g.transform.position = original.transform.position;
			g.transform.localScale = original.transform.localScale;
			g.transform.angle = original.transform.angle;
			g.transform.SetParent (parent);
			foreach (var c in original.components.Where (c => !(c is Transform))) {
				var copy = (Component)Activator.CreateInstance (c.GetType ());
				copy.gameObject = g;
				g.components.Add (copy);
				map [c] = copy;
			}
			foreach (var child in original.transform.children)
				clone (child.gameObject, g.transform, map);
			return g;
		}

		internal void destroyTree ()
		{
			destroyed = true;
			all.Remove (this);
			foreach (var child in transform.children)
				child.gameObject.destroyTree ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		internal override bool gone { get { return gameObject.destroyed; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		// Calls a script's own method by name, as the engine does for Start, Update and messages.
		internal void call (string method, params object[] args)
		{
			var m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try { m.Invoke (this, m.GetParameters ().Length == 0 ? null : args); }
			catch (TargetInvocationException e) { Debug.Log (e.InnerException); }
		}
	}

	// Stand-in for the engine's player loop: a frame calls Start once, then Update, on each script of each active object.
	public static class Engine
	{
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();

		/// <summary>
		/// Unlike Unity, scripts with enabled false still get Start and Update, and Awake is never
		/// called.
		/// </summary>
		public static void Frame ()
		{
			var scripts = Object.FindObjectsOfType<MonoBehaviour> ();
			foreach (var m in scripts)
				if (m && started.Add (m)) m.call ("Start");
			foreach (var m in scripts)
				if (m) m.call ("Update");
		}

		// Empties the scene, for a new one.
		public static void Clear ()
		{
			GameObject.all.Clear ();
			started.Clear ();
		}
	}

	public class Transform : Component
	{
		Vector3 place;
		internal float angle;
		internal Transform parent;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localScale = new Vector3 (1, 1, 1);

		// Children move with their parent.
		public Vector3 position {
			get { return place; }
			set {
				foreach (var child in children)
					child.position = new Vector3 (child.place.x + value.x - place.x, child.place.y + value.y - place.y, child.place.z + value.z - place.z);
				place = value;
			}
		}

		public Quaternion rotation { get { return new Quaternion { z = (float)Math.Sin (angle * Math.PI / 360), w = (float)Math.Cos (angle * Math.PI / 360) }; } }

		/// <summary>
		/// Only z is used; Unity also turns the object about x and y.
		/// </summary>
		public void Rotate (float x, float y, float z) { angle += z; }

		// Moves along the object's own axes.
		public void Translate (float x, float y, float z)
		{
			double a = angle * Math.PI / 180;
			position = new Vector3 (place.x + (float)(x * Math.Cos (a) - y * Math.Sin (a)), place.y + (float)(x * Math.Sin (a) + y * Math.Cos (a)), place.z + z);
		}

		public void SetParent (Transform p)
		{
			if (parent) parent.children.Remove (this);
			parent = p;
			if (p) p.children.Add (this);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion
	{
		public float z, w;
	}

	public static class Random
	{
		static System.Random random = new System.Random ();
		public static float Range (float min, float max) { return min + (float)random.NextDouble () * (max - min); }
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	// The player's log goes to standard error.
	public static class Debug
	{
		public static void Log (object message) { Console.Error.WriteLine (message); }
	}

	public enum RuntimePlatform { LinuxPlayer, Android }
	public enum NetworkReachability { NotReachable }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string dataPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd ('/');
		public static string persistentDataPath = dataPath;
		/// <summary>
		/// Always NotReachable, where Unity reports the device's real network state.
		/// </summary>
		public static NetworkReachability internetReachability { get { return NetworkReachability.NotReachable; } }
	}

	// Reads jar:file://PATH!/ENTRY out of the zip (APK) at PATH.
	public class WWW
	{
		public bool isDone;
		public byte[] bytes;

		/// <summary>
		/// Loads at once and reads only jar:file URLs. Unity's WWW also fetches other URLs and
		/// finishes over later frames.
		/// </summary>
		public WWW (string url)
		{
			var parts = url.Substring ("jar:file://".Length).Split (new [] { "!/" }, StringSplitOptions.None);
			using (var zip = new ZipArchive (File.OpenRead (parts [0])))
			using (var entry = zip.GetEntry (parts [1]).Open ())
			using (var read = new MemoryStream ()) {
				entry.CopyTo (read);
				bytes = read.ToArray ();
			}
			isDone = true;
		}
	}

	public static class Input
	{
		// Set by the host: a finger on the screen, and where.
		public static bool touched;
		public static Vector3 mousePosition;
		/// <summary>
		/// The button number is ignored: every button reports the one finger.
		/// </summary>
		public static bool GetMouseButton (int button) { return touched; }
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// Returns the first active Camera whether it is tagged or not. Unity's returns the enabled
		/// camera tagged MainCamera.
		/// </summary>
		public static Camera main { get { return FindObjectsOfType<Camera> ().FirstOrDefault (); } }
		// Screen units are world units here.
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}

	public class AudioClip : Object { }
	public class Sprite : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool loop;
		public AudioClip clip;
		public void PlayOneShot (AudioClip clip) { Console.WriteLine ("plays " + clip.name + " at volume " + volume.ToString (System.Globalization.CultureInfo.InvariantCulture)); }
		// Plays clip; the engine repeats it while loop is set.
		public void Play () { PlayOneShot (clip); }
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { }
}
