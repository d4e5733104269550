/*
 * Wraps a point so a serialization callback can exchange its X, Y and Z coordinates as doubles,
 * tagged with a version number.
 */
namespace solvino.zalroRia
{
	public sealed class SerializablePoint : caldero.SerializationInterface
	{
		public valtenia.VectorGeometry.Point Point
		{
			get;
		}


		public SerializablePoint()
		{
			Point = new valtenia.VectorGeometry.Point();
		}


		public SerializablePoint(valtenia.VectorGeometry.Point point)
		{
			Point = point ?? throw new System.ArgumentNullException(nameof(point));
		}


		public void DefineSerializationData(caldero.SerializationCallback cb)
		{
			const int cCurrentVersion = 1;
			cb.HandleVersion(cCurrentVersion);
			// Only the version 1 layout is read or written; any other version leaves the point
			// unchanged.
			if (cb.SerializationVersion == 1)
			{

				Point.X = cb.AddDouble(Point.X);
				Point.Y = cb.AddDouble(Point.Y);
				Point.Z = cb.AddDouble(Point.Z);
			}
		}
	}
}
