using System;
using System.Collections.Generic;
using GeometrieManager;

namespace WeldeLin
{
	/// <summary>
	/// Der Klasse ist ein Singleton
	/// </summary>
	public sealed class quantityTools
	{
		/// <summary>
		/// Lazy singleton without locking; first access from two threads at once may create two
		/// instances.
		/// </summary>
		static quantityTools _instance;

		#region Constructor
		private quantityTools() { }
		public static quantityTools _Instance
		{
			get 
			{ 
				if (_instance == null) 
					_instance = new quantityTools();

				return _instance; 
			}
		}
		#endregion

		
		#region ForLine

		/// <summary>
		/// Circular segment area ½·r²·(φ − sin φ). Example: outer diameter 1.0 and a 90° support
		/// give 0.125·(1.5708 − 1) ≈ 0.0714.
		/// </summary>
		double getRecessOfPipeSupportArea(double outerDiameter)
		{
			double phi = 0.0;
			if(WeldeLin.Get().isSupportAngle90)
				phi = Math.PI / 2.0;
			else
				phi = 2.0*Math.PI / 3.0;

			double area = 0.5 * (outerDiameter / 2.0) * (outerDiameter / 2.0) * (phi - Math.Sin(phi));

			return area;
		}

		/// <summary>
		/// Berechnet die Fläche der Rohraussparung abhängig von der Querschnittsfläche des Leerrohrs. Falls Querschnitt nicht bekannt wird der Außendurchmesser verwendet
		/// </summary>
		/// <param name="outerDiameter">Außendurchmesser des Leerrohrs</param>
		/// <param name="pipeID">Typennummer des Leerrohrs</param>
		/// <returns>Fläche der Rohraussparung</returns>
		public double GetAreaOfPipeRecess(double outerDiameter, double diameter, int pipeID,  ProfilePipeTypes profilTyp, out double supportRecessArea)
		{
			supportRecessArea = 0.0;

			double outerArea				= Math.PI * (outerDiameter / 2.0) * (outerDiameter / 2.0);
			double supportRecessArea1		= getRecessOfPipeSupportArea(outerDiameter);
			double pipeInnerArea			= clsPipeTools.getPipeAreaFromTable(pipeID);

			// Profiled pipes return the table area with no support deduction, and
			// supportRecessArea stays zero.
			if(profilTyp != ProfilePipeTypes.Undefined)
			{
				supportRecessArea = 0.0;

				if(!ConsiderRecessOfPipeByRules(pipeInnerArea, diameter))
					return 0.0;

				return pipeInnerArea;
			}
			else if (pipeInnerArea > 0.0)
			{
				// The support deduction is scaled to the table area by the ratio of table area to
				// the full circle of the outer diameter.
				supportRecessArea = pipeInnerArea * supportRecessArea1 / outerArea;

				if(!ConsiderRecessOfPipeByRules(pipeInnerArea, diameter))
					return 0.0;

				// Example: table area 0.5, outer area 0.785 and support segment 0.0714 give
				// 0.5·(0.714/0.785) ≈ 0.455.
				return pipeInnerArea * ((outerArea - supportRecessArea1) / outerArea);
			}
			else
            {
				// Without a table area the outer circle is used; the support segment is deducted
				// only when ConsiderRecessConnector is set.
				supportRecessArea = supportRecessArea1;

				if(!ConsiderRecessOfPipeByRules(outerArea, diameter))
					return 0.0;
				else
					if (WeldeLin.Get().ConsiderRecessConnector)
						return outerArea - supportRecessArea;
					else
						return outerArea;
			}
		}


		/// <summary>
		/// Returns whether the recess is deducted under the selected mode; none never deducts,
		/// area01_100 deducts from 0.1 upward, fromDN deducts from the configured DN upward, and
		/// any other mode always deducts.
		/// </summary>
		public static bool ConsiderRecessOfPipeByRules(double pipeArea, double DN)
		{
			//return true wenn abrechnen wegen VOB

			if (WeldeLin.Get().optVOBmode == vobModus.none)
				return false;

			if (WeldeLin.Get().optVOBmode == vobModus.area01_100)
			{
				if(pipeArea < 0.1)
					return false;
				else
					return true;
			}

			if (WeldeLin.Get().optVOBmode == vobModus.fromDN)
			{
				if (DN < WeldeLin.Get().optFromDN)
					return false;
				else
					return true;
			}
			return true;
		}

