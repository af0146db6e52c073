// Stand-in for the Unity engine's player loop, which Unity hides: the host and the tests register the
// scene builders, run frames, press buttons, touch the screen and press keys through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine {

	public static class Player {
		// The builder of each scene, by build index.
		public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action> ();
		public static bool quit;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(MonoBehaviour b, string method, double at)> invokes = new List<(MonoBehaviour, string, double)> ();
		internal static readonly List<(GameObject g, double at)> doomed = new List<(GameObject, double)> ();
		internal static double time;
		internal static int? pending;

		// The objects of the scene that are active in the hierarchy, in the order they were made.
		public static IEnumerable<GameObject> Active () { return objects.Where (o => o.activeInHierarchy).ToList (); }

		static List<MonoBehaviour> Behaviours () { return Active ().SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList (); }

		internal static void Call (MonoBehaviour b, string name, object arg = null) {
			MethodInfo m = b.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try {
				m.Invoke (b, m.GetParameters ().Length == 0 ? null : new[] { arg });
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine (e.InnerException);
			}
		}

		// One frame: Awake, Start, Update, physics, invokes, destroys, then the level load asked for.
		public static void Frame (float seconds = 1f / 60) {
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours ().Where (b => !b.awoken)) { b.awoken = true; Call (b, "Awake"); }
			foreach (MonoBehaviour b in Behaviours ().Where (b => b.awoken && !b.started)) { b.started = true; Call (b, "Start"); }
			foreach (MonoBehaviour b in Behaviours ().Where (b => b.started))
				if (b.gameObject.activeInHierarchy) Call (b, "Update");
			Physics.Step (Time.deltaTime);
			foreach (var i in invokes.Where (i => i.at <= time + 1e-6).ToList ()) {
				invokes.Remove (i);
				if (!i.b.destroyed) Call (i.b, i.method);
			}
			foreach (var d in doomed.Where (d => d.at <= time + 1e-6).ToList ()) { doomed.Remove (d); Kill (d.g); }
			Input.key = null;
			if (pending is int level) {
				pending = null;
				foreach (GameObject o in objects.ToList ()) if (!Root (o).keep) Kill (o);
				Application.loadedLevel = level;
				scenes[level] ();
			}
		}

		// Frames of 1/60 s for that much time.
		public static void Run (float seconds) {
			for (int i = (int)Math.Round (seconds * 60); i > 0 && !quit; i--) Frame ();
		}

		static GameObject Root (GameObject o) { return o.transform.parent is null ? o : Root (o.transform.parent.gameObject); }

		static void Kill (GameObject g) {
			if (g.destroyed) return;
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
			foreach (Transform t in g.transform.children.ToList ()) Kill (t.gameObject);
			if (!(g.transform.parent is null)) g.transform.parent.children.Remove (g.transform);
			objects.Remove (g);
		}

		// Takes the object and its children out of the scene: a prefab, which only Instantiate copies.
		public static GameObject Prefab (GameObject g) {
			objects.Remove (g);
			foreach (Transform t in g.transform.children) Prefab (t.gameObject);
			return g;
		}

		// Copies the object with its children and components, then points what the copies hold of the
		// original at the copies.
		internal static GameObject Clone (GameObject original) {
			Dictionary<object, object> map = new Dictionary<object, object> ();
			GameObject copy = Copy (original, map);
			copy.name = original.name + "(Clone)";
			foreach (Component c in map.Values.OfType<Component> ())
				for (Type t = c.GetType (); t != typeof (Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object v = f.GetValue (c);
						if (v is Array a && f.FieldType.IsArray) {
							Array n = (Array)a.Clone ();
							for (int i = 0; i < n.Length; i++) if (n.GetValue (i) is object e && map.ContainsKey (e)) n.SetValue (map[e], i);
							f.SetValue (c, n);
						} else if (v is Object && map.ContainsKey (v)) f.SetValue (c, map[v]);
					}
			return copy;
		}

		static GameObject Copy (GameObject original, Dictionary<object, object> map) {
			GameObject g = new GameObject (original.name) { tag = original.tag, active = original.active };
			map[original] = g;
			map[original.transform] = g.transform;
			g.transform.local = original.transform.local;
			g.transform.localRot = original.transform.localRot;
			g.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components.Where (c => !(c is Transform))) {
				Component k = c.Copy ();
				k.go = g;
				if (k is MonoBehaviour m) m.awoken = m.started = false;
				g.components.Add (k);
				map[c] = k;
			}
			foreach (Transform t in original.transform.children) {
				Transform child = Copy (t.gameObject, map).transform;
				child.parentTransform = g.transform;
				g.transform.children.Add (child);
			}
			return g;
		}

		// Clicks the button of that name, if it is active in the hierarchy and interactable.
		public static bool Press (string name) {
			Button b = Active ().Where (o => o.name == name).Select (o => o.GetComponent<Button> ()).FirstOrDefault (x => !(x is null));
			if (b is null || !b.interactable) return false;
			b.onClick.Invoke ();
			return true;
		}

		public static void Touch (float x, float y) {
			Input.touching = true;
			Input.touch = new Vector3 (x, y, 0);
		}

		public static void Release () { Input.touching = false; }

		// The key is down, and up again, in the next frame.
		public static void Key (KeyCode key) { Input.key = key; }

		// Destroys everything and starts the clock, the settings and the input afresh.
		public static void Reset () {
			foreach (GameObject o in objects.ToList ()) Kill (o);
			invokes.Clear ();
			doomed.Clear ();
			PlayerPrefs.ints.Clear ();
			Physics.Reset ();
			time = 0;
			pending = null;
			quit = false;
			Time.timeScale = 1;
			Application.loadedLevel = 0;
			Input.touching = false;
			Input.key = null;
			AndroidJavaObject.payAnswer = "2";
		}
	}
}
