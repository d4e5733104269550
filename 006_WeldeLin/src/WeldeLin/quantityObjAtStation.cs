/*
 * Holds one station's trench cross-section values (soil, pit and planum elevations, depths,
 * thicknesses and a width pair) and builds closed cross-section polygons from them. In these
 * polygons x is the horizontal offset, with the right width positive and the left width negated,
 * and y is the elevation. Stations can be sorted by station, copied, interpolated between two
 * neighbours and measured to a next station in 3D. Several polygon builders add pipe recess arcs
 * from the quantityTools singleton. fillBase is written by getCoverAreaAsPoly as well as by the
 * FillBase setter, copies and interpolation, and getFillAreaAsPoly and FillThickness read
 * whichever value was written last.
 */
using System;
using GeometrieManager;

namespace WeldeLin
{
	public class quantityObjAtStation: IComparable<quantityObjAtStation>
	{
		//reference data: TrenchStations
		public double				soilElevation;
		private double				depth;//depth of pit, Aushubtiefe (trench or supportproperty)
		private double				depthCalc;//calculated depth of pit, Aushubtiefe, with Quotas
		private double				pitElevation;//base level of pit incl. coverbedding
		public double				planumElevationCut;
		public double				planumElevationFill;
		/// <summary>
		/// Bottom of the fill layer; getCoverAreaAsPoly overwrites it each time it runs.
		/// </summary>
		private double				fillBase;

		//calculated data
		public double				station;
		/// <summary>
		/// Reference type, compared with null in getFreeAreaAsPoly; it stays null until PitWidth is
		/// assigned.
		/// </summary>
		private zendaZa.WidthPair pitWidth;
		public double				thickness;
		public double				coverThickness;
		public string				description	= "";
		public string				Entstehung	= "";
		public TrenchStations.TrenchStationMeanings meaning;
		public bool					isInserted;
		public double				TopElevation;//level of covering
		public double				length3D;//segment length between this and nextStat
		public bool					hasFollowWidthChange;
		public GeometrieManager.GeoObjectPolyline calculatedLine;

		/// <summary>
		/// Only station, pit elevation and meaning are set; depths, thicknesses and elevations
		/// start at zero, and pitWidth must be assigned before ToString, totalWidth, copies or
		/// width-dependent polygons are used.
		/// </summary>
		public quantityObjAtStation(double stat, double pitElev, TrenchStations.TrenchStationMeanings meaning)
		{
			this.station = stat;		
			this.PitElevation = pitElev;
			this.meaning = meaning;
		}

		#region IComparable<Station> Members

		/// <summary>
		/// Orders by station alone with exact comparison, so two objects at the same station
		/// compare as 0 whatever their other values.
		/// </summary>
		public int CompareTo(quantityObjAtStation otherQuantObj)
		{
			int returnCompare = 0;
			if (station < otherQuantObj.station)
				returnCompare = -1;
			else if (station > otherQuantObj.station)
				returnCompare = 1;
			return returnCompare;
		}

		#endregion
		public override string ToString()
		{
			return string.Format(GARVOTOR_Localization.Localization.getString(239760), Math.Round(station,3), pitWidth.TotalWidth, meaning.ToString());
		}

		/// <summary>
		/// Stations closer than 0.002 count as coinciding. If this coincides with previous, a step
		/// starts when the planum differs from previous. If it coincides with next, a step starts
		/// when the planum equals next. Otherwise it is always a start. previous is always
		/// dereferenced; next is read only when previous does not coincide.
		/// </summary>
		public bool IsStepStart(quantityObjAtStation previous, quantityObjAtStation next, bool isCut)
		{
			if (Math.Abs(this.station-previous.station) < 0.002)
				return HasPlanumStep(previous, isCut);
			else if (Math.Abs(next.station-this.station) < 0.002)
				return !HasPlanumStep(next, isCut);
			else
				return true;
		}

		/// <summary>
		/// Compares the cut or the fill planum with the same 0.002 tolerance; for example, 100.500
		/// against 100.501 is no step, while 100.500 against 100.800 is a step.
		/// </summary>
		bool HasPlanumStep(quantityObjAtStation other, bool isCut)
		{
			if (isCut)
			{
				if (Math.Abs(this.planumElevationCut-other.planumElevationCut)< 0.002)
					return false;
			}
			else
			{
				if (Math.Abs(this.planumElevationFill-other.planumElevationFill)< 0.002)
					return false;
			}
			return true;
		}