        public double getEmbeddingDepthSecond(double outerDiameter, double innerAngleGrad, out double startAngleRAD)
        {
            startAngleRAD = innerAngleGrad / 2.0 * Math.PI / 180.0;
            // Sagitta of the support angle: r·(1 − cos(half angle)). Example: diameter 1.0 and
            // 120° give 0.5·(1 − 0.5) = 0.25.
            return outerDiameter / 2.0 - outerDiameter / 2.0 * Math.Cos(startAngleRAD);
        }

		public double GetEmbeddingDepth(double outerDiameter, out double startAngle)
		{
			startAngle = 0.0;

			if (WeldeLin.Get().isSupportAngle90)
				startAngle = Math.PI / 4.0;
			else
				startAngle = Math.PI / 3.0;

			// Rounded to three decimals, so callers that add it to levels work with millimetre
			// values.
			return Math.Round(outerDiameter / 2.0 - outerDiameter / 2.0 * Math.Cos(startAngle), 3);
		}

		///<Summary>
		///Gibt die Recess Punkte für die untere Hälfte
		///</Summary>
		public List<GeoPoint> GetPipeRecessPointsDownside(double outerDiameter, out double embeddingDepth, out double startAngle, double offsetZ = 0.0, int precision = 5)
		{
			embeddingDepth = GetEmbeddingDepth(outerDiameter, out startAngle);

			List<GeoPoint> result = new List<GeoPoint>();

			//Die Berechnung der Aussparung erfolgt mit dem Mittelpunvelt des Abwasserkanals als Rotationspunkt. Der Polygonzug wird im Diamtschlag beschrieben wird
			double topLevelpipe		= offsetZ + outerDiameter / 2.0;
			GeoPoint start			= new GeoPoint(0.0, topLevelpipe);

			double diffAngleRad		= 2.0 * startAngle / precision;
			// Starts at the bottom of the circle (3π/2) minus half the support angle, so the
			// points sweep symmetrically through the lowest point.
			startAngle				= 3.0 * Math.PI / 2.0 - startAngle;

			for (int i = 0; i < precision + 1; i++)
			{
				GeoPoint point		= new GeoPoint();
				bool success		= GeoTool.Get().CalculatePointVector(start, outerDiameter / 2.0, startAngle, ref point);
				result.Add(point);
				startAngle			= startAngle + diffAngleRad;
			}
			return result;
		}

		/// <summary>
		/// Gibt die Recess Punkte für die obere Hälfte
		/// </summary>
		public List<GeoPoint> GetPipeRecessPointsUpside(double outerDiameter, bool hasRecessOfSupport, double offsetZ = 0.0)
		{
			double embeddingDepth	= 0.0;
			double startAngle		= 0.0;

			if (hasRecessOfSupport)
				embeddingDepth		= GetEmbeddingDepth(outerDiameter, out startAngle);
			else
				startAngle			= Math.PI / 180.0;

			return GetPipeRecessPointsUpside(outerDiameter, embeddingDepth, startAngle, hasRecessOfSupport, offsetZ);
		}

		/// <summary>
		/// Gibt die Recess Punkte für die obere Hälfte
		/// </summary>
		public List<GeoPoint> GetPipeRecessPointsUpside(double outerDiameter, double embeddingDepth, double startAngle, bool hasRecessOfSupport, double offsetZ = 0.0)
		{
			List<GeoPoint> result = new List<GeoPoint>();
			
			//Die Berechnung der Aussparung erfolgt mit dem Mittelpunvelt des Abwasserkanals als Rotationspunkt. Der Polygonzug wird im Diamtschlag beschrieben wird
			double topLevelpipe		= offsetZ + (outerDiameter / 2.0) - embeddingDepth;

			GeoPoint start			= new GeoPoint(0.0, topLevelpipe);

			int precision			= 15;
			if (!hasRecessOfSupport)
				precision			= 20;

			// Sweeps the rest of the circle outside the support angle, starting at 3π/2 +
			// startAngle; without support only one degree is left out on each side.
			double diffAngleRad		= (2.0 * Math.PI - 2.0 * startAngle) / precision;
			startAngle				= 3.0 * Math.PI / 2.0 + startAngle;

			for (int i = 0; i < precision + 1; i++)
			{
				GeoPoint point		= new GeoPoint();
				bool success		= GeoTool.Get().CalculatePointVector(start, outerDiameter / 2.0, startAngle, ref point);
				result.Add(point);
				startAngle			+= diffAngleRad;
			}
			return result;
		}
		#endregion
	}
}
