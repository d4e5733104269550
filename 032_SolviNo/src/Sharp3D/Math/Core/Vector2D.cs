using System;

namespace Sharp3D.Math.Core
{
	#region Vector2D

	/// <summary>
	/// Double-precision 2D vector.
	/// </summary>
	[Serializable]
	public struct Vector2D
	{
		public double X;
		public double Y;

		public Vector2D(double x, double y)
		{
			X = x;
			Y = y;
		}

		public Vector2D(Vector2D vector)
		{
			X = vector.X;
			Y = vector.Y;
		}

		public static double DotProduct(Vector2D u, Vector2D v)
		{
			return (u.X * v.X) + (u.Y * v.Y);
		}

		/// <summary>
		/// Z component of the 3D cross product of u and v; positive when v turns counter-clockwise
		/// from u, zero when they are parallel.
		/// </summary>
		public static double KrossProduct(Vector2D u, Vector2D v)
		{
			return (u.X * v.Y) - (u.Y * v.X);
		}

		public static Vector2D operator +(Vector2D u, Vector2D v)
		{
			return new Vector2D(u.X + v.X, u.Y + v.Y);
		}

		public static Vector2D operator -(Vector2D u, Vector2D v)
		{
			return new Vector2D(u.X - v.X, u.Y - v.Y);
		}
	}

	#endregion Vector2D
}
