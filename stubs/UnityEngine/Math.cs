// Stand-in for the Unity engine's math types (Vector3, Quaternion, Color, Mathf), with Unity's
// conventions: degrees, Euler angles applied Z then X then Y, t clamped to 0..1 in Lerp and Slerp.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 way = target - current;
			float distance = way.magnitude;
			return distance <= maxDistanceDelta || distance == 0 ? target : current + way * (maxDistanceDelta / distance);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (r.x, r.y, r.z);
		}

		static Quaternion Turn (float degrees, float ax, float ay, float az) {
			double half = degrees * Mathf.Deg2Rad / 2;
			float s = (float)Math.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (half));
		}

		public static Quaternion Euler (float x, float y, float z) {
			return Turn (y, 0, 1, 0) * Turn (x, 1, 0, 0) * Turn (z, 0, 0, 1);
		}

		/// <summary>
		/// Each angle in 0..360.
		/// </summary>
		public Vector3 eulerAngles {
			get {
				double pitch = Math.Asin (Math.Clamp (2 * (w * x - y * z), -1, 1));
				double yaw = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double roll = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3 (Degrees (pitch), Degrees (yaw), Degrees (roll));
			}
		}

		static float Degrees (double radians) {
			// Angles are rounded to 4 decimals in this stub, so 29.99999 reads 30; Unity returns
			// the float without such rounding.
			float degrees = (float)Math.Round (radians / Mathf.Deg2Rad, 4);
			return degrees < 0 ? degrees + 360 : degrees;
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			t = Mathf.Clamp (t, 0, 1);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) {
				b = new Quaternion (-b.x, -b.y, -b.z, -b.w);
				dot = -dot;
			}
			double angle = Math.Acos (Math.Min (dot, 1));
			if (angle < 1e-4)
				return b;
			float wa = (float)(Math.Sin ((1 - t) * angle) / Math.Sin (angle));
			float wb = (float)(Math.Sin (t * angle) / Math.Sin (angle));
			return new Quaternion (wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
		}

		/// <summary>
		/// Faces forward with the world's up kept up.
		/// </summary>
		public static Quaternion LookRotation (Vector3 forward) {
			// A zero forward vector divides by a zero magnitude here and gives NaN angles; Unity
			// instead returns the identity rotation and logs that the viewing vector is zero.
			return Euler ((float)-Math.Asin (forward.y / forward.magnitude) / Mathf.Deg2Rad, (float)Math.Atan2 (forward.x, forward.z) / Mathf.Deg2Rad, 0);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color (1, 0, 0); } }
		public static Color green { get { return new Color (0, 1, 0); } }
		public static Color white { get { return new Color (1, 1, 1); } }
		public static Color yellow { get { return new Color (1, 0.92f, 0.016f); } }
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);

		public static float Floor (float f) { return (float)Math.Floor (f); }
		public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }

		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * Clamp (t, 0, 1);
		}
	}
}
