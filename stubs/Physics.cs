// Stand-in for the Unity engine's physics and camera: bodies moved each frame, box colliders that
// report when they begin to overlap, and a camera that looks along +z and maps the screen's x, y one
// to one onto the world's.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;
		public bool useGravity = true;
	}

	// A box of the given size around its transform's position.
	public class Collider : Component {
		public Vector3 size = new Vector3 (1, 1, 1);
		public bool isTrigger;

		internal bool Overlaps (Collider other) {
			Vector3 d = transform.position - other.transform.position, s = (size + other.size) * 0.5f;
			return Math.Abs (d.x) <= s.x && Math.Abs (d.y) <= s.y && Math.Abs (d.z) <= s.z;
		}
	}

	public class Collision {
		public readonly Collider collider;
		public Collision (Collider collider) { this.collider = collider; }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit {
		public Collider collider;
		public Vector3 point;
	}

	public class Camera : Component {
		public static Camera main {
			get { GameObject o = GameObject.FindGameObjectWithTag ("MainCamera"); return o is null ? null : o.GetComponent<Camera> (); }
		}

		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray (new Vector3 (position.x, position.y, transform.position.z), new Vector3 (0, 0, 1));
		}
	}

	public static class Physics {
		internal static readonly Vector3 defaultGravity = new Vector3 (0, -9.81f, 0);
		public static Vector3 gravity = defaultGravity;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		// The nearest collider that the ray, going along +z, meets in front of its origin.
		public static bool Raycast (Ray ray, out RaycastHit hit) {
			hit = new RaycastHit ();
			float best = float.MaxValue;
			foreach (Collider c in Colliders ()) {
				Vector3 p = c.transform.position;
				float front = p.z - c.size.z / 2;
				if (Math.Abs (ray.origin.x - p.x) > c.size.x / 2 || Math.Abs (ray.origin.y - p.y) > c.size.y / 2) continue;
				if (front < ray.origin.z || front - ray.origin.z >= best) continue;
				best = front - ray.origin.z;
				hit.collider = c;
				hit.point = new Vector3 (ray.origin.x, ray.origin.y, front);
			}
			return !(hit.collider is null);
		}

		static List<Collider> Colliders () { return Player.Active ().SelectMany (o => o.components.OfType<Collider> ()).ToList (); }

		internal static void Reset () {
			gravity = defaultGravity;
			touching.Clear ();
		}

		// Moves the bodies, then tells both objects of each pair of colliders that began to overlap.
		internal static void Step (float dt) {
			foreach (Rigidbody b in Player.Active ().SelectMany (o => o.components.OfType<Rigidbody> ()).ToList ()) {
				if (b.isKinematic) continue;
				if (b.useGravity) b.velocity += gravity * dt;
				b.transform.position += b.velocity * dt;
			}
			List<Collider> all = Colliders ();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			List<(Collider a, Collider b)> began = new List<(Collider, Collider)> ();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if (all[i].Overlaps (all[j]) && now.Add ((all[i], all[j])) && !touching.Contains ((all[i], all[j])))
						began.Add ((all[i], all[j]));
			touching = now;
			foreach ((Collider a, Collider b) in began) {
				if (a.isTrigger || b.isTrigger) {
					a.gameObject.SendMessage ("OnTriggerEnter", b);
					b.gameObject.SendMessage ("OnTriggerEnter", a);
				} else {
					a.gameObject.SendMessage ("OnCollisionEnter", new Collision (b));
					b.gameObject.SendMessage ("OnCollisionEnter", new Collision (a));
				}
			}
		}
	}
}
