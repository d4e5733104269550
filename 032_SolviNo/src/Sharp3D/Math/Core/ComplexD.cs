using System;

namespace Sharp3D.Math.Core
{
	#region ComplexD

	/// <summary>
	/// complex number (double), the element type of IComplexDEnumerator; nothing reads its components.
	/// </summary>
	[Serializable]
	public struct ComplexD
	{
	}

	#endregion ComplexD
}
