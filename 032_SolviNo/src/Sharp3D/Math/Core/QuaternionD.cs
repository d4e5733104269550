using System;

namespace Sharp3D.Math.Core
{
	#region QuaternionD

	/// <summary>
	/// quaternion (double), the element type of IQuaternionDEnumerator; nothing reads its components.
	/// </summary>
	[Serializable]
	public struct QuaternionD
	{
	}

	#endregion QuaternionD
}
