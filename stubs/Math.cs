// A stand-in for the Unity engine: the value types and maths helpers the scripts call.
using System;

namespace UnityEngine
{
	/// <summary>
	/// A point or direction in world units.
	/// </summary>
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

		public static Vector3 right { get { return new Vector3(1.0f, 0.0f, 0.0f); } }
		public static Vector3 left { get { return new Vector3(-1.0f, 0.0f, 0.0f); } }
		public static Vector3 forward { get { return new Vector3(0.0f, 0.0f, 1.0f); } }
		public static Vector3 back { get { return new Vector3(0.0f, 0.0f, -1.0f); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 v, float f)
		{
			return new Vector3(v.x * f, v.y * f, v.z * f);
		}
	}

	/// <summary>
	/// A rotation. Euler angles follow the engine's order: z degrees about Z, then x about X, then y
	/// about Y.
	/// </summary>
	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0.0f, 0.0f, 0.0f, 1.0f); } }

		public static Quaternion Euler(float x, float y, float z)
		{
			return AxisTurn(0.0f, 1.0f, 0.0f, y) * AxisTurn(1.0f, 0.0f, 0.0f, x) * AxisTurn(0.0f, 0.0f, 1.0f, z);
		}

		static Quaternion AxisTurn(float fAxisX, float fAxisY, float fAxisZ, float fDegrees)
		{
			double dHalf = fDegrees * Math.PI / 360.0;
			float fSin = (float)Math.Sin(dHalf);
			return new Quaternion(fAxisX * fSin, fAxisY * fSin, fAxisZ * fSin, (float)Math.Cos(dHalf));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			// v + 2w(u x v) + 2u x (u x v), with u the vector part.
			Vector3 vTwice = Cross(q, v) * 2.0f;
			return v + vTwice * q.w + Cross(q, vTwice);
		}

		static Vector3 Cross(Quaternion q, Vector3 v)
		{
			return new Vector3(q.y * v.z - q.z * v.y, q.z * v.x - q.x * v.z, q.x * v.y - q.y * v.x);
		}

		/// <summary>
		/// The Euler triple that gives this rotation, each in [0, 360), x read between -90 and 90.
		/// </summary>
		public Vector3 eulerAngles
		{
			get
			{
				double m02 = 2.0 * (x * z + w * y);
				double m12 = 2.0 * (y * z - w * x);
				double m22 = 1.0 - 2.0 * (x * x + y * y);
				double dX = Math.Asin(Math.Max(-1.0, Math.Min(1.0, -m12)));
				double dY;
				double dZ;
				if (Math.Abs(m12) < 0.99999)
				{
					dY = Math.Atan2(m02, m22);
					dZ = Math.Atan2(2.0 * (x * y + w * z), 1.0 - 2.0 * (x * x + z * z));
				}
				else
				{
					// Looking straight up or down: the turn about Z is folded into the one about Y.
					dY = Math.Atan2(-2.0 * (x * z - w * y), 1.0 - 2.0 * (y * y + z * z));
					dZ = 0.0;
				}
				return new Vector3(Degrees(dX), Degrees(dY), Degrees(dZ));
			}
		}

		static float Degrees(double dRadians)
		{
			float fDegrees = (float)(dRadians * 180.0 / Math.PI);
			if (fDegrees < 0.0f)
				fDegrees += 360.0f;
			return fDegrees >= 360.0f ? 0.0f : fDegrees;
		}

		internal Quaternion normalized
		{
			get
			{
				float fLength = (float)Math.Sqrt(x * x + y * y + z * z + w * w);
				if (fLength == 0.0f)
					return identity;
				return new Quaternion(x / fLength, y / fLength, z / fLength, w / fLength);
			}
		}

		internal static Quaternion Inverse(Quaternion q)
		{
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}
	}

	/// <summary>
	/// A colour with red, green, blue and alpha from 0 to 1.
	/// </summary>
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1.0f, 0.0f, 0.0f, 1.0f); } }
		public static Color green { get { return new Color(0.0f, 1.0f, 0.0f, 1.0f); } }
		public static Color blue { get { return new Color(0.0f, 0.0f, 1.0f, 1.0f); } }
		public static Color white { get { return new Color(1.0f, 1.0f, 1.0f, 1.0f); } }
		public static Color yellow { get { return new Color(1.0f, 1.0f, 0.0f, 1.0f); } }

		public static bool operator ==(Color a, Color b)
		{
			return a.r == b.r && a.g == b.g && a.b == b.b && a.a == b.a;
		}

		public static bool operator !=(Color a, Color b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Color && this == (Color)other;
		}

		public override int GetHashCode()
		{
			return HashCode.Combine(r, g, b, a);
		}
	}

	/// <summary>
	/// A screen rectangle in pixels.
	/// </summary>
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

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		/// <summary>
		/// The shortest turn from current to target, in degrees from -180 to 180.
		/// </summary>
		public static float DeltaAngle(float current, float target)
		{
			float fDelta = (target - current) % 360.0f;
			if (fDelta > 180.0f)
				fDelta -= 360.0f;
			else if (fDelta < -180.0f)
				fDelta += 360.0f;
			return fDelta;
		}

		public static int FloorToInt(float f)
		{
			return (int)Math.Floor(f);
		}
	}

	public static class Random
	{
		static System.Random oRandom = new System.Random();

		/// <summary>
		/// A whole number from min up to, not including, max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return oRandom.Next(min, max);
		}
	}
}
