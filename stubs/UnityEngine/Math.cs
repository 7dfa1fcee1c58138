// Stand-in for the Unity engine (not Unity itself): vectors, rotations, random numbers, frame time
// and the log. Rotations are worked out with System.Numerics.
using N = System.Numerics;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public override string ToString() { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return ((N.Vector3)this).Length(); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static implicit operator N.Vector3(Vector3 v) { return new N.Vector3(v.x, v.y, v.z); }
		public static implicit operator Vector3(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
		static N.Quaternion Q(Quaternion q) { return new N.Quaternion(q.x, q.y, q.z, q.w); }
		static Quaternion U(N.Quaternion q) { return new Quaternion(q.X, q.Y, q.Z, q.W); }

		public static Quaternion operator *(Quaternion a, Quaternion b) { return U(Q(a) * Q(b)); }
		public static Vector3 operator *(Quaternion q, Vector3 v) { return N.Vector3.Transform(v, Q(q)); }
		public static Quaternion Inverse(Quaternion q) { return U(N.Quaternion.Inverse(Q(q))); }
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) { return U(N.Quaternion.Slerp(Q(a), Q(b), System.Math.Clamp(t, 0, 1))); }

		/// <summary>The rotation that turns the z axis to forward, keeping the y axis up.</summary>
		public static Quaternion LookRotation(Vector3 forward) {
			var f = N.Vector3.Normalize(forward);
			var r = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, f));
			var u = N.Vector3.Cross(f, r);
			return U(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		/// <summary>
		/// Results fall in [min, max), so max itself is never returned here, while Unity's float
		/// Range can return max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Time {
		/// <summary>
		/// A plain settable field here, written by Engine.Frame each frame; in Unity, deltaTime is
		/// a read-only property.
		/// </summary>
		public static float deltaTime;
	}

	public static class Debug {
		/// <summary>
		/// Writes to standard error; Unity writes to its own log and console.
		/// </summary>
		public static void Log(object message) { System.Console.Error.WriteLine(message); }
	}
}
