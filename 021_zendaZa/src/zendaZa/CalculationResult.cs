/*
 * Holds the outcome of one machine calculation. The caller sets the name, the hours through
 * SetCalculationHours and the machine count, then calls Calculate. Calculate fills three
 * CalculationResultLine objects for cost, fuel and CO2 from the same hours and count, and the
 * properties expose those results for display under their DisplayName labels.
 */
namespace zendaZa
{
    using System;
    using global::fennoNor;
    using System.ComponentModel;

    /// <summary>
    /// Endresultat einer Berechnung für Maschinen
    /// </summary>
    public class CalculationResult
    {
        private double constructionHoursBrutto;
        private double constructionHoursNetto;
        private string machineName = "";
        /// <summary>
        /// Defaults to one; a count of one or less leaves the line formulas without a multiplier
        /// prefix.
        /// </summary>
        private int countOfMachines = 1;

        /// <summary>
        /// Ergenis: Kosten
        /// </summary>
        CalculationResultLine costResult = new CalculationResultLine();

        /// <summary>
        /// Ergenis: Kraftstoff
        /// </summary>
        CalculationResultLine fuelResult = new CalculationResultLine();

        /// <summary>
        /// Ergenis: CO2
        /// </summary>
        CalculationResultLine cO2Aequi = new CalculationResultLine();

        public CalculationResult()
        {
        }

        [DisplayName("Maschine")]
        [Description("Maschine")]
        public string MachineName { get => machineName; set => machineName = value; }

        [DisplayName("Anzahl")]
        public int CountOfMachines { get => countOfMachines; set => countOfMachines = value; }

        /// <summary>
        /// Shows the net hours rounded to two decimals, so 12.3456 becomes 12.35; the formulas use
        /// the unrounded value.
        /// </summary>
        [DisplayName("Betriebsstunden")]
        public double ConstructionHoursDisplay => Math.Round(constructionHoursNetto, 2);

        [DisplayName("Rechenformel")]
        public string CostResultFormula => costResult.Formula;

        [DisplayName("Gesamtkosten")]
        public double CostResultValue => costResult.Result;

        [DisplayName("CO2-Bilanz")]
        public double Co2Resul => cO2Aequi.Result;

        /// <summary>
        /// verwendete Betriebsstunden für die Berechnung
        /// </summary>
        /// <param name="calcVal">Anzahl der Stunden</param>
        public void SetCalculationHours(double calcVal)
        {
            // Must be called before Calculate, which reads these hours; without it every result
            // line is computed from zero hours.
            constructionHoursNetto = calcVal;
        }

        /// <summary>
        /// Berechnung durchführen
        /// </summary>
        /// <param name="cost">Kosten in  €/h</param>
        /// <param name="fuel">Kraftstoff in l/h</param>
        public void Calculate(double cost, double fuel)
        {
            constructionHoursBrutto = (constructionHoursNetto * 3);
            // The cost line is hours times rate, times the machine count; 10 h at 50 €/h with 2
            // machines evaluates to 1000.
            costResult.Calculate("Kosten", constructionHoursNetto, cost, countOfMachines, "€");
            fuelResult.Calculate("Kraftstoff", constructionHoursNetto, fuel, countOfMachines, "Liter");
            // The CO2 line reuses the fuel rate multiplied by 2.64, so 10 h at 5 l/h gives 10 ×
            // 13.2 = 132.
            cO2Aequi.Calculate("CO2", constructionHoursNetto, fuel * 2.64, countOfMachines, "Kg");
        }

    }
}
