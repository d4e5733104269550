/*
 * Curve building object that wraps one CommonDataNamedLine, set through the constructor or the
 * property. Serialization passes version 1, then the nullable line, then the base data. The field
 * is reassigned from the callback's result, so the call can replace it.
 */
using torvaRel;
using caldero;

namespace calriRo
{
	public class BuildingObjectsCurveNamedLine : BuildingObjectsCurveBase
	{
		private CommonDataNamedLine internalLine;

		public BuildingObjectsCurveNamedLine()
		{
		}

		public BuildingObjectsCurveNamedLine(CommonDataNamedLine line)
		{
			InternalLine = line;
		}

		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);
			internalLine = cb.AddObjectNullable(internalLine);
			base.DefineSerializationData(cb);
		}

		public CommonDataNamedLine InternalLine
		{
			set => internalLine = value;
			get => internalLine;
		}
	}
}
