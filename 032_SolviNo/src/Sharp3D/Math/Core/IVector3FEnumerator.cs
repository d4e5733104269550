/*
 * Typed form of the IEnumerator shape: Current returns Vector3F directly, so callers need no cast
 * from object.
 */
namespace Sharp3D.Math.Core
{
	#region IVector3FEnumerator

	public interface IVector3FEnumerator
	{
		#region Public Properties

		Vector3F Current { get; }

		#endregion Public Properties


		#region Public Methods

		bool MoveNext();

		void Reset();

		#endregion Public Methods
	}

	#endregion IVector3FEnumerator
}