		#region Properties
		public double PitElevation
		{
			get {return pitElevation;}
			set {pitElevation = value;}
		}

		public double FillBase
		{
			get{return fillBase;}
			set{fillBase = value;}
		}

		/// <summary>
		/// Positive when the cut planum lies above the pit base; for example, 101.20 - 99.70 =
		/// 1.50.
		/// </summary>
		public double CutThickness
		{
			get {return this.planumElevationCut - PitElevation;}
		}

		public double FillThickness
		{
			get {return this.planumElevationFill - fillBase;}
		}

		public zendaZa.WidthPair PitWidth
		{
			get { return this.pitWidth; }
			set { this.pitWidth = value; }
		}
		public double totalWidth
		{
			get{return pitWidth.TotalWidth;}
		}

		public double Depth
		{
			get {return this.depth;}
		}
		public double DepthCalc
		{
			get {return this.depthCalc;}
		}

		/// <summary>
		/// Also updates the length3D field through calcLength3D.
		/// </summary>
		public string calcLength3DStr(quantityObjAtStation nextStat)
		{
			return callator.exportD11.formatedStr(calcLength3D(nextStat));
		}

		/// <summary>
		/// The variable named hypotenuse holds the horizontal station difference, so the result is
		/// sqrt(dStation² + dElevation²). For example, stations 10 and 14 with pit elevations 100
		/// and 103 give sqrt(16 + 9) = 5. The result is also cached in length3D.
		/// </summary>
		public double calcLength3D(quantityObjAtStation nextStat)
		{
			double height		= nextStat.PitElevation - this.PitElevation;
			double hypotenuse	= nextStat.station-this.station;//length
			length3D			= Math.Sqrt(hypotenuse * hypotenuse + height * height);
			return length3D;
		}

		/// <summary>
		/// The new object has pit elevation 0, and this station's pit elevation is carried in
		/// soilElevation; apart from the copied width pair, all other values stay at their
		/// defaults.
		/// </summary>
		public quantityObjAtStation createCopyCrossedHeights()
		{
			quantityObjAtStation newQspot = new quantityObjAtStation(this.station, 0.0, TrenchStations.TrenchStationMeanings.OtherChange);
			newQspot.pitWidth = this.pitWidth.createCopy();
			newQspot.soilElevation = PitElevation;

			return newQspot;
		}
		/// <summary>
		/// Adds cutback to each side, so each side widens by cutback. calculatedLine must be
		/// non-null here because CreateCopy is called on it.
		/// </summary>
		public quantityObjAtStation createCopyChangedWidth(double cutback)
		{
			quantityObjAtStation newQspot = createCopy();
			newQspot.pitWidth.leftWidth += cutback;
			newQspot.pitWidth.rightWidth += cutback;
			newQspot.calculatedLine = this.calculatedLine.CreateCopy();
			return newQspot;
		}

		/// <summary>
		/// Meaning is reset to OtherChange. coverThickness, TopElevation, length3D, description,
		/// Entstehung, isInserted, hasFollowWidthChange and calculatedLine are not carried over.
		/// </summary>
		public quantityObjAtStation createCopy()
		{
			quantityObjAtStation newQspot = new quantityObjAtStation(this.station, PitElevation, TrenchStations.TrenchStationMeanings.OtherChange);
			newQspot.pitWidth		= this.pitWidth.createCopy();
			newQspot.soilElevation	= this.soilElevation;
			newQspot.planumElevationCut = this.planumElevationCut;
			newQspot.planumElevationFill = this.planumElevationFill;
			newQspot.depth			= this.depth;
			newQspot.depthCalc		= this.depthCalc;
			newQspot.fillBase = fillBase;
			newQspot.thickness		= this.thickness;

			return newQspot;
		}

