using System;

namespace Sharp3D.Math.Core
{
	#region Vector4D

	/// <summary>
	/// 4D vector (double), the element type of IVector4DEnumerator; nothing reads its components.
	/// </summary>
	[Serializable]
	public struct Vector4D
	{
	}

	#endregion Vector4D
}
