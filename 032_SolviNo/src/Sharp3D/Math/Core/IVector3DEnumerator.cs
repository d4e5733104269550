/*
 * Typed form of the IEnumerator shape: Current returns Vector3D directly, so callers need no cast
 * from object.
 */
namespace Sharp3D.Math.Core
{
	#region IVector3DEnumerator

	public interface IVector3DEnumerator
	{
		#region Public Properties

		Vector3D Current { get; }

		#endregion Public Properties


		#region Public Methods

		bool MoveNext();

		void Reset();

		#endregion Public Methods
	}

	#endregion IVector3DEnumerator
}
