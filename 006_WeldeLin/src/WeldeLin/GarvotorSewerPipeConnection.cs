using System;
using fennoNor;
using solvino;

namespace WeldeLin
{
	/// <summary>
	/// Class for Sewerpipes in the IsySTK-Computation
	/// </summary>
	public class GarvotorSewerPipeConnection : GeometrieManager.GeoPoint3D, IComparable<GarvotorSewerPipeConnection>
	{
		/// <summary>
		/// Is the object a part of the drawn KnotenPunkt-Shape
		/// </summary>
		public bool IsInBase {get;} = true;
		
		/// <summary>
		/// Start koordinates cross section pipe
		/// </summary>
		public GeometrieManager.GeoPoint pa1 = new GeometrieManager.GeoPoint();
		/// <summary>
		/// End koordinates cross section pipe
		/// </summary>
		public GeometrieManager.GeoPoint pe1 = new GeometrieManager.GeoPoint();
		/// <summary>
		/// Start koordinate center line
		/// </summary>
		public GeometrieManager.GeoPoint pa2 = new GeometrieManager.GeoPoint();
		/// <summary>
		/// End koordinate center line
		/// </summary>
		public GeometrieManager.GeoPoint pe2 = new GeometrieManager.GeoPoint();
		
		/// <summary>
		/// Constructor for GarvotorSewerPipeConnection with GarvotorHaltung Objects
		/// </summary>
		/// <param name="currentSewerPipe">Current GarvotorHaltung pipe</param>
		/// <param name="relativAngle">Rotation angle between this and previous pipe</param>
		/// <param name="absoluteAngle"></param>
		/// <param name="isEndofPipe">Is the pipe a pure end piece</param>
		/// <param name="isOutlet"></param>
		public GarvotorSewerPipeConnection(GarvotorHaltung currentSewerPipe, double relativAngle, double absoluteAngle, bool isEndofPipe, bool isOutlet, bool isInbase)
		{
			SewerPipe = currentSewerPipe;
			ProfileWidth = currentSewerPipe.Breite;
			RelativAngle = relativAngle;
			AbsoluteAngle = absoluteAngle;
			IsEndOfPipe = isEndofPipe;
			IsOutlet = isOutlet;
			IsInBase = isInbase;
			// The ISYBAU 2013 material name is padded to at least five characters so it fits a
			// fixed-width field.
			Material = WeldeLin.Get().getMatBezISYBAU(currentSewerPipe.Material, IsybauVersions.ISYBAU_2013).PadRight(5);
			Nummer = currentSewerPipe.ToString();
			Slope = currentSewerPipe.HaltungsGefaellePromille;
		}
		
		/// <summary>
		/// Constructor for GarvotorSewerPipeConnection with GarvotorHausanschluss Objects
		/// </summary>
		/// <param name="currentSewerPipe">Current GarvotorHausanchluss pipe</param>
		/// <param name="relativAngle">Rotation angle between this and previous pipe</param>
		/// <param name="absoluteAngle"></param>
		/// <param name="isEndofPipe">Is the pipe a pure end piece</param>
		/// <param name="isOutlet"></param>
		public GarvotorSewerPipeConnection(GarvotorHausanschluss currentSewerPipe, double relativAngle, double absoluteAngle, bool isEndofPipe, bool isOutlet, bool isInbase)
		{
			SewerPipe = currentSewerPipe;
			// House connections use Durchmesser as the profile width, and sewer pipes use Breite.
			ProfileWidth = currentSewerPipe.Durchmesser;
			RelativAngle = relativAngle;
			AbsoluteAngle = absoluteAngle;
			IsEndOfPipe = isEndofPipe;
			IsOutlet = isOutlet;
			IsInBase = isInbase;
			Material = WeldeLin.Get().getMatBezISYBAU(currentSewerPipe.Material, IsybauVersions.ISYBAU_2013).PadRight(5);
			Nummer = currentSewerPipe.ToString();
			Slope = currentSewerPipe.startGefaellePromille;
		}
		
		/// <summary>
		/// Profile width of the pipe. Note that HausenschlussPipes have a different Diameter-method, because no Durchmesser()-method is declared.
		/// </summary>
		public double ProfileWidth
		{
			get ;private set;
		}
		/// <summary>
		/// Angle relatively between two connections of the knot
		/// </summary>
		public double RelativAngle
		{
			get;private set;
		}
		/// <summary>
		/// Angle absolitely from zero / 
		/// </summary>
		public double AbsoluteAngle
		{
			get;set;
		}
		/// <summary>
		/// Slope of the pipe - positiv for end of pipe or positive for inlet of the pipe
		/// </summary>
		public double Slope
		{
			get;private set;
		}
		/// <summary>
		/// Currently not used
		/// </summary>
		public double AxisOffset
		{
			get;private set;
		}
		/// <summary>
		/// Number of the pipe in the IsySTK-Output
		/// </summary>
		public string Nummer
		{
			get;private set;
		}
		/// <summary>
		/// Material of the sewer pipe
		/// </summary>
		public string Material
		{
			get;private set;
		}
		/// <summary>
		/// Bool, if the pipe is a pure end pipe
		/// </summary>
		public bool IsEndOfPipe
		{
			get;private set;
		}
		/// <summary>
		/// Bool, is the pipe an outlet
		/// </summary>
		public bool IsOutlet
		{
			get;private set;
		}
		/// <summary>
		/// Temporary counter-method
		/// </summary>
		public int counter {get;set;}
		/// <summary>
		/// Current weldeLinObjekt
		/// </summary>
		public weldelinObjekt SewerPipe
		{
			get;private set;
		}
		/// <summary>
		/// Compare method for comparing the GarvotorSewerPipeConnections
		/// It compares bade on the RelativeAngle
		/// </summary>
		/// <param name="andererStummel">The other GarvotorSewerPipeConnection</param>
		/// <returns>Integer 0,1,-1</returns>
		public int CompareTo(GarvotorSewerPipeConnection andererStummel)
		{
			int res = 0;
			if (RelativAngle < andererStummel.RelativAngle)
				res = -1;
			else if (RelativAngle > andererStummel.RelativAngle)
				res = 1;
			return res;
		}
	}
}
