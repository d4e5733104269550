/*
 * A machine variant for vehicles that adds a transport speed and route line and bases its
 * calculation on given hours rather than on quantity and output rate.
 */
namespace zendaZa
{
    using global::torvaRel;
    using global::solvino;

    /// <summary>
    /// Fuhrpark
    /// </summary>
    public class ConstructionVehicle : ConstructionMachine
    {
        private double transportSpeed;
        private CommonDataNamedLine transportWay;

        public ConstructionVehicle()
        {

        }

        public double TransportSpeed { get => transportSpeed; set => transportSpeed = value; }
        public CommonDataNamedLine TransportWay { get => transportWay; set => transportWay = value; }

        /// <summary>
        /// Berechnen der Maschinenkalkulation
        /// </summary>
        /// <param name="totalQuantity"></param>
        /// <param name="hoursCalculated"></param>
        /// <param name="QTO_unit"></param>
        /// <returns></returns>
        override public CalculationResult GetCalculation(double totalQuantity, double hoursCalculated, Einheiten.Einheit QTO_unit)
        {
            CalculationResult calculationResult = new CalculationResult();
            calculationResult.MachineName = MachineName;

            // Uses hoursCalculated as supplied instead of quantity divided by WorkingPerformance,
            // so this path does not update the base machine's ConstructionHoursNetto.
            calculationResult.SetCalculationHours(hoursCalculated);
            calculationResult.CountOfMachines = SameTypeConter;
            calculationResult.Calculate(CostPerHour, FuelConsumtion);
            return calculationResult;
        }
    }
}
