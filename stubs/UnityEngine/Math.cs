// Stand-in for Unity's math types (UnityEngine is not rebuilt here): vectors, quaternions, colours and helpers
// with the plain maths that the game scripts use.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public override string ToString () { return string.Format ("({0:F1}, {1:F1})", x, y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }
		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		/// <summary>
		/// This uses the approximate == above, so two vectors closer than 1e-5 count as Equals
		/// here; Unity's Vector3.Equals compares the three components exactly, and only its == is
		/// approximate.
		/// </summary>
		public override bool Equals (object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () ^ z.GetHashCode (); }
		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Cross (Vector3 a, Vector3 b) { return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static Vector3 Scale (Vector3 a, Vector3 b) { return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z); }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01 (t); return a + (b - a) * t; }
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDelta) {
			Vector3 d = target - current;
			float m = d.magnitude;
			return m <= maxDelta || m == 0 ? target : current + d / m * maxDelta;
		}
		public override string ToString () { return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Vector4 {
		public float x, y, z, w;
		public Vector4 (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Vector4 operator + (Vector4 a, Vector4 b) { return new Vector4 (a.x + b.x, a.y + b.y, a.z + b.z, a.w + b.w); }
		public static Vector4 operator - (Vector4 a, Vector4 b) { return new Vector4 (a.x - b.x, a.y - b.y, a.z - b.z, a.w - b.w); }
		public static Vector4 operator * (Vector4 a, float d) { return new Vector4 (a.x * d, a.y * d, a.z * d, a.w * d); }
		public static float Distance (Vector4 a, Vector4 b) { Vector4 d = a - b; return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z + d.w * d.w); }
		public static Vector4 Lerp (Vector4 a, Vector4 b, float t) { return a + (b - a) * Mathf.Clamp01 (t); }
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color (float r, float g, float b) : this (r, g, b, 1) { }
		public static Color white { get { return new Color (1, 1, 1, 1); } }
		public static implicit operator Vector4 (Color c) { return new Vector4 (c.r, c.g, c.b, c.a); }
		public static implicit operator Color (Vector4 v) { return new Color (v.x, v.y, v.z, v.w); }
		public override string ToString () { return string.Format ("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }
		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = 2f * Vector3.Cross (u, v);
			return v + q.w * t + Vector3.Cross (u, t);
		}
		public static Quaternion Inverse (Quaternion q) { return new Quaternion (-q.x, -q.y, -q.z, q.w); }
		static Quaternion Axis (Vector3 axis, float degrees) {
			double h = degrees * Math.PI / 360.0;
			float s = (float)Math.Sin (h);
			return new Quaternion (axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos (h));
		}
		/// <summary>Unity's order: z, then x, then y.</summary>
		public static Quaternion Euler (float x, float y, float z) { return Axis (Vector3.up, y) * Axis (Vector3.right, x) * Axis (Vector3.forward, z); }
		public static Quaternion Euler (Vector3 e) { return Euler (e.x, e.y, e.z); }
		public Vector3 eulerAngles {
			get {
				Vector3 f = this * Vector3.forward, u = this * Vector3.up, r = this * Vector3.right;
				float ex = (float)Math.Asin (Mathf.Clamp (-f.y, -1, 1));
				float ey, ez;
				if (Math.Abs (f.y) < 0.9999f) {
					ey = (float)Math.Atan2 (f.x, f.z);
					ez = (float)Math.Atan2 (r.y, u.y);
				} else {
					ey = (float)Math.Atan2 (-r.z, r.x);
					ez = 0;
				}
				return new Vector3 (Wrap (ex), Wrap (ey), Wrap (ez));
			}
		}
		static float Wrap (float radians) { float d = radians * Mathf.Rad2Deg; return d < 0 ? d + 360 : d; }
		public static Quaternion LookRotation (Vector3 forward) {
			forward = forward.normalized;
			if (forward == Vector3.zero) return identity;
			float yaw = (float)Math.Atan2 (forward.x, forward.z) * Mathf.Rad2Deg;
			float pitch = -(float)Math.Asin (Mathf.Clamp (forward.y, -1, 1)) * Mathf.Rad2Deg;
			return Euler (pitch, yaw, 0);
		}
		/// <summary>
		/// This prints the Euler angles in degrees; Unity's Quaternion.ToString prints the four
		/// components x, y, z and w instead.
		/// </summary>
		public override string ToString () { return eulerAngles.ToString (); }
	}

	public static class Mathf {
		public const float PI = (float)Math.PI;
		public const float Rad2Deg = 180f / PI;
		public static float Sin (float f) { return (float)Math.Sin (f); }
		public static float Cos (float f) { return (float)Math.Cos (f); }
		public static float Abs (float f) { return Math.Abs (f); }
		/// <summary>Rounds half to even, as Unity does.</summary>
		public static float Round (float f) { return (float)Math.Round (f); }
		public static float Floor (float f) { return (float)Math.Floor (f); }
		public static float Clamp (float v, float min, float max) { return v < min ? min : v > max ? max : v; }
		public static int Clamp (int v, int min, int max) { return v < min ? min : v > max ? max : v; }
		public static float Clamp01 (float v) { return Clamp (v, 0, 1); }
	}

	public static class Random {
		static System.Random random = new System.Random ();
		/// <summary>Seeds the generator, so a run can be repeated.</summary>
		public static void InitState (int seed) { random = new System.Random (seed); }
		/// <summary>
		/// NextDouble is always below 1, so max itself is never returned here; Unity's float Range
		/// includes max.
		/// </summary>
		public static float Range (float min, float max) { return min + (float)random.NextDouble () * (max - min); }
		/// <summary>The integer form leaves max out.</summary>
		public static int Range (int min, int max) { return max <= min ? min : random.Next (min, max); }
	}
}
