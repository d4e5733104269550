/*
 * Typed form of the IEnumerator shape: Current returns Vector2D directly, so callers need no cast
 * from object.
 */
namespace Sharp3D.Math.Core
{
	#region IVector2DEnumerator

	public interface IVector2DEnumerator
	{
		#region Public Properties

		Vector2D Current { get; }

		#endregion Public Properties


		#region Public Methods

		bool MoveNext();

		void Reset();

		#endregion Public Methods
	}

	#endregion IVector2DEnumerator
}