		/// <summary>
		/// Each value is passed to interPolValue with the target station and the two neighbour
		/// stations. The width pair is a copy of befor's widths and is not blended. coverThickness
		/// and the text fields keep their defaults.
		/// </summary>
		public static quantityObjAtStation Interpol(double station, quantityObjAtStation befor, quantityObjAtStation behind)
		{
			quantityObjAtStation qSpot =new quantityObjAtStation(station, 0.0, TrenchStations.TrenchStationMeanings.OtherChange);
			qSpot.PitElevation	= talneRa.dataFunctions.interPolValue(station, befor.station, behind.station, befor.PitElevation, behind.PitElevation);
			qSpot.soilElevation	= talneRa.dataFunctions.interPolValue(station, befor.station, behind.station, befor.soilElevation, behind.soilElevation);
			qSpot.planumElevationCut = talneRa.dataFunctions.interPolValue(station, befor.station, behind.station, befor.planumElevationCut, behind.planumElevationCut);
			qSpot.planumElevationFill = talneRa.dataFunctions.interPolValue(station, befor.station, behind.station, befor.planumElevationFill, behind.planumElevationFill);
			qSpot.depth			= talneRa.dataFunctions.interPolValue(station, befor.station, behind.station, befor.depth, behind.depth);
			qSpot.depthCalc		= talneRa.dataFunctions.interPolValue(station, befor.station, behind.station, befor.depthCalc, behind.depthCalc);
			qSpot.fillBase		= talneRa.dataFunctions.interPolValue(station, befor.station, behind.station, befor.fillBase, behind.fillBase);
			qSpot.thickness		= talneRa.dataFunctions.interPolValue(station, befor.station, behind.station, befor.thickness, behind.thickness);
			qSpot.pitWidth		= befor.pitWidth.createCopy();
			return qSpot;
		}

		public void setDepths(double newDepth, double newDepthCalc)
		{
			this.depth		= newDepth;
			this.depthCalc	= newDepthCalc;
		}

		/// <summary>
		/// Adds the same delta to both depths, so their difference is preserved.
		/// </summary>
		public void incrDepths(double deltaDepth)
		{
			depth		+= deltaDepth;
			depthCalc	+= deltaDepth;
		}

		/// <summary>
		/// interPolElevation takes the two neighbour stations first and this station third, an
		/// argument order that differs from interPolValue's in Interpol.
		/// </summary>
		public void interpolDepths(quantityObjAtStation qS1, quantityObjAtStation qS2)
		{
			depth		= clsInterpolTool.interPolElevation(qS1.station, qS2.station, this.station, qS1.Depth, qS2.Depth);
			depthCalc	= clsInterpolTool.interPolElevation(qS1.station, qS2.station, this.station, qS1.depthCalc, qS2.depthCalc);
		}
		#endregion

		/// <summary>
		/// überträgt die Station aus Leveldata unter Berücksichtigung eines Offsets
		/// </summary>
		public void createRoundedStationByOffset(double stat, double offSet)
		{
			// For example, stat 1250.0 with offSet 12.3456 gives 1237.6544, which is stored as
			// 1237.654.
			station = Math.Round(stat - offSet, 3, MidpointRounding.AwayFromZero);
		}

		#region Sectionsmethoden
		/// <summary>
		/// Returns a rectangle between upperElev and lowerElev. Points run right top, right bottom,
		/// left bottom, left top; the other builders use this order too.
		/// </summary>
		public GeoObjectPolyline getFreeAreaAsPoly(double upperElev, double lowerElev, zendaZa.WidthPair wP, double cutBack = 0.0)
		{
			GeoObjectPolyline pl = new GeoObjectPolyline();

			#region Ermittlung Graben-Breite

			// A null pair falls back to this station's own widths.
			if (wP == null)
				wP = this.pitWidth;

			double leftWidth	= wP.leftWidth;
			double rightWidth	= wP.rightWidth;
			
			// Only a positive cutBack widens the rectangle; zero and negative values leave the
			// widths unchanged.
			if (cutBack > 0.0)
			{
				leftWidth	+= cutBack;
				rightWidth	+= cutBack;
			}
			#endregion

			pl.PL.Add(new GeoPoint(rightWidth,	upperElev));
			pl.PL.Add(new GeoPoint(rightWidth,	lowerElev));
			pl.PL.Add(new GeoPoint(leftWidth*-1.0,	lowerElev));
			pl.PL.Add(new GeoPoint(leftWidth*-1.0,	upperElev));

			bool Close = pl.Close();
			return pl;
		}

		/// <summary>
		/// On equal total widths this station's pair wins. The returned object is the stored pair
		/// itself, not a copy.
		/// </summary>
		public zendaZa.WidthPair GetMaxWidth(quantityObjAtStation other)
		{
			if (this.totalWidth >= other.totalWidth)
				return this.pitWidth;
			return other.pitWidth;
		}
		/// <summary>
		/// Spans from the pit base up to the cut planum, using the given widths rather than
		/// pitWidth.
		/// </summary>
		public GeoObjectPolyline getCutAreaAsPoly(zendaZa.WidthPair wP)
		{
			GeoObjectPolyline pl = new GeoObjectPolyline();

			pl.PL.Add(new GeoPoint(wP.rightWidth, planumElevationCut));
			pl.PL.Add(new GeoPoint(wP.rightWidth, PitElevation));
			pl.PL.Add(new GeoPoint(wP.leftWidth*-1.0, PitElevation));
			pl.PL.Add(new GeoPoint(wP.leftWidth*-1.0, planumElevationCut));

			bool Close = pl.Close();
			return pl;
		}

