using lorlaZa;
using caldero;
using GeometrieManager;
using torvaRel;
using jaldavex;

namespace lorlaVex
{
	/// <summary>
	/// Adds no data of its own; the version entry still has to be written so the serialized layout
	/// of derived classes stays stable.
	/// </summary>
	public class cadDataCurveBase3D : cadDataCurveBase
	{
		public cadDataCurveBase3D()
		{
		}

		// Important: every serializable class must define the function DefineSerializationData()
		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);

			base.DefineSerializationData(cb);
		}
	}
}
