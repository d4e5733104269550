using System;

namespace Sharp3D.Math.Core
{
	#region Matrix3F

	/// <summary>
	/// Single-precision 3x3 matrix given by its three columns.
	/// </summary>
	[Serializable]
	public struct Matrix3F
	{
		private readonly Vector3F _column1;
		private readonly Vector3F _column2;
		private readonly Vector3F _column3;

		public Matrix3F(Vector3F column1, Vector3F column2, Vector3F column3)
		{
			_column1 = column1;
			_column2 = column2;
			_column3 = column3;
		}

		/// <summary>
		/// The triple product of the columns.
		/// </summary>
		public float Determinant()
		{
			return _column1.X * (_column2.Y * _column3.Z - _column3.Y * _column2.Z)
				- _column2.X * (_column1.Y * _column3.Z - _column3.Y * _column1.Z)
				+ _column3.X * (_column1.Y * _column2.Z - _column2.Y * _column1.Z);
		}
	}

	#endregion Matrix3F
}
