using System;

using Sharp3D.Math.Core;

namespace Sharp3D.Math.Geometry3D
{
	#region Plane

	/// <summary>
	/// Plane of the points p with Normal · p + Constant = 0.
	/// </summary>
	[Serializable]
	public struct Plane
	{
		public Vector3F Normal;
		public float Constant;
	}

	#endregion Plane
}