		public GeoObjectPolyline getRectAreaAsPoly(garvotorRectangle rect)
		{
			GeoObjectPolyline pl = new GeoObjectPolyline();

			// Centres the rectangle on the axis, with half the width on each side.
			double halfWidth = rect.width/2.0;
			pl.PL.Add(new GeoPoint(halfWidth,			rect.upperLevel));
			pl.PL.Add(new GeoPoint(halfWidth,			rect.lowerLevel));
			pl.PL.Add(new GeoPoint(halfWidth*-1.0,		rect.lowerLevel));
			pl.PL.Add(new GeoPoint(halfWidth*-1.0,		rect.upperLevel));

			bool Close = pl.Close();
			return pl;
		}

		//Diese Methode berechnet die Auflagerstruktur ohne Berücksichtigung der Einbettung oder Rohraussparung
		public GeoObjectPolyline getSupportAreaAsPoly(zendaZa.WidthPair wP, double outerDiameter,  double thickness, bool considerRecess)
		{
			GeoObjectPolyline pl = new GeoObjectPolyline();

			// Rectangle of the given thickness above the pit base.
			pl.PL.Add(new GeoPoint(wP.rightWidth, PitElevation + thickness));
			pl.PL.Add(new GeoPoint(wP.rightWidth, PitElevation));
			pl.PL.Add(new GeoPoint(wP.leftWidth*-1.0, PitElevation));
			pl.PL.Add(new GeoPoint(wP.leftWidth*-1.0, PitElevation + thickness));

			// The downside arc has radius outerDiameter/2 and is centred half a diameter above the
			// support top. Its half-angle is π/4 or π/3 depending on isSupportAngle90, and it has
			// 6 points. The two top corners (indices 0 and 3) are then raised by the embedding
			// depth r - r·cos(angle), rounded to 3 decimals; for example, a diameter of 0.4 at π/3
			// gives 0.2 - 0.1 = 0.1.
			if (considerRecess)
			{
				double embeddingDepth, startAngle;
				pl.PL.AddRange(quantityTools._Instance.GetPipeRecessPointsDownside(outerDiameter, out embeddingDepth, out startAngle, PitElevation + thickness));
				pl.PL[0].Y += embeddingDepth;
				pl.PL[3].Y += embeddingDepth;
			}

			bool Close = pl.Close();
			return pl;
		}

		//Ermittlung des Seitenauflagers
		public GeoObjectPolyline getSideAreaAsPolySecond(zendaZa.WidthPair wP, double baseLevelpipe, double outerDiameter, double pipeRecess, double slope, double innerAngleGrad)
		{
			GeoObjectPolyline pl = new GeoObjectPolyline();
			
			double startAngleRAD = 0.0;
			// r·sin(innerAngle/2). For a diameter of 0.4 and an inner angle of 120°, this is
			// 0.2·sin 60° ≈ 0.1732, and the embedding depth is 0.2 - 0.2·cos 60° = 0.1.
			double InnerDiameter = outerDiameter / 2.0 * Math.Sin(innerAngleGrad / 2.0 * Math.PI / 180.0);
			double embeddingDepth = quantityTools._Instance.getEmbeddingDepthSecond(outerDiameter, innerAngleGrad, out startAngleRAD);
			double xLeft = wP.leftWidth- InnerDiameter/2.0;
			double xRight = wP.rightWidth - InnerDiameter/2.0;

			// Top corners sit on a slope line: base + diameter - embedding + (width -
			// InnerDiameter/2)/slope. With the values above, rightWidth 0.6 and slope 2, this
			// gives base + 0.3 + 0.2567. A slope of zero makes the division infinite.
			pl.PL.Add(new GeoPoint(wP.rightWidth, baseLevelpipe + outerDiameter - embeddingDepth + (xRight)/ slope));
			pl.PL.Add(new GeoPoint(wP.rightWidth, baseLevelpipe));
			pl.PL.Add(new GeoPoint(wP.leftWidth*-1.0, baseLevelpipe));
			pl.PL.Add(new GeoPoint(wP.leftWidth*-1.0, baseLevelpipe + outerDiameter - embeddingDepth + (xLeft) / slope));

			// The arc uses the half inner angle in radians that getEmbeddingDepthSecond returns.
			if (pipeRecess > 0.001) calcRecessOfPipeSupportSecond(ref pl, outerDiameter, baseLevelpipe, startAngleRAD);
			
			bool Close = pl.Close();
			return pl;
		}

