/*
 * Typed form of the IEnumerator shape: Current returns ComplexD directly, so callers need no cast
 * from object.
 */
namespace Sharp3D.Math.Core
{
	#region IComplexDEnumerator

	public interface IComplexDEnumerator
	{
		#region Public Properties

		ComplexD Current { get; }

		#endregion Public Properties


		#region Public Methods

		bool MoveNext();

		void Reset();

		#endregion Public Methods
	}

	#endregion IComplexDEnumerator
}
