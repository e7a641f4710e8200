// Stand-in for Unity's engine: Vector3, Mathf and Random.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float k) { return new Vector3(a.x * k, a.y * k, a.z * k); }
		public static Vector3 operator /(Vector3 a, float k) { return new Vector3(a.x / k, a.y / k, a.z / k); }
		public override string ToString() { return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")"; }

		public static Vector3 MoveTowards(Vector3 od, Vector3 ka, float korak) {
			Vector3 razlika = ka - od;
			float duzina = (float)Math.Sqrt(razlika.x * razlika.x + razlika.y * razlika.y + razlika.z * razlika.z);
			return duzina <= korak || duzina == 0 ? ka : od + razlika / duzina * korak;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp(t, 0, 1); }
	}

	public static class Mathf {
		public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
		public static float Abs(float v) { return Math.Abs(v); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp(t, 0, 1); }
	}

	public static class Random {
		static System.Random izvor = new System.Random();

		/// <summary>
		/// A seed gives System.Random's sequence, not the one Unity gives for that seed.
		/// </summary>
		public static void InitState(int seed) { izvor = new System.Random(seed); }

		// max is excluded; with max below min the result lies above max up to min, as in Unity.
		public static int Range(int min, int max) {
			if (max > min) return min + izvor.Next(max - min);
			if (max < min) return max + 1 + izvor.Next(min - max);
			return min;
		}

		/// <summary>
		/// NextDouble stays below 1, so max is left out but for float rounding, unlike Unity's
		/// float Range, which can return max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)izvor.NextDouble() * (max - min); }
	}
}
