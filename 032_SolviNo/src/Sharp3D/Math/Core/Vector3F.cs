using System;
using System.Globalization;

namespace Sharp3D.Math.Core
{
	#region Vector3F

	/// <summary>
	/// Single-precision 3D vector. The components are fields, so a copy held in a local can be
	/// changed one component at a time.
	/// </summary>
	[Serializable]
	public struct Vector3F
	{
		public float X;
		public float Y;
		public float Z;

		public Vector3F(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public static float DotProduct(Vector3F u, Vector3F v)
		{
			return (u.X * v.X) + (u.Y * v.Y) + (u.Z * v.Z);
		}

		/// <summary>
		/// Reads three comma separated numbers (invariant culture), as ToString writes them; brackets
		/// and a leading "name:" are skipped. Other text throws ParseException.
		/// </summary>
		public static Vector3F Parse(string s)
		{
			string text = s.Trim().Trim('<', '>', '(', ')');
			int colon = text.IndexOf(':');
			if (colon >= 0)
			{
				text = text.Substring(colon + 1);
			}

			string[] parts = text.Split(',');
			float x, y, z;
			if (parts.Length == 3
				&& float.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out x)
				&& float.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out y)
				&& float.TryParse(parts[2].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out z))
			{
				return new Vector3F(x, y, z);
			}

			throw new ParseException("Invalid Vector3F text.");
		}

		public static Vector3F operator +(Vector3F u, Vector3F v)
		{
			return new Vector3F(u.X + v.X, u.Y + v.Y, u.Z + v.Z);
		}

		public static Vector3F operator -(Vector3F u, Vector3F v)
		{
			return new Vector3F(u.X - v.X, u.Y - v.Y, u.Z - v.Z);
		}

		/// <summary>
		/// Adds the scalar to every component.
		/// </summary>
		public static Vector3F operator +(Vector3F u, float s)
		{
			return new Vector3F(u.X + s, u.Y + s, u.Z + s);
		}

		/// <summary>
		/// Subtracts the scalar from every component.
		/// </summary>
		public static Vector3F operator -(Vector3F u, float s)
		{
			return new Vector3F(u.X - s, u.Y - s, u.Z - s);
		}

		public static bool operator ==(Vector3F u, Vector3F v)
		{
			return u.X == v.X && u.Y == v.Y && u.Z == v.Z;
		}

		public static bool operator !=(Vector3F u, Vector3F v)
		{
			return !(u == v);
		}

		public override bool Equals(object obj)
		{
			return obj is Vector3F && this == (Vector3F)obj;
		}

		public override int GetHashCode()
		{
			return X.GetHashCode() ^ Y.GetHashCode() ^ Z.GetHashCode();
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", X, Y, Z);
		}
	}

	#endregion Vector3F
}
