using System;

using Sharp3D.Math.Core;

namespace Sharp3D.Math.Geometry3D
{
	#region OrientedBox

	/// <summary>
	/// Oriented bounding box: a centre, three unit axes that are perpendicular to each other, and
	/// the half-length of the box along each axis.
	/// </summary>
	[Serializable]
	public struct OrientedBox
	{
		public Vector3F Center;
		public Vector3F Axis1;
		public Vector3F Axis2;
		public Vector3F Axis3;
		public float Extent1;
		public float Extent2;
		public float Extent3;
	}

	#endregion OrientedBox
}
