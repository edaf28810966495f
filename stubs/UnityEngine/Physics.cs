// Stand-in for Unity's physics (no physics engine is rebuilt here): box colliders as axis-aligned boxes, rigidbodies
// that move by their velocity and are pushed out of solid boxes, enter messages for new contacts, and raycasts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace UnityEngine {
	public class Collider : Component {
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public bool isTrigger;
		public bool enabled = true;
		public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody> (); } }

		/// <summary>The world box around the scaled, turned collider.</summary>
		internal void Bounds (out Vector3 min, out Vector3 max) {
			// Rotated colliders count as the axis-aligned world box around them, for contacts and
			// raycasts alike, while Unity tests the turned box itself.
			Vector3 c = transform.TransformPoint (center), s = transform.lossyScale;
			Vector3 e = new Vector3 (Math.Abs (size.x * s.x), Math.Abs (size.y * s.y), Math.Abs (size.z * s.z)) / 2;
			Quaternion r = transform.rotation;
			Vector3 ax = r * Vector3.right, ay = r * Vector3.up, az = r * Vector3.forward;
			Vector3 ext = new Vector3 (Math.Abs (ax.x) * e.x + Math.Abs (ay.x) * e.y + Math.Abs (az.x) * e.z,
				Math.Abs (ax.y) * e.x + Math.Abs (ay.y) * e.y + Math.Abs (az.y) * e.z,
				Math.Abs (ax.z) * e.x + Math.Abs (ay.z) * e.y + Math.Abs (az.z) * e.z);
			min = c - ext;
			max = c + ext;
		}
	}
	public class BoxCollider : Collider { }

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;
	}

	public struct ContactPoint {
		public Vector3 point;
	}

	public class Collision {
		public Collider collider;
		public ContactPoint[] contacts;
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit {
		public Vector3 point;
		public Collider collider;
	}

	public static class Physics {
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);
		public const int DefaultRaycastLayers = -5;

		static List<Collider> Colliders () {
			return Runtime.SceneObjects ().Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<Collider> ())
				.Where (c => c.enabled && !c.destroyed).ToList ();
		}

		/// <summary>One fixed step: bodies move and are pushed out of solid boxes; each pair newly in contact gets its enter messages.</summary>
		internal static void Step (HashSet<string> touching) {
			float dt = Time.fixedDeltaTime;
			foreach (Rigidbody body in Runtime.SceneObjects ().Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<Rigidbody> ()).ToList ()) {
				if (body.isKinematic) continue;
				if (body.useGravity) body.velocity += gravity * dt;
				body.transform.position += body.velocity * dt;
			}
			List<Collider> all = Colliders ();
			Dictionary<Collider, Rigidbody> bodies = all.ToDictionary (c => c, c => c.attachedRigidbody);
			HashSet<string> now = new HashSet<string> ();
			var enters = new List<Tuple<Collider, Collider, Vector3>> ();
			for (int i = 0; i < all.Count; i++) {
				Collider a = all [i];
				Rigidbody ra = bodies [a];
				if (ra == null) continue;
				for (int j = 0; j < all.Count; j++) {
					Collider b = all [j];
					Rigidbody rb = bodies [b];
					// Kinematic-with-static and kinematic-with-kinematic pairs still get collision
					// messages here, unlike Unity, which sends them only when a non-kinematic body
					// takes part.
					if (rb != null && j <= i || ra == rb || a.gameObject == b.gameObject) continue;
					Vector3 amin, amax, bmin, bmax;
					a.Bounds (out amin, out amax);
					b.Bounds (out bmin, out bmax);
					if (amin.x >= bmax.x || bmin.x >= amax.x || amin.y >= bmax.y || bmin.y >= amax.y || amin.z >= bmax.z || bmin.z >= amax.z) continue;
					string key = RuntimeHelpers.GetHashCode (a) + ":" + RuntimeHelpers.GetHashCode (b);
					now.Add (key);
					if (!touching.Contains (key)) {
						Vector3 lo = new Vector3 (Math.Max (amin.x, bmin.x), Math.Max (amin.y, bmin.y), Math.Max (amin.z, bmin.z));
						Vector3 hi = new Vector3 (Math.Min (amax.x, bmax.x), Math.Min (amax.y, bmax.y), Math.Min (amax.z, bmax.z));
						enters.Add (Tuple.Create (a, b, (lo + hi) / 2));
					}
					// A resting body sinks in a little each step, so it stays in contact and gets one enter.
					if (a.isTrigger || b.isTrigger) continue;
					if (!ra.isKinematic) PushOut (ra, amin, amax, bmin, bmax);
					else if (rb != null && !rb.isKinematic) PushOut (rb, bmin, bmax, amin, amax);
				}
			}
			touching.Clear ();
			touching.UnionWith (now);
			// Only enter messages are sent here; Unity also sends Stay and Exit messages.
			foreach (var e in enters) {
				if (e.Item1.isTrigger || e.Item2.isTrigger) {
					Send (e.Item1, "OnTriggerEnter", e.Item2);
					Send (e.Item2, "OnTriggerEnter", e.Item1);
				} else {
					Send (e.Item1, "OnCollisionEnter", new Collision { collider = e.Item2, contacts = new[] { new ContactPoint { point = e.Item3 } } });
					Send (e.Item2, "OnCollisionEnter", new Collision { collider = e.Item1, contacts = new[] { new ContactPoint { point = e.Item3 } } });
				}
			}
		}

		/// <summary>Moves the body out of the other box along the axis of least overlap and stops it along that axis.</summary>
		static void PushOut (Rigidbody body, Vector3 min, Vector3 max, Vector3 otherMin, Vector3 otherMax) {
			// A body is just stopped along one axis, with none of the bounce or friction that
			// Unity's physics materials give.
			Vector3 up = otherMax - min, down = otherMin - max, v = body.velocity;
			Vector3 way = new Vector3 (Shorter (up.x, down.x), Shorter (up.y, down.y), Shorter (up.z, down.z));
			if (Math.Abs (way.x) <= Math.Abs (way.y) && Math.Abs (way.x) <= Math.Abs (way.z)) {
				way = new Vector3 (way.x, 0, 0);
				v.x = 0;
			} else if (Math.Abs (way.y) <= Math.Abs (way.z)) {
				way = new Vector3 (0, way.y, 0);
				v.y = 0;
			} else {
				way = new Vector3 (0, 0, way.z);
				v.z = 0;
			}
			body.transform.position += way;
			body.velocity = v;
		}
		static float Shorter (float a, float b) { return Math.Abs (a) < Math.Abs (b) ? a : b; }

		/// <summary>Goes to the collider's object and, when the body is on a parent, to the body's object too.</summary>
		static void Send (Collider self, string message, object other) {
			if (self.IsGone) return;
			self.gameObject.SendMessage (message, other, SendMessageOptions.DontRequireReceiver);
			Rigidbody body = self.attachedRigidbody;
			if (body != null && body.gameObject != self.gameObject) body.gameObject.SendMessage (message, other, SendMessageOptions.DontRequireReceiver);
		}

		public static bool Raycast (Ray ray, out RaycastHit hit) { return Raycast (ray, out hit, float.PositiveInfinity, DefaultRaycastLayers); }
		/// <summary>The nearest box that the ray enters within the distance, on a layer of the mask.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance, int layerMask) {
			hit = new RaycastHit ();
			float best = float.PositiveInfinity;
			foreach (Collider c in Colliders ()) {
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				Vector3 min, max;
				c.Bounds (out min, out max);
				// Since near starts at zero, a ray starting inside a box hits it at its origin,
				// whereas Unity's raycasts miss colliders that hold the origin.
				float near = 0, far = maxDistance;
				if (!Slab (ray.origin.x, ray.direction.x, min.x, max.x, ref near, ref far) || !Slab (ray.origin.y, ray.direction.y, min.y, max.y, ref near, ref far)
					|| !Slab (ray.origin.z, ray.direction.z, min.z, max.z, ref near, ref far) || near >= best) continue;
				best = near;
				hit = new RaycastHit { point = ray.origin + ray.direction * near, collider = c };
			}
			return hit.collider != null;
		}
		static bool Slab (float origin, float dir, float min, float max, ref float near, ref float far) {
			if (Math.Abs (dir) < 1e-8f) return origin >= min && origin <= max;
			float t1 = (min - origin) / dir, t2 = (max - origin) / dir;
			near = Math.Max (near, Math.Min (t1, t2));
			far = Math.Min (far, Math.Max (t1, t2));
			return near <= far;
		}
	}
}
