// Stand-in for the Unity engine (UnityEngine), which is not on these machines: only the members the
// game's scripts call, doing what the scripts rely on. The player loop that drives it is in Player.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine {

	public enum KeyCode { Escape }

	public enum RuntimePlatform { Android }

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		internal float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		internal Vector3 normalized { get { float m = magnitude; return m < 1e-6f ? new Vector3 () : this * (1 / m); } }
		internal static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return a + (b - a) * Math.Clamp (t, 0f, 1f); }
		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Vector3.Cross (u, v) * 2;
			return v + t * q.w + Vector3.Cross (u, t);
		}

		internal Quaternion inverse { get { return new Quaternion (-x, -y, -z, w); } }

		internal Quaternion normalized {
			get {
				float n = (float)Math.Sqrt (x * x + y * y + z * z + w * w);
				return n < 1e-6f ? identity : new Quaternion (x / n, y / n, z / n, w / n);
			}
		}

		// The rotation whose z axis points along forward and whose y axis leans to up.
		public static Quaternion LookRotation (Vector3 forward, Vector3 up) {
			Vector3 f = forward.normalized, r = Vector3.Cross (up, f).normalized;
			if (r.magnitude < 0.5f) return identity;
			Vector3 u = Vector3.Cross (f, r);
			float tr = r.x + u.y + f.z, s;
			if (tr > 0) {
				s = (float)Math.Sqrt (tr + 1) * 2;
				return new Quaternion ((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z) {
				s = (float)Math.Sqrt (1 + r.x - u.y - f.z) * 2;
				return new Quaternion (s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z) {
				s = (float)Math.Sqrt (1 + u.y - r.x - f.z) * 2;
				return new Quaternion ((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			s = (float)Math.Sqrt (1 + f.z - r.x - u.y) * 2;
			return new Quaternion ((f.x + r.z) / s, (f.y + u.z) / s, s / 4, (r.y - u.x) / s);
		}

		static Quaternion Axis (float degrees, float ax, float ay, float az) {
			double h = degrees * Math.PI / 360;
			float s = (float)Math.Sin (h);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (h));
		}

		// Unity's order: z first, then x, then y.
		public static Quaternion Euler (Vector3 e) {
			return Axis (e.y, 0, 1, 0) * Axis (e.x, 1, 0, 0) * Axis (e.z, 0, 0, 1);
		}

		public Vector3 eulerAngles {
			get {
				double ex = Math.Asin (Math.Clamp (-2 * (y * z - w * x), -1f, 1f));
				double ey = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				Func<double, float> deg = a => (float)((a * 180 / Math.PI + 360) % 360);
				return new Vector3 (deg (ex), deg (ey), deg (ez));
			}
		}
	}

	public static class Random {
		static readonly System.Random rng = new System.Random ();
		public static int Range (int min, int max) { return max > min ? rng.Next (min, max) : min; }
		public static float Range (float min, float max) { return min + (float)rng.NextDouble () * (max - min); }
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Input {
		internal static bool touching;
		internal static Vector3 touch;
		internal static KeyCode? key;
		public static bool GetMouseButton (int button) { return button == 0 && touching; }
		public static Vector3 mousePosition { get { return touch; } }
		// A key press from the host lasts one frame: down and up in it.
		public static bool GetKeyDown (KeyCode k) { return key == k; }
		public static bool GetKeyUp (KeyCode k) { return key == k; }
	}

	public static class Debug {
		public static void Log (object message) { Console.Error.WriteLine (message); }
	}

	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { int v; return ints.TryGetValue (key, out v) ? v : 0; }
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Application {
		public static int loadedLevel;
		/// <summary>
		/// This is always Android here, whatever machine runs it; Unity reports the platform the
		/// player actually runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		// The level is loaded at the end of the frame.
		public static void LoadLevel (int index) { Player.pending = index; }
		public static void Quit () { Player.quit = true; }
	}

#pragma warning disable CS0660, CS0661
	public class Object {
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b) {
			bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }

		/// <summary>
		/// Only a GameObject can be copied here: passing a component throws an invalid cast,
		/// whereas Unity copies that component's object and returns the copy's component.
		/// </summary>
		public static Object Instantiate (Object original) { return Player.Clone ((GameObject)original); }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = Player.Clone ((GameObject)original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Only whole GameObjects are destroyed here, at the first frame at or after the delay.
		/// Passing a component throws an invalid cast, whereas Unity removes just that component.
		/// </summary>
		public static void Destroy (Object obj, float t = 0) { Player.doomed.Add (((GameObject)obj, Player.time + t)); }

		public static void DontDestroyOnLoad (Object target) { ((GameObject)target).keep = true; }

		public static T FindObjectOfType<T> () where T : Object {
			return Player.Active ().SelectMany (o => o.components).OfType<T> ().FirstOrDefault ();
		}
	}
#pragma warning restore CS0660, CS0661

	public class GameObject : Object {
		public string tag = "Untagged";
		internal bool active = true, keep;
		internal readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Player.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parentTransform is null || transform.parentTransform.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only the flag changes here: no OnEnable or OnDisable is called, as Unity would call
		/// them.
		/// </summary>
		public void SetActive (bool value) { active = value; }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		public T AddComponent<T> () where T : Component, new() {
			// Awake waits for the next Player.Frame, whereas Unity calls it inside AddComponent
			// when the object is active.
			T c = new T ();
			c.go = this;
			components.Add (c);
			return c;
		}

		public static GameObject Find (string name) { return Player.Active ().FirstOrDefault (o => o.name == name); }

		public static GameObject FindGameObjectWithTag (string tag) { return Player.Active ().FirstOrDefault (o => o.tag == tag); }

		// Calls the method on every behaviour of this object that has it, by reflection.
		public void SendMessage (string methodName, object value = null) {
			// A message that no behaviour takes is dropped silently here, whereas Unity by default
			// logs an error for it.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ()) Player.Call (b, methodName, value);
		}
	}

	public class Component : Object {
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } }
		public Rigidbody rigidbody { get { return go.GetComponent<Rigidbody> (); } }
		public AudioSource audio { get { return go.GetComponent<AudioSource> (); } }
		public T GetComponent<T> () where T : Component { return go.GetComponent<T> (); }
		internal Component Copy () { return (Component)MemberwiseClone (); }
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;
		// Calls the named method after that much game time.
		public void Invoke (string methodName, float time) { Player.invokes.Add ((this, methodName, Player.time + time)); }
	}

	// Keeps the local position and rotation; the world ones are worked out through the parent.
	public class Transform : Component {
		internal Vector3 local;
		internal Quaternion localRot = Quaternion.identity;
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Vector3 position {
			// Scale plays no part in the world position here, unlike Unity, where a parent's scale
			// stretches its children's offsets.
			get { return parentTransform is null ? local : parentTransform.position + parentTransform.rotation * local; }
			set { local = parentTransform is null ? value : parentTransform.rotation.inverse * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform is null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform is null ? value.normalized : parentTransform.rotation.inverse * value.normalized; }
		}

		public Quaternion localRotation { get { return localRot; } set { localRot = value.normalized; } }
		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler (value); } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public void Translate (Vector3 translation) { position += rotation * translation; }

		// Keeps the world position and rotation, as Unity does.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (!(parentTransform is null)) parentTransform.children.Remove (this);
				parentTransform = value;
				if (!(value is null)) value.children.Add (this);
				position = p;
				rotation = r;
			}
		}
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }
		/// <summary>
		/// This is only a flag: no sound is played.
		/// </summary>
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}
}
