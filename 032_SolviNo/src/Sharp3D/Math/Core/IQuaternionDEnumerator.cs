/*
 * Typed form of the IEnumerator shape: Current returns a QuaternionD directly, so callers need no
 * cast from object.
 */
namespace Sharp3D.Math.Core
{
	#region IQuaternionDEnumerator

	public interface IQuaternionDEnumerator
	{
		#region Public Properties

		QuaternionD Current { get; }

		#endregion Public Properties


		#region Public Methods

		bool MoveNext();

		void Reset();

		#endregion Public Methods
	}

	#endregion IQuaternionDEnumerator
}
