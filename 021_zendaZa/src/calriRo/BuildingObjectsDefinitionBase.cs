/*
 * Base for definition objects. It carries a completion flag, serialized ahead of the base data,
 * and a PerformCalculation hook that does nothing unless a subclass overrides it.
 */
using caldero;

namespace calriRo
{
	public class BuildingObjectsDefinitionBase : BuildingObjectsBase
	{
		public bool PerformCalculationComplete;

		public BuildingObjectsDefinitionBase()
		{
		}

		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);

			cb.AddBool(ref PerformCalculationComplete);

			base.DefineSerializationData(cb);
		}

		public virtual void PerformCalculation(BuildingObjectsDefinitionCalculationContext context)
		{
		}
	}
}
