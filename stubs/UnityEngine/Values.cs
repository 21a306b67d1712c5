// A plain stand-in for Unity's engine (a host, not rebuilt): its value types. As in Unity, == on
// vectors, colours and quaternions is approximate: the squared distance must be under 1e-10.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 up { get { return new Vector2(0, 1); } }

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static bool operator ==(Vector2 a, Vector2 b) { return Vector4.Near(a.x - b.x, a.y - b.y, 0, 0); }
		public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static bool operator ==(Vector3 a, Vector3 b) { return Vector4.Near(a.x - b.x, a.y - b.y, a.z - b.z, 0); }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static bool operator ==(Vector4 a, Vector4 b) { return Near(a.x - b.x, a.y - b.y, a.z - b.z, a.w - b.w); }
		public static bool operator !=(Vector4 a, Vector4 b) { return !(a == b); }

		internal static bool Near(float x, float y, float z, float w)
		{
			return x * x + y * y + z * z + w * w < 1e-10f;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		/// <summary>
		/// Unity compares quaternions by their dot product instead, counting them equal when it
		/// exceeds a value just under 1, which for unit quaternions allows a larger difference than
		/// this squared-distance test.
		/// </summary>
		public static bool operator ==(Quaternion a, Quaternion b) { return Vector4.Near(a.x - b.x, a.y - b.y, a.z - b.z, a.w - b.w); }
		public static bool operator !=(Quaternion a, Quaternion b) { return !(a == b); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static bool operator ==(Color x, Color y) { return Vector4.Near(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a); }
		public static bool operator !=(Color x, Color y) { return !(x == y); }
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
	}
}
