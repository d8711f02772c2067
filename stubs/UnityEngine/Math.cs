// A plain stand-in for the Unity engine, not the engine: vectors, rotations, colours, rectangles
// and the Transform that places an object.
using System;
using N = System.Numerics;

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

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		/// <summary>
		/// This stub compares each component exactly, whereas Unity's Vector3 == counts vectors
		/// within a tiny distance of each other as equal, so position checks can come out
		/// differently.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

		public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode() { return HashCode.Combine(x, y, z); }
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }

		internal N.Vector3 N { get { return new N.Vector3(x, y, z); } }
		internal static Vector3 From(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public static Vector2 zero { get { return new Vector2(); } }
	}

	public struct Quaternion
	{
		internal const float Deg2Rad = (float)(Math.PI / 180);

		internal N.Quaternion q;

		/// <summary>
		/// Turns z degrees about the z axis, then x about the x axis, then y about the y axis.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			Quaternion r;
			r.q = N.Quaternion.CreateFromYawPitchRoll(y * Deg2Rad, x * Deg2Rad, z * Deg2Rad);
			return r;
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			return Vector3.From(N.Vector3.Transform(point.N, rotation.q));
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}

		/// <summary>
		/// Like Lerp, but in degrees and the shorter way round.
		/// </summary>
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = (b - a) % 360;
			if (delta > 180)
				delta -= 360;
			else if (delta < -180)
				delta += 360;
			return a + delta * Math.Clamp(t, 0f, 1f);
		}
	}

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

		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color magenta { get { return new Color(1, 0, 1, 1); } }
		public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }

		public static Color operator +(Color x, Color y) { return new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a); }

		public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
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

	public class Transform : Component
	{
		/// <summary>
		/// A plain field that is both the world and the local position, since this stub's Transform
		/// has no parent. In Unity, position is a world-space property under a parent hierarchy.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		N.Quaternion m_Rotation = N.Quaternion.Identity;

		/// <summary>
		/// The turns about z, x and y, in degrees from 0 to 360, that Quaternion.Euler makes this rotation from.
		/// </summary>
		public Vector3 eulerAngles
		{
			// This stub has only a getter, whereas Unity's eulerAngles can also be set.
			get
			{
				Vector3 f = TransformDirection(Vector3.forward), u = TransformDirection(Vector3.up), r = TransformDirection(new Vector3(1, 0, 0));
				return new Vector3(Degrees(Math.Asin(Math.Clamp(-f.y, -1, 1))), Degrees(Math.Atan2(f.x, f.z)), Degrees(Math.Atan2(r.y, u.y)));
			}
		}

		static float Degrees(double radians)
		{
			double d = radians * 180 / Math.PI;
			return (float)(d < 0 ? d + 360 : d);
		}

		internal Vector3 TransformDirection(Vector3 v)
		{
			return Vector3.From(N.Vector3.Transform(v.N, m_Rotation));
		}

		internal Vector3 InverseTransformDirection(Vector3 v)
		{
			return Vector3.From(N.Vector3.Transform(v.N, N.Quaternion.Inverse(m_Rotation)));
		}

		/// <summary>
		/// Turns about the object's own axes.
		/// </summary>
		public void Rotate(Vector3 eulers)
		{
			m_Rotation = m_Rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z).q;
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			N.Quaternion turn = N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.N), angle * Quaternion.Deg2Rad);
			position = point + Vector3.From(N.Vector3.Transform((position - point).N, turn));
			m_Rotation = turn * m_Rotation;
		}

		/// <summary>
		/// Points the object's forward axis at the target, its up axis toward the world's up.
		/// </summary>
		public void LookAt(Transform target)
		{
			N.Vector3 z = N.Vector3.Normalize(target.position.N - position.N);
			N.Vector3 x = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, z));
			N.Vector3 y = N.Vector3.Cross(z, x);
			m_Rotation = N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1));
		}

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate(float x, float y, float z)
		{
			position += TransformDirection(new Vector3(x, y, z));
		}
	}
}
