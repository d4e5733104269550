/*
 * Models a bulge as a truncated pyramid: a base of length by width, a depth of height and slanted
 * sides at vouteAngleDeg, from which the wider top is derived. create() works out the top
 * dimensions and passes the side offset to the Brep_TruncatedPyramid geometry, using either the
 * user's rectangle or a polygon outline. The quantity methods then turn these values into area and
 * volume formula objects, one set per position level, each multiplied by the number of child
 * pyramids. Serialization writes the user values, bType and the child list ahead of the base class
 * data.
 */
using sytaTec;
using fennoNor;
using caldero;
using System.Collections.Generic;
using System;
using callator;

namespace zendaZa
{
	public class Parameter_Bulge : Parameter_Cube, SerializationInterface
	{
		/// <summary>
		/// Kept separate from bType: create, SurfaceSimpleFormula and the base-area quantities test
		/// this field, while TopArea, BaseArea and serialization use bType.
		/// </summary>
		private bulgeType myBulgeType;
		public  string BulgeName = "";
		/// <summary>
		/// getOffset and getSlopeLength divide by the tangent and sine of this angle, so 0 gives a
		/// non-finite double rather than an exception.
		/// </summary>
		public  double vouteAngleDeg = 0;//voutenwinkel
		/// <summary>
		/// Set by calculateByUserVal rather than entered directly.
		/// </summary>
		public  double topLength = 0;//länge oben
		public  double topWidth = 0;//breite oben
		public  bulgeType bType = bulgeType.vertical;

		/// <summary>
		/// The number of entries is the multiplier applied to every quantity formula.
		/// </summary>
		private List<Brep_TruncatedPyramid> childListPyr = new List<Brep_TruncatedPyramid>();
		
		public Parameter_Bulge()
		{
			brepDef = new Brep_TruncatedPyramid();

			this.MyParent = null;
		}

		public bulgeType MyBulgeType
		{
			get { return myBulgeType; }
			set { myBulgeType = value; }
		}

		public  Brep_TruncatedPyramid GeomDef_TP
		{
			get { return (Brep_TruncatedPyramid)this.brepDef; }
		}

		public List<Brep_TruncatedPyramid> ChildListPyr
		{
			get { return childListPyr; }
			set { childListPyr = value; }
		}

		/// <summary>
		/// Values are passed by ref and bType is reassigned from AddEnum, so the callback can both
		/// take and return them; the call order, with the base call last, defines the stored
		/// layout.
		/// </summary>
		public override void DefineSerializationData(SerializationCallback cb)
		{
			cb.HandleVersion(1);

			cb.AddString(ref BulgeName);

			cb.AddDouble(ref vouteAngleDeg);
			cb.AddDouble(ref topLength);
			cb.AddDouble(ref topWidth);

			bType = (bulgeType)cb.AddEnum((int)bType);
			cb.AddGenericObjectList(childListPyr);

			base.DefineSerializationData(cb);
		}

		public override string ToString()
		{
			return BulgeName;
		}

		public override int childeCount
		{
			get { return childListPyr.Count; }
		}

		public void addChild(Brep_TruncatedPyramid newCopy)
		{
			childListPyr.Add(newCopy);
		}

		/// <summary>
		/// The poly type uses the 2D area of the border outline, otherwise the top rectangle, e.g.
		/// 3 x 3 = 9.
		/// </summary>
		public double TopArea()
		{
			double area = 0;
			
			if(bType == bulgeType.poly) 
			{ 
				area = ((Brep_TruncatedPyramid)BrepCubeDef).BorderLine.CalculateArea2D(); 
			}else
			{ 
				area = topLength * topWidth; 
			}
			return area;
		}

		/// <summary>
		/// The poly type uses the inner outline, otherwise the base rectangle, e.g. 2 x 2 = 4.
		/// </summary>
		public double BaseArea()
		{
			double area = 0;
			
			if(bType == bulgeType.poly)
			{ 
				area = ((Brep_TruncatedPyramid)BrepCubeDef).InnerLine.CalculateArea2D(); 
			}else
			{ 
				area = length * width;
			}

			return area;
		}

		public string SurfaceSimpleFormula
		{
			get
			{
				if(myBulgeType == bulgeType.poly)
				{ 
					return string.Empty; 
				}
				return garvotorFormat.format(getSlopeLength(), 3);
			}
		}

		/// <summary>
		/// A vertical bulge gets a square base by copying length into width before the top is
		/// computed; the poly branch returns early and leaves width unchanged.
		/// </summary>
		public void create()
		{
			if(myBulgeType == bulgeType.poly)
			{ 
				calculateByPoly(); 
				return;
			}
			if(myBulgeType == bulgeType.vertical)
			{ 
				width = length;
			}

			calculateByUserVal();
		}


