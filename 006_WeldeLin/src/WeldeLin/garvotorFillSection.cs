/*
 * Describes a stretch of fill between a start and an end station together with its fill type.
 * Sections sort by their start station and can be copied.
 */
using System;
using System.ComponentModel;
using GeometrieManager;

namespace WeldeLin
{
	public class garvotorFillSection: IComparable<garvotorFillSection>
	{
		double startStat;
		double endStat;
		fillType typ;
		//Addidional id if no this.Nummer is existing
		public int tempID = 1;
		
		public garvotorFillSection()
		{
		}
		
		public int CompareTo(garvotorFillSection otherStation)
		{
			// Orders by start station only, so sections with the same start compare equal whatever
			// their end or type.
			int res = 0;
			if (startStat < otherStation.startStat)
				res = -1;
			else if (startStat > otherStation.startStat)
				res = 1;
			return res;
		}
			
		[DescriptionAttribute("Start-Station Abschnitt"),
         BrowsableAttribute(true),
         CategoryAttribute("Geometrie")]
		public double StartStat
		{
			get {return startStat;}
			set {startStat = value;}
		}
		
		[DescriptionAttribute("End-Station Abschnitt"),
         BrowsableAttribute(true),
         CategoryAttribute("Geometrie")]
		public double EndStat
		{
			get {return endStat;}
			set {endStat = value;}
		}
		
		[DescriptionAttribute("Länge des Abschnitts"),
         BrowsableAttribute(true),
         CategoryAttribute("Geometrie")]
		public double Length
		{
			// Computed on each read. For example, 12.3456 to 15.0 gives 2.654, and a start after
			// the end gives a negative length.
			get { return Math.Round(endStat-startStat,3);}
		}
		
		[DescriptionAttribute("Verfüllung mit Boden oder Ersatzmaterial"),
         BrowsableAttribute(true),
         CategoryAttribute("Typ")]
		public fillType Typ
		{
			get {return typ;}
			set {typ = value;}
		}
		
		public override string ToString()
		{
			return "Station (" + WeldeLin.F(startStat) + " - " + WeldeLin.F(endStat) + ") : " + typ.ToString();
		}
		
		public void CopyDataTo(garvotorFillSection destination)
		{
			// Copies all four fields, including tempID, so the destination carries the same
			// temporary id as the source.
			destination.startStat = this.startStat;
			destination.endStat = this.endStat;
			destination.typ = this.typ;
			destination.tempID = this.tempID;
		}
		
		public garvotorFillSection CreateCopy()
		{
			garvotorFillSection profile = new garvotorFillSection();
			this.CopyDataTo(profile);
			return profile;
		}

	}
}
