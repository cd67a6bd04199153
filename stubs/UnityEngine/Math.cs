// Stand-in for UnityEngine's math types (Unity can't be had here): the members the game's scripts
// call, computed for real. Rotations go through System.Numerics, whose y-axis turn is the same as Unity's.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2 (0, 0); } }
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public override string ToString () { return FormattableString.Invariant ($"({x:0.##}, {y:0.##}, {z:0.##})"); }
	}

	public struct Quaternion {
		System.Numerics.Quaternion q;

		/// <summary>
		/// Turns z degrees around z, then x around x, then y around y, as Unity does.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z) {
			const float rad = MathF.PI / 180;
			return new Quaternion { q = System.Numerics.Quaternion.CreateFromYawPitchRoll (y * rad, x * rad, z * rad) };
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 point) {
			var v = System.Numerics.Vector3.Transform (new System.Numerics.Vector3 (point.x, point.y, point.z), rotation.q);
			return new Vector3 (v.X, v.Y, v.Z);
		}
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * Math.Clamp (t, 0, 1);
		}

		/// <summary>
		/// Like Lerp, but takes the shorter way round the circle, so 350 to 10 passes through 0.
		/// </summary>
		public static float LerpAngle (float a, float b, float t) {
			float delta = ((b - a) % 360 + 360) % 360;
			if (delta > 180)
				delta -= 360;
			return a + delta * Math.Clamp (t, 0, 1);
		}
	}
}
