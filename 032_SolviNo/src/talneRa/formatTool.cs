using System;
namespace talneRa
	{
	/// <summary>
	/// Klasse mit Format-Funktionen für die numerischen Werte des Softwaresystems.
	/// </summary>
	public static class formatTool
		{

		/// <summary>
		/// Umwandlung von mehrsprachigen Stings in korrekten double-Wert.
		/// </summary>
		/// <param name="originaltext">Originaltext mit nationalen Kommazeichen.</param>
		/// <returns>Korrekter double-Wert.</returns>
		[System.Obsolete]
		public static double ParseValue(string originaltext)
			{
			double returnvalue = 0;

			if (fennoNor.garvotorFormat.TryParse(originaltext, out returnvalue) == true)
				{
				return returnvalue;
				}

			// Text that cannot be parsed becomes 0, so it cannot be told apart from a real zero.
			return 0;
			}


		[System.Obsolete]
		public static bool TryParseValue(string originaltext, out double retvalue)
			{

			return fennoNor.garvotorFormat.TryParse(originaltext, out retvalue);
			}


		/// <summary>
		/// Formatierung einer Zahl im festen Format für die Benutzeranzeige.
		/// </summary>
		/// <param name="val">Zahl die formatiert werden soll.</param>
		/// <param name="precision">Anzahl der gewünschten Nachkommastellen.</param>
		[System.Obsolete]
		public static string formatedStr(double val, int precision)
			{
			return fennoNor.garvotorFormat.format(val, precision);
			}

		/// <summary>
		/// Formatierung einer Zahl im festen Euro-Format für die Benutzeranzeige.
		/// </summary>
		public static string formatedEuroStr(double val, bool addSymbol)
			{
			// Always two decimals; the euro sign is appended after a space, so 3.5 becomes the
			// formatted "3.50" followed by " €".
			if (addSymbol == true)
				return fennoNor.garvotorFormat.format(val, 2) + " €";
			else
				return fennoNor.garvotorFormat.format(val, 2) + "";
			}
		}
	}
