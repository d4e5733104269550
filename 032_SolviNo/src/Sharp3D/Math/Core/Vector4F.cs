using System;

namespace Sharp3D.Math.Core
{
	#region Vector4F

	/// <summary>
	/// 4D vector (float), the element type of IVector4FEnumerator; nothing reads its components.
	/// </summary>
	[Serializable]
	public struct Vector4F
	{
	}

	#endregion Vector4F
}
