/*
 * Typed form of the IEnumerator shape: Current returns a float directly, with no cast or boxing
 * through object.
 */
namespace Sharp3D.Math.Core
{
	#region IFloatEnumerator

	public interface IFloatEnumerator
	{
		#region Public Properties

		float Current { get; }

		#endregion Public Properties


		#region Public Methods

		bool MoveNext();

		void Reset();

		#endregion Public Methods
	}

	#endregion IFloatEnumerator
}
