/*
 * Holds one intermediate station along a pipe, with a height and a distance to ground, and orders
 * these stations by their station value so that lists of them can be sorted.
 */
using System;
using System.ComponentModel;

namespace WeldeLin
{
	public class GarvotorProfilStation: IComparable<GarvotorProfilStation>
	{
		double hoehe;
		double dicke;
		double station;
	
		public GarvotorProfilStation()
		{
		}
		
		public GarvotorProfilStation(double newStat, double thicknes)
		{
			dicke = thicknes;
			station = newStat;
			// The height starts at -999 when built from a station and a thickness, while the
			// parameterless constructor leaves it at 0.
			hoehe = -999;
		}
		
		public int CompareTo(GarvotorProfilStation otherStation)
		{
			// Returns -1, 1 or 0 from the station alone. Equal stations report 0, so sorting may
			// leave them in any order, and a null argument throws.
			int res = 0;
			if (station < otherStation.station)
				res = -1;
			else if (station > otherStation.station)
				res = 1;
			return res;
		}
		
		/// <summary>
		/// Copies the height, thickness and station. isMarked is not copied, so it starts false.
		/// </summary>
		public GarvotorProfilStation createCopy()
		{
			GarvotorProfilStation newStation = new GarvotorProfilStation();
			newStation.hoehe  = this.hoehe;
			newStation.dicke = this.dicke;
			newStation.station = this.station;
			return newStation;
		}
		
		[DefaultValueAttribute("Test"),
         ReadOnlyAttribute(false),
         CategoryAttribute("Geometrie"),
         DescriptionAttribute("NN-Höhe")]
		public double Hoehe
		{
			get {return hoehe;}
			set {hoehe = value;}
		}
		[DescriptionAttribute("Abstand zum Gelände [m]"),
         CategoryAttribute("Geometrie"),
         ReadOnlyAttribute(false),
         DefaultValueAttribute("Test")]
		public double Dicke
		{
			get {return dicke;}
			set {dicke = value;}
		}
		
		[CategoryAttribute("Geometrie"),
         DescriptionAttribute("Station der Zwischenhöhe"),
         ReadOnlyAttribute(false),
         DefaultValueAttribute("Test")]
		public double Station
		{
			get {return station;}
			set {station = value;}
		}
		
		public override string ToString()
		{
			return station.ToString();
		}
		
		public bool isMarked;
	}
}
