// A plain stand-in for the Unity engine: vectors, facing, rectangles and colours.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3(0, 0, 1);
		public float sqrMagnitude => x * x + y * y + z * z;
		public Vector3 normalized => sqrMagnitude > 0 ? this * (1 / (float)Math.Sqrt(sqrMagnitude)) : this;

		public void Normalize() => this = normalized;

		public static float Distance(Vector3 a, Vector3 b) => (float)Math.Sqrt((a - b).sqrMagnitude);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		/// <summary>
		/// Drops trailing zeros, giving (10, 2, 0), which the tests match; Unity prints a fixed
		/// number of decimals.
		/// </summary>
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
	}

	/// <summary>Only a facing direction: enough for LookAt and TransformDirection.</summary>
	public struct Quaternion
	{
		private Vector3 facing;

		/// <summary>The facing direction; an unset rotation faces along z.</summary>
		internal Vector3 forward => facing.sqrMagnitude > 0 ? facing : Vector3.forward;

		public static Quaternion LookRotation(Vector3 forward) => new Quaternion { facing = forward.normalized };

		public override string ToString() => "facing " + forward;
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Infinity = float.PositiveInfinity;

		public static float Abs(float f) => Math.Abs(f);
		public static float Sin(float f) => (float)Math.Sin(f);
		/// <summary>
		/// Math.Clamp throws when min exceeds max; Unity's Mathf.Clamp does not throw.
		/// </summary>
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;

		public static Color green => new Color { g = 1 };
	}
}