		public GeoObjectPolyline getCoverAreaAsPolySecond(zendaZa.WidthPair wP, double baseLevelPipe, double outerDiameter,  double thickness, double pipeRecess, double slope, double innerAngleGrad)
		{
			GeoObjectPolyline pl = new GeoObjectPolyline();

			double leftWidth = wP.leftWidth;
			double rightWidth = wP.rightWidth;
			// Top of the cover layer, which is thickness above the pipe crown.
			double upperBase = baseLevelPipe + outerDiameter + thickness;
			double startAngleRAD = 0.0;
			double InnerDiameter    = outerDiameter / 2.0 * Math.Sin(innerAngleGrad / 2.0 * Math.PI / 180.0);
			double embeddingDepth = quantityTools._Instance.getEmbeddingDepthSecond(outerDiameter, innerAngleGrad, out startAngleRAD);
			double supportLevel = baseLevelPipe + outerDiameter - embeddingDepth;

			double xLeft = leftWidth - InnerDiameter/2.0;
			double xRight = rightWidth - InnerDiameter/2.0;
			
			pl.PL.Add(new GeoPoint(rightWidth, upperBase));
			pl.PL.Add(new GeoPoint(rightWidth, supportLevel + xRight / slope));
			// Upper recess points go between the two lower slope corners, so the polygon follows
			// the pipe top before returning on the left.
			if (pipeRecess > 0.001) calcRecessOfPipeCoverSecond(ref pl, outerDiameter, baseLevelPipe, innerAngleGrad);
			pl.PL.Add(new GeoPoint(leftWidth*-1.0, supportLevel + xLeft / slope));
			pl.PL.Add(new GeoPoint(leftWidth*-1.0, upperBase));

			bool Close = pl.Close();
			return pl;
		}


		public GeoObjectPolyline getCoverAreaAsPoly(zendaZa.WidthPair wP, double outerDiameter,  double baseLevelOffset, bool considerRecess, double embeddingDepth)
		{
			GeoObjectPolyline pl = new GeoObjectPolyline();

			// Side effect: fillBase becomes pit + baseLevelOffset + coverThickness -
			// embeddingDepth. For example, 100.00 + 0.10 + 0.30 - 0.10 = 100.30.
			double minPlanumOrEmbeddingLvl	= this.PitElevation  + baseLevelOffset;

			this.fillBase		= minPlanumOrEmbeddingLvl + this.coverThickness - embeddingDepth;

			pl.PL.Add(new GeoPoint(wP.rightWidth, fillBase));
			pl.PL.Add(new GeoPoint(wP.rightWidth, minPlanumOrEmbeddingLvl));
			if (considerRecess)
				pl.PL.AddRange(quantityTools._Instance.GetPipeRecessPointsUpside(outerDiameter, embeddingDepth > 0.0, minPlanumOrEmbeddingLvl));
			pl.PL.Add(new GeoPoint(wP.leftWidth*-1.0, minPlanumOrEmbeddingLvl));
			pl.PL.Add(new GeoPoint(wP.leftWidth*-1.0, fillBase));

			bool Close = pl.Close();
			return pl;
		}

		/// <summary>
		/// Builds a shoring plate of shoringThickness inside the trench wall, spanning [rightWidth
		/// - t, rightWidth] on the right side or [-leftWidth, -leftWidth + t] on the left.
		/// </summary>
		public GeometrieManager.GeoObjectPolyline getTrenchShoringAsPoly(zendaZa.WidthPair wP, double shoringThickness, bool isRightSide)
		{
			GeometrieManager.GeoObjectPolyline pl = new GeoObjectPolyline();

			double startX	= wP.rightWidth;

			if (!isRightSide)
				startX		= wP.leftWidth*-1.0;

            double bottom   = PitElevation;
            // The height depends on depthCalc, which is zero unless set, plus the global
            // optVerbauUeberstand.
            double top      = PitElevation + depthCalc + WeldeLin.Get().optVerbauUeberstand;

            if (isRightSide)
			{
				pl.PL.Add(new GeoPoint(startX, top));
				pl.PL.Add(new GeoPoint(startX, bottom));
				pl.PL.Add(new GeoPoint(startX-shoringThickness, bottom));
				pl.PL.Add(new GeoPoint(startX-shoringThickness, top));
			}
			else
			{
				pl.PL.Add(new GeoPoint(startX+shoringThickness, top));
				pl.PL.Add(new GeoPoint(startX+shoringThickness, bottom));
				pl.PL.Add(new GeoPoint(startX, bottom));
				pl.PL.Add(new GeoPoint(startX, top));
			}

			bool closed = pl.Close();
			return pl;
		}

