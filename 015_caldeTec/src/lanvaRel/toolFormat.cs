using System;
using System.Globalization;


namespace lanvaRel
{
    /// <summary>
    /// Tool für die Bearbeitung von Texteingaben
    /// </summary>
    public static class toolFormat
    {
        /// <summary>
        /// Überprüft und wandelt eine Texteingabe in einen angemessenen Double-Wert (auch im Falle einer ungültigen Eingabe).
        /// </summary>
        /// <param name="originaltext">Die originale Texteingabe, die überprüft werden soll.</param>
        /// <returns>Der gefundene Double-Wert.</returns>
        public static double ParseValue(string originaltext)
        {
            // Input that cannot be parsed yields 0, which cannot be told apart from a real "0".
            double wert = 0;
            // Points and commas become the decimal separator of the current culture before
            // parsing. Under a culture with a comma decimal separator, "2.5" becomes "2,5" and
            // parses as 2.5. originaltext must not be null.
            string neu = originaltext.Replace('.', ',').Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            double hValue;
            if (Double.TryParse(neu, out hValue))
                wert = hValue;
            else
            {
                int iValue;
                if (Int32.TryParse(neu, out iValue))
                    wert = iValue;
            }

            return wert;
        }

        /// <summary>
        /// Die originale Texteingabe validieren mit anschließender Wertrückgabe.
        /// </summary>
        /// <param name="originaltext">Die originale Texteingabe, die überprüft werden soll.</param>
        /// <param name="retvalue">Der gefundene Double-Wert.</param>
        /// <returns>True, wenn die Validierung erfolgreich war, so ist retvalue der gefundene Wert.</returns>
        public static bool TryParseValue(string originaltext, out double retvalue)
        {
            bool gefunden = false;
            // retvalue is 0 whenever false is returned.
            retvalue = 0;
            string neu = originaltext.Replace('.', ',').Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            double hValue;
            if (Double.TryParse(neu, out hValue))
            {
                retvalue = hValue;
                gefunden = true;
            }
            else
            {
                int iValue;
                if (Int32.TryParse(neu, out iValue))
                {
                    retvalue = iValue;
                    gefunden = true;
                }
            }

            return gefunden;
        }
    }

}
