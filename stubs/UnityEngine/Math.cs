// Stand-in for the Unity engine, which can't be had here: its vectors, colours and random numbers.
using System.Globalization;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y){ this.x = x; this.y = y; }
		public override string ToString (){ return Mathf.Show (x, y); }
	}
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b){ return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b){ return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float f){ return new Vector3 (a.x * f, a.y * f, a.z * f); }
		public override string ToString (){ return Mathf.Show (x, y, z); }
	}
	/// <summary>
	/// This struct holds no components, so identity here carries no rotation; Unity's identity is
	/// (0, 0, 0, 1).
	/// </summary>
	public struct Quaternion {
		public static Quaternion identity;
	}
	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a = 1f){ this.r = r; this.g = g; this.b = b; this.a = a; }
		/// <summary>
		/// Prints up to two decimals here; Unity's Color prints three fixed ones, as in RGBA(1.000,
		/// 0.000, 0.000, 1.000).
		/// </summary>
		public override string ToString (){ return "RGBA" + Mathf.Show (r, g, b, a); }
	}
	public static class Mathf {
		public static float Clamp (float value, float min, float max){ return value < min ? min : value > max ? max : value; }
		internal static string Show (params float[] values){
			return "(" + string.Join (", ", System.Array.ConvertAll (values, v => v.ToString ("0.##", CultureInfo.InvariantCulture))) + ")";
		}
	}
	public static class Random {
		static readonly System.Random random = new System.Random ();
		// max is exclusive for whole numbers, inclusive for floats.
		public static int Range (int min, int max){ return random.Next (min, max); }
		public static float Range (float min, float max){ return min + (float)random.NextDouble () * (max - min); }
	}
}
