namespace ObreDex
{
	/// <summary>
	/// Vorgaben der Stile
	/// </summary>
	public static class Constants
	{
		// die Schriftart neuer Textstile
		public const string GarvotorDefTextFont = "Arial";

		// die Bezeichnung eines Textstils ohne Bezeichnung
		public const string DefaultStyleBezeichnung = "-";
	}
}
