/*
 * Typed form of the IEnumerator shape: Current returns Vector2F directly, so callers need no cast
 * from object.
 */
namespace Sharp3D.Math.Core
{
	#region IVector2FEnumerator

	public interface IVector2FEnumerator
	{
		#region Public Properties

		Vector2F Current { get; }

		#endregion Public Properties


		#region Public Methods

		bool MoveNext();

		void Reset();

		#endregion Public Methods
	}

	#endregion IVector2FEnumerator
}
