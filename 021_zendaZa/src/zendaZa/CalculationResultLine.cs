namespace zendaZa
{
    using global::fennoNor;

    /// <summary>
    /// Einzelergebnis für Maschinenberechunung
    /// </summary>
    public class CalculationResultLine
    {
        /// <summary>
        /// Endresultat
        /// </summary>
        private double result;

        /// <summary>
        /// Interpretationstext der Einheit
        /// </summary>
        private string comment = "";

        /// <summary>
        /// aufgebaute Formel zur Berechnung
        /// </summary>
        private string formula = "";

        /// <summary>
        /// Einheit der Berechnung
        /// </summary>
        private string unit = "";

        public CalculationResultLine()
        {
        }

        /// <summary>
        /// Einheit der Berechnung
        /// </summary>
        public string Comment => comment;

        /// <summary>
        /// aufgebaute Formel zur Berechnung
        /// </summary>
        public string Formula => formula;

        /// <summary>
        /// Endresultat
        /// </summary>
        public double Result => result;

        /// <summary>
        /// kalkulation durchfüren
        /// </summary>
        /// <param name="description">Einheitenumschreibung</param>
        /// <param name="hours">Anzahl Stunden</param>
        /// <param name="value">Kosten/Kraftstoff pro Stunde</param>
        /// <param name="countOfMachines">Anzahl</param>
        /// <param name="Unit">Bezeichnung der Einheit</param>
        public void Calculate(string description, double hours, double value, int countOfMachines, string Unit)
        {
            comment = description;
            // The result is read back by parsing this text, so both numbers are formatted to two
            // places first; the values are rounded to that precision before multiplying.
            formula = garvotorFormat.format(hours, 2) + "*" + garvotorFormat.format(value, 2);
            if (countOfMachines > 1)
            {
                // The count is only written into the formula when above one, so a single machine
                // keeps the plain "hours*value" form.
                formula = countOfMachines.ToString() + "*(" + formula + ")";
            }
            unit = Unit;

            // The parse outcome is ignored; if parsing fails, result holds whatever TryEvaluate
            // writes to it.
            Parser.TryEvaluate(formula, out result);
        }

        /// <summary>
        /// druckzeile für den Klartext
        /// </summary>
        /// <returns></returns>
        public string GetSimplePrintline()
        {
            // Builds one line of the form "Kosten = 10.00*80.00 = 1600.00 €" with a trailing
            // newline.
            return comment + " = " + formula + " = " + garvotorFormat.format(result, 2) + " " + unit + "\n";
        }

    }
}
