/*
 * Typed form of the IEnumerator shape: Current returns Vector4D directly, so callers need no cast
 * from object.
 */
namespace Sharp3D.Math.Core
{
	#region IVector4DEnumerator

	public interface IVector4DEnumerator
	{
		#region Public Properties

		Vector4D Current { get; }

		#endregion Public Properties


		#region Public Methods

		bool MoveNext();

		void Reset();

		#endregion Public Methods
	}

	#endregion IVector4DEnumerator
}