		internal override List<formulaObj> getQuantityListBaseArea()
		{
			List<formulaObj> formulaList = new List<formulaObj>();

			formulaObj fObjUnten = null;
			formulaObj fObjVoute = null;
			formulaObj fObjOben = null;

			// Three objects are added per level; in the poly branch they carry only the level set
			// by the constructor.
			foreach(PositionStufe posStufe in this.LowerAreaPos)
			{
				fObjUnten = new formulaObj(posStufe);
				fObjVoute = new formulaObj(posStufe);
				fObjOben = new formulaObj(posStufe);

				if(myBulgeType != bulgeType.poly)
				{

					fObjUnten.D11Comment = ExportToolsQTO.CreateCommentLine(posStufe, BulgeName + " Deckel unten" );
					fObjUnten.D11formula = ExportToolsQTO.GetSimpleArea(posStufe, topLength, topWidth);
					// The top rectangle has a negative factor, so it is subtracted from the voute
					// and base surfaces.
					fObjUnten.D11formula.factor = childeCount * (-1);

					fObjVoute.D11Comment = ExportToolsQTO.CreateCommentLine(posStufe, BulgeName + " Deckel Voute") ;
					fObjVoute.D11formula = ExportToolsQTO.getSFreeFormuala(posStufe, SurfaceSimpleFormulaVoute);
					fObjVoute.D11formula.factor = childeCount;

					fObjOben.D11Comment = ExportToolsQTO.CreateCommentLine(posStufe, BulgeName + " Deckel oben");
					fObjOben.D11formula = ExportToolsQTO.GetSimpleArea(posStufe, length, width);
					fObjOben.D11formula.factor = childeCount;
				}

				formulaList.Add(fObjUnten);
				formulaList.Add(fObjVoute);
				formulaList.Add(fObjOben);
			}
			return formulaList;
		}

		internal override List<formulaObj> getQuantityListVolume()
		{
			List<formulaObj> formulaList = new List<formulaObj>();

			formulaObj fObj = null;
			foreach(PositionStufe posStufe in this.volumePos)
			{
				fObj = new formulaObj(posStufe);

				fObj.D11Comment = ExportToolsQTO.CreateCommentLine(posStufe,  BulgeName + " Volumen" );
				// Frustum volume h/3 x (A1 + A2 + sqrt(A1 x A2)): height 0.5 with top 9 and base 4
				// gives 0.5/3 x (9 + 4 + 6), about 3.167, which is then multiplied by the child
				// count.
				fObj.D11formula = ExportToolsQTO.getSFreeFormuala(posStufe, exportD11.NICHTFREI + exportD11.formatedStr(height / 3.0 * (TopArea() + BaseArea() + Math.Sqrt(TopArea() * BaseArea()))));
				fObj.D11formula.factor = childeCount;

				formulaList.Add(fObj);
			}
			return formulaList;

		}

		public string TopLengthStr
		{
			get
			{
				// Zero means the top has not been computed yet, so it is shown as blank.
				if( this.topLength == 0 )
				{
					return string.Empty;
				}
				return garvotorFormat.format(this.topLength, 3);
			}
		}

		public string TopWidthStr
		{
			get
			{
				if( this.topWidth == 0 )
				{
					return string.Empty;
				}
				return garvotorFormat.format(this.topWidth, 3);
			}
		}

		public string SurfaceSimpleFormulaVoute
		{
			get
			{
				// Both rectangles and the slope length go into a single free formula string, each
				// to 3 decimals.
				return 
					exportD11.NICHTFREI+
					garvotorFormat.format(this.topLength ,3) + exportD11.TIMES +
					garvotorFormat.format(this.topWidth  ,3) + exportD11.TIMES +
					garvotorFormat.format(this.length  ,3) + exportD11.TIMES +
					garvotorFormat.format(this.width  ,3) + exportD11.TIMES2 +
					garvotorFormat.format(getSlopeLength(),3);
			}
		}
		
		public double getSlopeLength()
		{
			double vouteAngleRad = getvouteAngleRad();

			// Length along the slanted side: height 0.5 at 45° gives 0.5 / 0.7071, about 0.707.
			return this.height / Math.Sin(vouteAngleRad);
		}

		private double getvouteAngleRad()
		{
			return this.vouteAngleDeg * Math.PI / 180.0;
		}

		private double getOffset()
		{
			double vouteAngleRad = getvouteAngleRad();

			// Horizontal run of the slope on each side, e.g. height 0.5 at 45° gives 0.5.
			return this.height / Math.Tan(vouteAngleRad);
		}

		public  void calculateByUserVal()
		{
			double vouteOffset = this.getOffset();

			// The run is added on both sides: length 2 with offset 0.5 gives topLength 3.
			this.topLength =length + 2.0 * vouteOffset;
			this.topWidth =  width  + 2.0 * vouteOffset;

			((Brep_TruncatedPyramid)BrepCubeDef).calculateByUserVal(vouteOffset, length, width, height);
		}

		public void calculateByPoly()
		{
			double getOffset = this.getOffset();
			
			((Brep_TruncatedPyramid)BrepCubeDef).calculateByPoly(getOffset);
		}

		public void setInnerLine()
		{
			((Brep_TruncatedPyramid)BrepCubeDef).setInnerLine(height);
		}

	}
}
