using System;

namespace Sharp3D.Math.Core
{
	#region Vector2F

	/// <summary>
	/// 2D vector (float), the element type of IVector2FEnumerator; nothing reads its components.
	/// </summary>
	[Serializable]
	public struct Vector2F
	{
	}

	#endregion Vector2F
}
