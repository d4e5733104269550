/*
 * Typed form of the IEnumerator shape: Current returns ComplexF directly, so callers need no cast
 * from object.
 */
namespace Sharp3D.Math.Core
{
	#region IComplexFEnumerator

	public interface IComplexFEnumerator
	{
		#region Public Properties

		ComplexF Current { get; }

		#endregion Public Properties


		#region Public Methods

		bool MoveNext();

		void Reset();

		#endregion Public Methods
	}

	#endregion IComplexFEnumerator
}
