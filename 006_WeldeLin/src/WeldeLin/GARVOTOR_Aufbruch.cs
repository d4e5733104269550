/*
 * Holds a surface opening as a 3D outline polyline plus a drainage method, and derives its area
 * and its outline length from that polyline. Both figures are recomputed on every read, so they
 * follow any edit made to _Line.
 */
using System;
using System.ComponentModel;
using solvino;

using GeometrieManager;

namespace WeldeLin
{
	public class GARVOTOR_Aufbruch:weldelinObjekt
	{
		// Line Objects are 3D - because of refrence height
		public GeoObjectPolyline3D _Line = new GeoObjectPolyline3D();
		public string _AZ = "";

		entwTypeList verfahren;

		public string threadName = "";

		public GARVOTOR_Aufbruch():base()
		{
		}

		public override string ToString()
		{
			return Nummer + @" : "+verfahren.ToString();
		}

		[BrowsableAttribute(false),
            ReadOnly(true),
            CategoryAttribute("Grunddaten"),
            DisplayName("Entwässerungsverfahren"),
            Description("Entwässerungsverfahren")]
		public entwTypeList Verfahren
		{
			get {return verfahren;}
			set {verfahren = value;}
		}

		[ReadOnlyAttribute(true),
         Description("Gesamtfläche des Aufbruchs"),
         DisplayName("Aufbruchfläche"),
         BrowsableAttribute(false),
         CategoryAttribute("Statistik")]
		public double Aufbruchflaeche
		{
			// The area comes from the 2D projection of the outline, so the reference heights in Z
			// do not change it. The result is rounded to 3 decimals.
			get {return Math.Round(this._Line.Create2DPolyline().CalculateArea(), 3);}
		}

		[ReadOnlyAttribute(true),
         BrowsableAttribute(false),
         CategoryAttribute("Statistik"),
         Description("Länge des Umrisses des Aufbruch"),
         DisplayName("Schnittlänge")]
		public double AufbruchSchnittlange
		{
			get
			{
				double len = 0;
				double disp = 0;
				// Returns 0 when CalculateLength reports failure. The first out value is not used.
				if (this._Line.CalculateLength(out disp, out len))
					return Math.Round(len, 3);
				return 0;
			}
		}
	}
}
