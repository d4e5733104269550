using System;

using Sharp3D.Math.Core;

namespace Sharp3D.Math.Geometry3D
{
	#region Sphere

	/// <summary>
	/// Sphere given by its centre and radius.
	/// </summary>
	[Serializable]
	public struct Sphere
	{
		public Vector3F Center;
		public float Radius;
	}

	#endregion Sphere
}
