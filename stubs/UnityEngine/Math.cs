// Engine stand-in (not the engine): vectors, rotations, time, randomness and layer masks.
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		public static Vector3 Scale(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		internal static Vector3 Repeat(Vector3 v, float length)
		{
			return new Vector3(Mathf.Repeat(v.x, length), Mathf.Repeat(v.y, length), Mathf.Repeat(v.z, length));
		}

		// Turns v by angle degrees about axis (Rodrigues' formula), clockwise as seen along the axis.
		internal static Vector3 Rotate(Vector3 v, Vector3 axis, float angle)
		{
			float r = angle * (float)System.Math.PI / 180f, cos = (float)System.Math.Cos(r), sin = (float)System.Math.Sin(r);
			float l = (float)System.Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			var k = axis * (1f / l);
			var cross = new Vector3(k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
			float dot = k.x * v.x + k.y * v.y + k.z * v.z;
			return v * cos + cross * sin + k * (dot * (1 - cos));
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00})", x, y);
		}
	}

	/// <summary>
	/// Unity's Quaternion holds x, y, z and w components, while this stub keeps only the Euler
	/// angles, each wrapped into 0 to 360 by Euler.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = Vector3.Repeat(new Vector3(x, y, z), 360f) };
		}
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return System.Math.Abs(f);
		}

		public static float Repeat(float t, float length)
		{
			return t - (float)System.Math.Floor(t / length) * length;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		// The upper bound is excluded.
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class Time
	{
		/// <summary>
		/// A fixed 0.02 s for every frame, where Unity gives the duration of the frame that
		/// actually passed.
		/// </summary>
		public static float deltaTime { get { return Engine.deltaTime; } }
		public static float time { get { return Engine.time; } }
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }

		public override string ToString()
		{
			return value.ToString();
		}
	}
}
