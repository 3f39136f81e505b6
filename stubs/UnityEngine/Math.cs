// Stand-in for the Unity engine: the value types and maths helpers that the game's scripts call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		internal float this[int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }

		public static Vector3 operator -(Vector3 v) { return new Vector3(-v.x, -v.y, -v.z); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
		public static Vector3 operator /(Vector3 v, float f) { return new Vector3(v.x / f, v.y / f, v.z / f); }

		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion
	{
		/// <summary>
		/// Identity here is a default value with no fields, unlike Unity, whose identity quaternion
		/// has a w of 1.
		/// </summary>
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString() { return string.Format("({0}, {1}, {2}, {3})", x, y, width, height); }
	}

	public struct Color
	{
		public float r, g, b;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
		}

		public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
		public static Color cyan { get { return new Color(0, 1, 1); } }
		public static Color white { get { return new Color(1, 1, 1); } }
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		/// <summary>
		/// This never returns max, since NextDouble stays below 1; Unity's float Range can return
		/// max.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (float)generator.NextDouble() * (max - min);
		}
	}
}
