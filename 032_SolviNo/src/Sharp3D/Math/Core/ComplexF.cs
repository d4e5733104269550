using System;

namespace Sharp3D.Math.Core
{
	#region ComplexF

	/// <summary>
	/// complex number (float), the element type of IComplexFEnumerator; nothing reads its components.
	/// </summary>
	[Serializable]
	public struct ComplexF
	{
	}

	#endregion ComplexF
}
