// Stand-in for the Unity engine's Vector3 and Quaternion: real vector and rotation math, with only
// the members that the game's scripts, BikeCamera and the start use.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public static readonly Vector3 up = new Vector3 (0, 1, 0);
		public static readonly Vector3 forward = new Vector3 (0, 0, 1);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float) Math.Sqrt (x * x + y * y + z * z); } }
		/// <summary>
		/// A zero vector gives NaN components here, unlike Unity, whose normalized returns the zero
		/// vector for a vector too short to normalize.
		/// </summary>
		public Vector3 normalized { get { return this * (1 / magnitude); } }

		public static Vector3 Cross (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static readonly Quaternion identity = new Quaternion (0, 0, 0, 1);

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			var half = angle * Math.PI / 360;
			var a = axis.normalized * (float) Math.Sin (half);
			return new Quaternion (a.x, a.y, a.z, (float) Math.Cos (half));
		}

		/// <summary>
		/// Turns about z, then x, then y, as Unity does.
		/// </summary>
		public static Quaternion Euler (Vector3 euler)
		{
			return AngleAxis (euler.y, Vector3.up) * AngleAxis (euler.x, new Vector3 (1, 0, 0)) * AngleAxis (euler.z, Vector3.forward);
		}

		/// <summary>
		/// The rotation whose forward is the given direction and whose up is as near the given up as
		/// that allows.
		/// </summary>
		public static Quaternion LookRotation (Vector3 forward, Vector3 upwards)
		{
			// A zero forward gives NaN here, unlike Unity, which logs that the viewing vector is
			// zero and returns the identity.
			var f = forward.normalized;
			var r = Vector3.Cross (upwards, f).normalized;
			var u = Vector3.Cross (f, r);
			float trace = r.x + u.y + f.z, s;
			if (trace > 0) {
				s = (float) Math.Sqrt (trace + 1) * 2;
				return new Quaternion ((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z) {
				s = (float) Math.Sqrt (1 + r.x - u.y - f.z) * 2;
				return new Quaternion (s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z) {
				s = (float) Math.Sqrt (1 + u.y - r.x - f.z) * 2;
				return new Quaternion ((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			s = (float) Math.Sqrt (1 + f.z - r.x - u.y) * 2;
			return new Quaternion ((f.x + r.z) / s, (f.y + u.z) / s, s / 4, (r.y - u.x) / s);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			var axis = new Vector3 (q.x, q.y, q.z);
			var t = Vector3.Cross (axis, v) * 2;
			return v + t * q.w + Vector3.Cross (axis, t);
		}
	}
}