		/// <summary>
		/// The parameter thickness hides the field of the same name. For example, pit 100.0 with
		/// support 0.2 and cover 0.3 gives baseLevel 100.5 and, with thickness 0.4, a top of 100.9.
		/// A thickness below 0.001 returns soilElevation instead.
		/// </summary>
		public double getTopLevel(double thickness, double AuflagerStaerke, out double baseLevel)
		{
			baseLevel = this.PitElevation + AuflagerStaerke + coverThickness;

			double topLevel;
			if (thickness < 0.001)
				topLevel = soilElevation;
			else
				topLevel = baseLevel + thickness;

			return topLevel;
		}
		
		/// <summary>
		/// Spans from fillBase up to the fill planum, so a current fillBase is required.
		/// </summary>
		public GeometrieManager.GeoObjectPolyline getFillAreaAsPoly(zendaZa.WidthPair wP)
		{
			GeometrieManager.GeoObjectPolyline pl = new GeometrieManager.GeoObjectPolyline();

			pl.PL.Add(new GeometrieManager.GeoPoint(wP.rightWidth, planumElevationFill));
			pl.PL.Add(new GeometrieManager.GeoPoint(wP.rightWidth, fillBase));
			pl.PL.Add(new GeometrieManager.GeoPoint(wP.leftWidth*-1.0, fillBase));
			pl.PL.Add(new GeometrieManager.GeoPoint(wP.leftWidth*-1.0, planumElevationFill));

			bool Close = pl.Close();
			return pl;
		}

		/// <summary>
		/// Centre is baseLevelPipe plus the radius. Angles run from π/2 - a to π/2 + a in 5 steps,
		/// giving 6 points; for a 120° inner angle, a is 60° and the points fall at 30°, 54°, …
		/// 150°.
		/// </summary>
		private void calcRecessOfPipeCoverSecond(ref GeoObjectPolyline pl, double outerDiameter, double baseLevelPipe, double innerAngleGrad)
		{
			//Die Berechnung der Aussparung erfolgt mit dem Mittelpunvelt des Abwasserkanals als Rotationspunkt. Der Polygonzug wird im Diamtschlag beschrieben wird
			double startAngleRAD = innerAngleGrad / 2.0 * Math.PI / 180.0;
			double topLevelpipe = baseLevelPipe + outerDiameter / 2.0;
			GeoPoint start = new GeoPoint(0d, topLevelpipe);

			int precision = 5;
			double diffAngleRad = 2.0 * startAngleRAD / precision;
			startAngleRAD = Math.PI / 2.0 - startAngleRAD;

			for (int i = 0; i < precision + 1; i++)
			{
				GeoPoint result = new GeoPoint();
				bool success = GeoTool.Get().CalculatePointVector(start, outerDiameter / 2.0, startAngleRAD, ref result);
				pl.AddPoint(result);
				startAngleRAD += diffAngleRad;
			}
		}

		private void calcRecessOfPipeSupportSecond(ref GeoObjectPolyline pl, double outerDiameter, double pipeLevel, double startAngle)
		{
			double topLevelpipe = pipeLevel + outerDiameter / 2.0;
			GeoPoint start = new GeoPoint(0d, topLevelpipe);

			int precision		= 20;
			// Covers the arc outside the support angle: from π/2 + a through 2(π - a) in 20 steps,
			// giving 21 points. For a = π/3 this runs from 150° to 390° in 12° steps.
			double diffAngleRad = 2.0 * (Math.PI - startAngle) / precision;
			startAngle			= Math.PI / 2.0 + startAngle;

			for (int i = 0; i < precision + 1; i++)
			{
				GeoPoint result		= new GeoPoint();
				bool success		= GeoTool.Get().CalculatePointVector(start, outerDiameter / 2.0, startAngle, ref result);
				pl.AddPoint(result);
				startAngle			+= diffAngleRad;
			}
		}        
		#endregion
	}
}
