/*
 * Three outcomes numbered 0, 1 and 2 in declaration order; None is the default value.
 */
namespace Sharp3D.Math.Geometry3D
{
	#region IntersectionType

	public enum IntersectionType
	{
		None,

		Partial,

		Contained
	}

	#endregion IntersectionType
}
