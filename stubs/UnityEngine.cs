// Stand-in for the Unity engine: only the members that the game's scripts call, done plainly
// (no physics, no rendering, no quaternions), and Engine, the host's part: scenes, frames, keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		public static void Destroy (Object obj, float t) {
			Engine.destroys.Add ((obj, Engine.clock + t));
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; }
		internal List<Component> components = new List<Component> ();
		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}
		public void SetActive (bool value) {
			activeSelf = value;
			if (!value) Engine.routines.RemoveAll (r => r.owner.gameObject == this);
		}
		public T GetComponent<T> () {
			foreach (var c in components) if (c is T) return (T)(object)c;
			return default (T);
		}
		public T AddComponent<T> () where T : Component, new () {
			// Awake runs here even when the object is inactive, unlike Unity, which waits until
			// the object becomes active.
			var c = new T { gameObject = this, name = name };
			components.Add (c);
			Engine.Call (c, "Awake", null);
			return c;
		}
		/// <summary>
		/// A message with no receiver passes silently here, unlike Unity, which logs an error.
		/// </summary>
		public void SendMessage (string method, object value) {
			foreach (var c in components.ToArray ()) Engine.Call (c, method, value);
		}
		public static GameObject FindGameObjectWithTag (string tag) {
			// An undefined tag simply finds nothing here, unlike Unity, which throws.
			return Engine.objects.Find (o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public static void print (object message) { Debug.Log (message); }
		public void StartCoroutine (IEnumerator routine) {
			var r = new Routine { owner = this, steps = routine };
			if (Engine.Step (r)) Engine.routines.Add (r);
		}
	}

	class Routine {
		public MonoBehaviour owner;
		public IEnumerator steps;
		public double due;
	}

	// The host's part: the scenes registered by name, the objects of the loaded one, and the frames.
	public static class Engine {
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static List<GameObject> objects = new List<GameObject> ();
		public static bool playing = true;
		internal static double clock;
		internal static List<Routine> routines = new List<Routine> ();
		internal static List<(Object, double)> destroys = new List<(Object, double)> ();
		internal static HashSet<KeyCode> released = new HashSet<KeyCode> ();

		public static void Release (KeyCode key) { released.Add (key); }

		// Plays one frame of the given seconds: Start once, then Update, then the due routines and Destroys.
		public static void Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			foreach (var m in Scripts ()) if (!m.started && Live (m)) { m.started = true; Call (m, "Start", null); }
			foreach (var m in Scripts ()) if (Live (m)) Call (m, "Update", null);
			foreach (var r in routines.ToArray ())
				if (routines.Contains (r) && r.due <= clock + 1e-5 && !Step (r)) routines.Remove (r);
			// Only GameObjects leave the scene here, so a Destroy on a component does nothing,
			// unlike Unity, which removes the component.
			foreach (var d in destroys.ToArray ())
				if (d.Item2 <= clock + 1e-5) { destroys.Remove (d); objects.Remove (d.Item1 as GameObject); }
			released.Clear ();
		}

		static List<MonoBehaviour> Scripts () {
			var list = new List<MonoBehaviour> ();
			foreach (var o in objects) foreach (var c in o.components) if (c is MonoBehaviour) list.Add ((MonoBehaviour)c);
			return list;
		}

		static bool Live (MonoBehaviour m) {
			return m.enabled && m.gameObject.activeSelf && objects.Contains (m.gameObject);
		}

		internal static bool Step (Routine r) {
			if (!r.steps.MoveNext ()) return false;
			var wait = r.steps.Current as WaitForSeconds;
			r.due = clock + (wait == null ? 0 : wait.seconds);
			return true;
		}

		internal static void Call (object target, string method, object value) {
			var m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke (target, value == null ? null : new[] { value });
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public override string ToString () { return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public enum Space { World, Self }

	public class Transform : Component {
		public Vector3 position, eulerAngles;
		public void Translate (float x, float y, float z) { position += new Vector3 (x, y, z); }
		public void Rotate (float x, float y, float z) { eulerAngles += new Vector3 (x, y, z); }
		/// <summary>
		/// relativeTo is ignored and the angles simply add, unlike Unity, which turns in the given
		/// space.
		/// </summary>
		public void Rotate (Vector3 eulers, Space relativeTo = Space.Self) { eulerAngles += eulers; }
		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			double pitch = -Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z)), yaw = Math.Atan2 (d.x, d.z);
			eulerAngles = new Vector3 ((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0);
		}
		// Turns about the vertical line through point, by angle times axis.y degrees.
		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			double a = angle * axis.y * Math.PI / 180;
			Vector3 d = position - point;
			position = point + new Vector3 ((float)(d.x * Math.Cos (a) + d.z * Math.Sin (a)), d.y, (float)(d.z * Math.Cos (a) - d.x * Math.Sin (a)));
			eulerAngles.y += angle * axis.y;
		}
	}

	public static class Time {
		public static float timeScale = 1, deltaTime;
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { int v; ints.TryGetValue (key, out v); return v; }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear (); }
	}

	public enum KeyCode { Escape = 27 }

	public static class Input {
		public static bool GetKeyUp (KeyCode key) { return Engine.released.Contains (key); }
	}

	public static class Application {
		public static string loadedLevelName;
		/// <summary>
		/// The scene is replaced at once, and an unknown name still empties it, unlike Unity, which
		/// loads in the next frame and reports an error for a scene it lacks.
		/// </summary>
		public static void LoadLevel (string name) {
			Debug.Log ("LoadLevel " + name);
			Engine.objects.Clear ();
			Engine.routines.Clear ();
			Engine.destroys.Clear ();
			loadedLevelName = name;
			Action build;
			if (Engine.scenes.TryGetValue (name, out build)) build ();
		}
		public static void Quit () {
			Debug.Log ("Application.Quit");
			Engine.playing = false;
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }
		public void Play () { Play (0); }
		/// <summary>
		/// The delay is ignored here, unlike Unity, which starts the sound after that many samples.
		/// </summary>
		public void Play (ulong delay) { isPlaying = true; Debug.Log (name + ": sound plays"); }
		public void Stop () { isPlaying = false; Debug.Log (name + ": sound stops"); }
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { bool v; bools.TryGetValue (name, out v); return v; }
	}

	public class Animation : Behaviour {
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; Debug.Log (name + ": animation plays"); }
	}

	public class Collider : Component { }

	[Flags]
	public enum RigidbodyConstraints { FreezePositionX = 2, FreezePositionZ = 8, FreezeRotation = 112 }

	public class Rigidbody : Component {
		public bool isKinematic;
		public RigidbodyConstraints constraints;
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}
}

// Soldierladder imports it and uses none of it.
namespace UnityEngine.SceneManagement { }
