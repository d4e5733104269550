/*
 * Typed form of the IEnumerator shape: Current returns Vector4F directly, so callers need no cast
 * from object.
 */
namespace Sharp3D.Math.Core
{
	#region IVector4FEnumerator

	public interface IVector4FEnumerator
	{
		#region Public Properties

		Vector4F Current { get; }

		#endregion Public Properties


		#region Public Methods

		bool MoveNext();

		void Reset();

		#endregion Public Methods
	}

	#endregion IVector4FEnumerator
}
