/*
 * Wraps a 3D vector so a serialization callback can exchange its three components as doubles under
 * a version number.
 */
namespace solvino.zalroRia
{
	public sealed class SerializableVector : caldero.SerializationInterface
	{
		public valtenia.VectorGeometry.Vector3d Vector
		{
			get;
		}


		public SerializableVector()
		{
			Vector = new valtenia.VectorGeometry.Vector3d();
		}


		public SerializableVector(valtenia.VectorGeometry.Vector3d vector)
		{
			Vector = vector ?? throw new System.ArgumentNullException(nameof(vector));
		}


		public void DefineSerializationData(caldero.SerializationCallback cb)
		{
			const int cCurrentVersion = 1;
			cb.HandleVersion(cCurrentVersion);

			// For version 1, each component takes the value AddDouble returns, in X, Y, Z order,
			// which sets the data layout.
			if (cb.SerializationVersion == 1)
			{
				Vector.X = cb.AddDouble(Vector.X);
				Vector.Y = cb.AddDouble(Vector.Y);
				Vector.Z = cb.AddDouble(Vector.Z);
			}
		}
	}
}
