using System;

namespace valtenia.VectorGeometry
{
	/// <summary>
	/// Defines the axis-systems of the presented implementation.
	/// </summary>
	[Flags]
	public enum Dimensions
	{
		/// <summary>
		/// Each axis is a separate bit, so axes combine with OR, e.g. X|Z = 5.
		/// </summary>
		X = 1,
		Y = 2,
		Z = 4
	}
}
