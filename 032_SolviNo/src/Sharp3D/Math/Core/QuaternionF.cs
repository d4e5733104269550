using System;

namespace Sharp3D.Math.Core
{
	#region QuaternionF

	/// <summary>
	/// quaternion (float), the element type of IQuaternionFEnumerator; nothing reads its components.
	/// </summary>
	[Serializable]
	public struct QuaternionF
	{
	}

	#endregion QuaternionF
}
