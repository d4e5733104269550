/*
 * Base class for curve building objects; it serializes a version 1 marker and then the base class
 * data.
 */
using caldero;

namespace calriRo
{
	public class BuildingObjectsCurveBase : BuildingObjectsBase
	{
		public BuildingObjectsCurveBase()
		{
		}

		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			base.DefineSerializationData(cb);
		}
	}
}
