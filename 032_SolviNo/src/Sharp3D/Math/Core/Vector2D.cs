using System;

namespace Sharp3D.Math.Core
{
	#region Vector2D

	/// <summary>
	/// 2D vector (double), the element type of IVector2DEnumerator; nothing reads its components.
	/// </summary>
	[Serializable]
	public struct Vector2D
	{
	}

	#endregion Vector2D
}
