namespace RalleVia
{
	/// <summary>
	/// Transformer für die Angaben zur Transformation der Punktkoordinaten aus der
	/// Dokumentation in die PDF-Koordinaten
	/// xdmax und drei weitere Variablen geben die Koordinatenbereiche der Informationen vor
	/// aus denen die Zeichnungselemente stammen.
	/// xzmax und drei weitere sind die Werte der Zeichnungsbereiche anhand die Zeichnungselemente in der PDF-Datei
	/// gezeichnet werden sollen.
	/// Der Dokumentationsbereich wird an den Zeichnungsbereich angepasst und darin zentriert.
	/// Zu beachten ist jedenfalls, dass das Seitenverhältnis sich bei dieser Anpassung nicht ändern kann!
	/// </summary>
	public class transformGrafic
	{
		// Maximale und Minimalwerte von x und y im Dokumentationsbereich
		private double xdmax;
		private double xdmin;
		private double ydmax;
		private double ydmin;

		// Maximale und Minimalwerte von x und y im Zeichnungsbereich
		private double xzmax;
		private double xzmin;
		private double yzmax;
		private double yzmin;

		// Skalierungsfaktor und Verschiebungen für die Zentrierung im Zeichnungsbereich
		public double scaleFactor;
		private double xOffset;
		private double yOffset;

		// Hilfsvariable Verhältnis x/y-Seite im Doc-Bereich
		private double sideFactorD;
		// Hilfsvariable Verhalnis x/y-Seite im Zeichnungsbereich
		private double sideFactorZ;


		public transformGrafic()
		{

		}


		/// <summary>
		/// die statische Eigenschaft die das Singleton entweder neu aufbauen lässt oder den Zeiger bereit stellt
		/// </summary>
		private static transformGrafic instance;
		/// <summary>
		/// A lazily created single instance without locking; it should only be used from one
		/// thread. Its values come from the last iniTransform call.
		/// </summary>
		public static transformGrafic _Instance
		{
			get
			{
				if (instance == null)
					instance = new transformGrafic();
				return instance;

			}
		}

		/// <summary>
		/// eine Subroutine, die die notwendigen Berechnungen vornimmt, um später die Koordinaten
		/// zu transformieren
		/// </summary>
		public void iniTransform(double xdmax, double xdmin, double ydmax, double ydmin, double xzmax,
			double xzmin, double yzmax, double yzmin)
		{
			this.xdmax = xdmax;
			this.xdmin = xdmin;
			this.ydmax = ydmax;
			this.ydmin = ydmin;
			this.xzmax = xzmax;
			this.xzmin = xzmin;
			this.yzmax = yzmax;
			this.yzmin = yzmin;

			// Both ranges need a non-zero height; a zero height gives infinity or NaN here, and a
			// zero width later gives a zero or infinite scale.
			sideFactorD = (xdmax - xdmin) / (ydmax - ydmin);
			sideFactorZ = (xzmax - xzmin) / (yzmax - yzmin);
			// der Seitenfaktor im Zeichnungskoordinatensystem ist größer als im Dokumentationskoordinatensystem
			// dann erfolgt die Anpassung über die Y-Seite
			if (sideFactorZ > sideFactorD)
			{
				scaleFactor = (yzmax - yzmin) / (ydmax - ydmin);
				// Example: target 200x100, source 10x10: scale = 100/10 = 10, and xOffset = (200 -
				// 10*10)/2 = 50.
				xOffset = (xzmax - xzmin - (xdmax - xdmin) * scaleFactor) / 2;
				yOffset = 0;
			}
			// der Seitenfaktor im Dokumentationskoordinatensystem ist größer als im Zeichnungskoordinatensystem
			// dann erfolgt die Anpassung über die X-Seite
			else
			{
				xOffset = 0;
				scaleFactor = (xzmax - xzmin) / (xdmax - xdmin);
				yOffset = (yzmax - yzmin - (ydmax - ydmin) * scaleFactor) / 2;
			}
		}

		/// <summary>
		/// diese Subroutine transformiert die Doc-Punktkoordinaten (xd, yd) in die
		/// Zeichnungspunktkoordinaten (xz, yz)
		/// </summary>
		public void GetTransformedCoord(double xd, double yd, out double xz, out double yz)
		{
			xz = (xd - xdmin) * scaleFactor + xzmin + xOffset;
			// The y axis is flipped: ydmax maps to the top edge yzmin, for drawing areas where y
			// grows downwards.
			yz = (ydmax - yd) * scaleFactor + yzmin + yOffset;
		}

		/// <summary>
		/// diese Subroutine transformiert einzelne Koordinatendifferenz in die
		/// Zeichnungsdifferenzkoordinaten
		/// </summary>
		public void GetTransformedCoordDiff(double x1, double y1, double x2, double y2, out double dx, out double dy)
		{
			dx = (x2 - x1) * scaleFactor;
			// Negated for the same y flip as in GetTransformedCoord; offsets are left out because
			// only differences are mapped.
			dy = (y2 - y1) * scaleFactor * -1;
		}

		/// <summary>
		/// diese Routine transformiert die Längen in der Dokumentation in die Längen der
		/// Zeichnungsobjekte
		/// </summary>
		public void getTransformedLength(double ld, out double lz)
		{
			lz = ld * scaleFactor;
		}
	}
}
