using System;

namespace Sharp3D.Math.Core
{
	#region Vector3D

	/// <summary>
	/// 3D vector (double), the element type of IVector3DEnumerator; nothing reads its components.
	/// </summary>
	[Serializable]
	public struct Vector3D
	{
	}

	#endregion Vector3D
}
