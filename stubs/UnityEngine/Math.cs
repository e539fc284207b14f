// Stand-in for the Unity engine's value types and math (Vector2, Vector3, Quaternion, Color,
// Rect, Bounds, Mathf, Random, Time). A Quaternion here keeps only its Euler angles.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// Has no == operator, so vectors can't be compared with ==, unlike Unity's Vector3, which
	/// compares approximately.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString ()
		{
			return string.Format ("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler (Vector3 euler)
		{
			return new Quaternion { eulerAngles = euler };
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public Vector3 min { get { return center - size * 0.5f; } }
		public Vector3 max { get { return center + size * 0.5f; } }

		// Edges count as inside.
		public bool Contains (Vector3 point)
		{
			return Intersects (new Bounds (point, Vector3.zero));
		}

		public bool Intersects (Bounds other)
		{
			return min.x <= other.max.x && other.min.x <= max.x
				&& min.y <= other.max.y && other.min.y <= max.y
				&& min.z <= other.max.z && other.min.z <= max.z;
		}
	}

	public static class Mathf
	{
		public static float Clamp01 (float value)
		{
			return Math.Clamp (value, 0f, 1f);
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random ();

		// The upper bound is left out.
		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}
}
