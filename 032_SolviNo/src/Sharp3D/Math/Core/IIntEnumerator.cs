/*
 * Typed form of the IEnumerator shape: Current returns an int directly, with no cast or boxing
 * through object.
 */
namespace Sharp3D.Math.Core
{
	#region IIntEnumerator

	public interface IIntEnumerator
	{
		#region Public Properties

		int Current { get; }

		#endregion Public Properties


		#region Public Methods

		bool MoveNext();

		void Reset();

		#endregion Public Methods
	}

	#endregion IIntEnumerator
}
