/*
 * Typed form of the IEnumerator shape: Current returns a QuaternionF directly, so callers need no
 * cast from object.
 */
namespace Sharp3D.Math.Core
{
	#region IQuaternionFEnumerator

	public interface IQuaternionFEnumerator
	{
		#region Public Properties

		QuaternionF Current { get; }

		#endregion Public Properties


		#region Public Methods

		bool MoveNext();

		void Reset();

		#endregion Public Methods
	}

	#endregion IQuaternionFEnumerator
}
