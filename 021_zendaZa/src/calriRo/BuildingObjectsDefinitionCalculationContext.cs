/*
 * Argument holder for PerformCalculation: a main object, null until assigned, and a
 * complete-calculation flag that defaults to true.
 */
namespace calriRo
{
	public class BuildingObjectsDefinitionCalculationContext
	{
		public BuildingObjectsDefinedObject MainCalculationObject;
		public bool PerformCompleteCalculation = true;

		public BuildingObjectsDefinitionCalculationContext()
		{
		}
	}
}
