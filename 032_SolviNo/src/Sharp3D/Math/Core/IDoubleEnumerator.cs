/*
 * Typed form of the IEnumerator shape: Current returns a double directly, with no cast or boxing
 * through object.
 */
namespace Sharp3D.Math.Core
{
	#region IDoubleEnumerator

	public interface IDoubleEnumerator
	{
		#region Public Properties

		double Current { get; }

		#endregion Public Properties


		#region Public Methods

		bool MoveNext();

		void Reset();

		#endregion Public Methods
	}

	#endregion IDoubleEnumerator
}
