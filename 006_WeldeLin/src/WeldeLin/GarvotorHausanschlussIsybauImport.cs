namespace WeldeLin
{
	/// <summary>
	/// Klasse für Hausanschlüsse
	/// </summary>
	public class GarvotorHausanschlussIsybauImport
	{	
		/// <summary>
		/// Nummer des Leitungsbestandteils
		/// </summary>
		public string Nummer = "";
		/// <summary>
		/// Haltung zu dem der Hausanschluss anschließt.
		/// </summary>
		public GarvotorHaltung Haltung;
		/// <summary>Station des Hausanschlusses</summary>
		public double Station;
		/// <summary>Orientierung des Hausanschlusses</summary>
		public double orientation = -99;
		/// <summary>Durchmesser des Hausanschlusses</summary>
		public double Durchmesser;
		/// <summary>Material des Hausanschlusses</summary>
		public string material = "";
		/// <summary> Länge des Hausanschlusses gemessen nach ISYBAU</summary>
		public double lengthMeasured;
		///<summary> Verlauf im oder entgegen der Fließrichtung</summary>
		public bool IsInGARVOTORDirection = true;
		public int BezugspunktLage = 1;
		///<summary>Einlauf auf der Rechten Seite des Hausanschlusses</summary>
		public bool IsRight = true;
		public GarvotorHausanschlussIsybauImport(GarvotorHaltung pipe)
		{
			Haltung = pipe;
		}
	}
}
