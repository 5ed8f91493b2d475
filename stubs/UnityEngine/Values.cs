// Stand-in for the game engine (UnityEngine), which no machine here has: the value types and maths
// that src/ and the files beside it use.
using System.Globalization;

namespace UnityEngine {

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude {
			get { return (float)System.Math.Sqrt (x * x + y * y + z * z); }
		}

		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion {
		public static Quaternion identity {
			get { return new Quaternion (); }
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red {
			get { return new Color (1, 0, 0, 1); }
		}

		public static Color green {
			get { return new Color (0, 1, 0, 1); }
		}

		public static Color Lerp (Color from, Color to, float t) {
			t = System.Math.Clamp (t, 0f, 1f);
			return new Color (from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public static class Mathf {
		/// <summary>
		/// Goes from 0 up to length and back down as t grows.
		/// </summary>
		public static float PingPong (float t, float length) {
			float phase = t % (2 * length);
			return phase <= length ? phase : 2 * length - phase;
		}
	}

	public static class Random {
		static readonly System.Random source = new System.Random (0);

		/// <summary>
		/// From min up to max, max left out; seeded, so runs repeat.
		/// </summary>
		public static int Range (int min, int max) {
			return source.Next (min, max);
		}
	}
}
