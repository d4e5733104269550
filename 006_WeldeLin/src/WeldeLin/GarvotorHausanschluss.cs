/*
 * Holds one connector pipe and the values derived from it. The 3D axis in pipeAxis3D supplies the
 * station, end height and lengths. The cost-bearer station kostentraegerStation splits lengths and
 * calculation links into a public part before it and a private part from it on. isUserLenght
 * chooses between manual and geometric lengths. Pit extensions come from number-or-formula
 * strings, and support thickness comes from the diameter and global settings. Connectors can be
 * copied in two depths, moved by an offset and renumbered through an old-to-new ordinal map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

using lorlaZa;
using solvino;
using solvino.drareTra;
using solvino.CalleVia;
using solsaBex;
using fennoNor;
using GeometrieManager;
using dalbetia;
using torvaRel;

using DevExpress.XtraEditors.TextEditController.Constraints;
using sytaTec;
using DevExpress.CodeParser;
using DevExpress.NotificationCenter;
using braleVex;

namespace WeldeLin
{
	public partial class GarvotorHausanschluss : weldelinObjekt, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip, IComparable<GarvotorHausanschluss>, IGlobalChangeable, IRegenerateLocalGraphic, ICalleViaImportUpdatable
	{
		/// <summary>
		/// Orders connectors by ascending Station and gives 0 for equal stations. It expects a
		/// non-null argument, because other.Station is read directly.
		/// </summary>
		public int CompareTo(GarvotorHausanschluss other)
		{
			int iReturn = 0;
			// Example: stations 12.5 and 30.0 give -1. A connector without a connecting point
			// reports station 0, so it sorts with the ones at station 0.
			if (this.Station < other.Station) iReturn = -1; else if (this.Station > other.Station) iReturn = 1;
			return iReturn;
		}

		/// <summary>
		/// Only the field initializers run here; the axis, links and lists start at their declared
		/// defaults.
		/// </summary>
		public GarvotorHausanschluss()
		{
		}

		//
		// TRANSIENT ZUORDNUNGEN
		//
		private lorlaZa.graphicInteractiveContext GIglobal;
		private GeoPoint pAlokal, pElokal; // Grip points used when contant changes occure.
		private GeoPoint beschriftungStation = new GeoPoint();
		public double pipeStation;
		public bool isLeft, isMoveMode;
		public double endDrainAngle; // zur berechnung der Grabenlaenge am ende
		public bool is45Degree = true;
		/// <summary>
		/// Default 0.5, carried over by CopyValues together with the other capture settings.
		/// </summary>
		public double offSet = 0.5;
		public GarvotorSchacht endManhole;
		public GeoTool.SideDef side;
		private bool isTopSoilNew;
		private bool excavationModePlanum;
		/// <summary>
		/// Only the cut list is exposed, through QuantityStationList; the fill list is not
		/// reachable from the members here.
		/// </summary>
		List<quantityObjAtStation> quantityStationListCut, quantityStationListFill;
		private double abstand, versatz;
		/// <summary>
		/// Either a number (comma or point decimal) or the name of a user formula;
		/// CreatePitExtension(false) turns it into grabenverlaengerungAnfang.
		/// </summary>
		private string grabenverlaengerungAnfFormel = "";
		public connectorCaptureMode captureMode;
		public connectorCaptureModeAngle captureModeAngle;
		public bool endPosiotionUnknown;
		public double captureAngle;
		/// <summary>
		/// Written only by CreatePitExtension(false), and read by pitStartCalc through
		/// GrabenverlaengerungAnfang.
		/// </summary>
		private double grabenverlaengerungAnfang;
		public double beschriftungWinkelRad;
		public double beschriftungWinkelEnde;
		private GeoPoint beschriftung = new GeoPoint(), beschriftungEnde = new GeoPoint();
		public CommonDataInfoTextSimple textBlockEnde = new CommonDataInfoTextSimple();
		/// <summary>
		/// Station along the connector where the public part ends and the private part begins. At 0
		/// (or, in GetSignificantLength, below 0.001) no split is made.
		/// </summary>
		private double kostentraegerStation;
		private double textOffset, textOffsetQuer;
		private GeoPoint offsetTextPoint = new GeoPoint();
		public double tiefeAnfangGraben, tiefeEndeGraben, tiefeKostenTraeger;
		private GarvotorHaltung haltung;
		/// <summary>
		/// When set, IsybauLfdNummer appends an extra number for the link, and
		/// DiameterParentConnector uses this connector's diameter instead of the pipe width.
		/// </summary>
		private GarvotorHausanschluss parentConnector;
		public string parentConnName = "";
		public int parentConnID = -1;
		private GarvotorSchacht connctedManhole;

		//
		// PERMANENTE ZUORDNUNGEN
		//
		private bool _isNormWidth = true;
		private string material, pipeManufactor = "";
		private int pipeID;
		private string stutzenMaterial = "";
		private List<formstuecke> formstuckList = new List<formstuecke>();
		private PipeBranch abzweig;
		/// <summary>
		/// Millimetres, as the metre properties divide it by 1000.
		/// </summary>
		private int durchmesser;
		private double length3Dgeom, length3DprivateManual, length3DpublicManual;
		public bool isUserLenght;
		/// <summary>
		/// Zero means not yet computed; HaLaenge2D then calls setlength2D. pitEndCalc and
		/// Length2DPrivat read this field directly and do not trigger that computation.
		/// </summary>
		private double haLaenge2D;
		private double haGrabenbreite;
		/// <summary>
		/// Millimetres, like durchmesser; it is divided by 1000 wherever a metre value is built.
		/// </summary>
		private double wandstaerke;
		/// <summary>
		/// Cache filled by calcPitSub on each PitSub read unless hasFixPitStart is set, in which
		/// case pitStartFix is returned instead.
		/// </summary>
		private double pitStart;
		public double pitStartFix;
		public bool hasFixPitStart;
		public bool isEditMode;
		private bool isAtManhole;
		/// <summary>
		/// Owns the connecting point, end point and vertex polygon; Station, EndPoint,
		/// ConnectingPoint and the 3D lengths all read through it.
		/// </summary>
		private garvotorConnectorAxis pipeAxis3D = new garvotorConnectorAxis();
		private List<SewerParts3D> calcCylinders3D = new List<SewerParts3D>();
		private List<GARVOTOR_soilExchange> bodenAustausch = new List<GARVOTOR_soilExchange>();
		private bool isDewatering = true;
		private GeoObjectPolyline topSoilLine, planumCut, planumFill;
		private AnschlussLage lageAnschluss = AnschlussLage.oberesDrittel;
		public QuantityContainer bodenabfuhr, bodenabfuhrPrivat;
		private string redStueck;
		public entwTypeList entwaesserungsType;
		public haTypeList anschlussType;
		public formStueckTypeList stutzenType;
		/// <summary>
		/// Read once from the global settings when the object is created, so later changes to the
		/// setting do not reach existing connectors.
		/// </summary>
		private string d11Format = WeldeLin.Get().d11Format;
		public connectorObjectsList extraObjects = new connectorObjectsList();


		#region Standardattribute

		[Browsable(false)]
		public double TextOffset { get => textOffset; set => textOffset = value; }
		[Browsable(false)]
		public double TextOffsetQuer { get => textOffsetQuer; set => textOffsetQuer = value; }
		/// <summary>
		/// Returns 0 when there is no end manhole, so callers need no null check.
		/// </summary>
		[Browsable(false)]
		public double ManholeOuterRadius
		{ get { if (endManhole == null) return 0; else return endManhole.OuterRadius; } }
		[Browsable(false)]
		public double ManholeDiam
		{ get { if (endManhole == null) return 0; else return endManhole.BasisDurchmesser; } }
		/// <summary>
		/// Example: with an empty Azid the text ends after the type shortcut; otherwise "; R: " and
		/// the Azid are appended.
		/// </summary>
		[Browsable(false)]
		public string displayName
		{ get { if (cLink.Azid == string.Empty) return ToString() + "; Art: " + anschlussType.ToString() + "; Typ: " + TypShortCut(this.entwaesserungsType); else return ToString() + "; Art: " + anschlussType.ToString() + "; Typ: " + TypShortCut(this.entwaesserungsType) + "; R: " + cLink.Azid; } }
		[Browsable(false)]
		public string IsybauNameHaltung
		{
			// Asks for the pipe name first. If that is empty, it falls back to the first manhole's
			// name of the assigned pipe. Without a pipe it logs an info entry and returns "---"
			// followed by the connector number.
			get
			{
				string str = GetIsybauPipeName(this, null);
				if (str == string.Empty)
				{
					if (haltung == null)
					{
						GARVOTOR_errorList._Instance.addInfo(ToString() + ": Zweites Kanalsegement ist nicht zugewissen - Isybau-Name: " + str + " Wird auf '---' gesetzt");
						return "---" + nummer;
					}
					else
						str = haltung.Manhole1.isybauName;
				}
				return str;
			}
		}
		[Browsable(false)]
		public string IsybauLfdNummer
		{
			// With a pipe assigned, the number comes from that pipe, plus an extra part when a
			// parent connector exists. Without a pipe, the last two characters of the stored name
			// are used.
			get {
				if (Haltung != null)
				{
					if (parentConnector == null)
						return Haltung.GetIsybauNumber(this).ToString();
					else
					{
						return Haltung.GetIsybauNumber(this).ToString() + WeldeLin.Get().GetExtraNumberLinkedConn(this, parentConnector);
					}
				}
				else
				{
					// Wenn die Formstücke gesetzt werden, wird isybauname trotzdem nicht gefüllt
					if (isybauName.Length > 2) return isybauName.Substring(isybauName.Length - 2, 2);
					else return nummer;
				}
			}
		}

		/// <summary>
		/// Picks the calculation link that applies at a station. Example with kostentraegerStation
		/// 8: station 10 gives the private link, station 5 the public one. With no split (0) every
		/// station gets the public link.
		/// </summary>
		public callator.clsCalculationLink GetCalculationValuesByStation(double station)
		{
			if (this.kostentraegerStation == 0) return cLink;
			if (station >= this.kostentraegerStation) return cLinkPrivate;
			else return cLink;
		}

		[Browsable(false)]
		public int iBrzIDprivate
		{
			// Text that does not parse yields 0, because TryParse sets its out value to 0 on
			// failure.
			get { int result = 0; bool parsed = int.TryParse(cLinkPrivate.UnformattedBrzOrtID, out result); return result; }
			set { cLinkPrivate.BrzOrtID = value.ToString(); }
		}
		[Browsable(false)]
		public string _BrzOrtIDprivate { get { return cLinkPrivate.UnformattedBrzOrtID; } set { cLinkPrivate.BrzOrtID = value; } }
		[Browsable(false)]
		public override double pitEndCalc
		{
			// Example: haLaenge2D 12.0 and a manhole pit length of 2.0 give 11.0 when the global
			// manhole-pit option is on. Without an end manhole or with the option off, the full 2D
			// length is returned.
			get
			{
				// prüfen, ob eigenes Schacht vorliegt
				double length = haLaenge2D;
				if (endManhole != null)
				{
					if (WeldeLin.Get().isManholePitConn) // immer extra Grubenlänge für Haltungen mit Schacht
					{
						length = System.Math.Round(length - endManhole.SchachtGrubenLaenge / 2, 3);
					}
				}
				return length;
			}
		}
		[Browsable(false)]
		public double pitStartCalc
		{
			// Example: PitSub 3.0 and a start extension of -0.5 give 2.5. The absolute value is
			// subtracted, so the sign is ignored, and extensions below 0.00001 count as none.
			get
			{
				double length = PitSub;
				if (System.Math.Abs(GrabenverlaengerungAnfang) > 0.00001) length = PitSub - System.Math.Abs(GrabenverlaengerungAnfang);
				return length;
			}
		}

		[Browsable(false)]
		public double AuflagerStaerke
		{
			// A global fixed thickness wins. Otherwise the support type chooses the rule.
			// Fuenftel: 0.1 + d/5000 with a floor of 0.15 (d=150 gives 0.13, raised to 0.15; d=400
			// gives 0.18). Zehntel: 0.1 + d/10000 with a floor of 0.1. Liste: a lookup by diameter
			// and material. Any other type gives 0.
			get
			{
				double erg = 0;
				if (WeldeLin.Get().auflagerTypHaDicke) return WeldeLin.Get().optDickeAuflagerHausanschl;
				else switch ((int)WeldeLin.Get().auflagerTyp)
					{
						case (int)WeldeLin.supportType.fuenftel:
							erg = .1 + ((double)this.durchmesser) / 5000;
							if (erg < .15) erg = .15;
							return erg;

						case (int)WeldeLin.supportType.zehntel:
							erg = .1 + ((double)this.durchmesser) / 10000;
							if (erg < .1) erg = .1;
							return erg;
						case (int)WeldeLin.supportType.liste:
							return WeldeLin.Get().getSupportFromList(this.durchmesser, this.material);
					}
				return erg;
			}
		}
		[Browsable(false)]
		public GeoPoint BeschriftungStation { get { return beschriftungStation; } }
		[Browsable(false)]
		public List<SewerParts3D> CalcCylinders3D { get { return calcCylinders3D; } }

		[Browsable(false)]
		public List<quantityObjAtStation> QuantityStationList
		{
			get { return quantityStationListCut; }
		}
		[Browsable(false)]
		public double KostentraegerStation { get => kostentraegerStation; set => kostentraegerStation = value; }
		[Browsable(false)]
		public List<formstuecke> FormstuckList { get => formstuckList; set => formstuckList = value; }
		[Browsable(false)]
		public bool ExcavationModePlanum { get => excavationModePlanum; set => excavationModePlanum = value; }
		[Browsable(false)]
		public List<GARVOTOR_soilExchange> BodenAustausch { get => bodenAustausch; set => bodenAustausch = value; }
		[Browsable(false)]
		public double Versatz { get => versatz; set => versatz = value; }
		[Browsable(false)]
		public double Abstand { get => abstand; set => abstand = value; }
		[Browsable(false)]
		public string StutzenMaterial { get => stutzenMaterial; set => stutzenMaterial = value; }
		[Browsable(false)]
		public GarvotorSchacht ConnectedManhole { get => connctedManhole; set => connctedManhole = value; }
		/// <summary>
		/// True when the 2D length exceeds the start pit; reading PitSub here may recompute it.
		/// </summary>
		[Browsable(false)]
		public bool HasOwnPit {
			get
			{
				return this.haLaenge2D > PitSub;
			}
		}
		/// <summary>
		/// The getter recalculates through calcPitSub on every read unless a fixed start is set.
		/// The setter always writes pitStart, but while hasFixPitStart is true, pitStartFix is
		/// still what gets read.
		/// </summary>
		[Browsable(false)]
		public double PitSub {
			get
			{
				if (!hasFixPitStart)
				{
					this.calcPitSub();
					return this.pitStart;
				}
				else
					return this.pitStartFix;
			}
			set
			{
				this.pitStart = value;
			}
		}
		[Browsable(false)]
        public GeoPoint Beschriftung { get => beschriftung; set => beschriftung = value; }
		[Browsable(false)]
		public GeoPoint BeschriftungEnde { get => beschriftungEnde; set => beschriftungEnde = value; }

		[Browsable(false)]
		public string _ConnText { get { return this.getDisplayText(); } }
		[Browsable(false)]
		public string PipeManufactor { get => pipeManufactor; set => pipeManufactor = value; }

		[Browsable(false)]
		public AnschlussLage LageAnschluss { get => lageAnschluss; set => lageAnschluss = value; }
		[Browsable(false)]
		public bool _IsAtManhole { get => isAtManhole; set => isAtManhole = value; }
        [Browsable(false)]
		public override string Bezeichnung { get => bezeichnung; set => bezeichnung = value; }
		[Browsable(false)]
		public string RedStueck { get => redStueck; set => this.redStueck = value; }
		[Browsable(false)]
		public string d11Description
		{
			get
			{
				string ret = "";
				// Only house connections are labelled with the connection number; every other
				// connector type gets the trench number label.
				if (this.anschlussType == haTypeList.Hausanschluss) ret = "Anschluss-Nr.: " + this.nummer;
				else ret = "Graben-Nr.: " + this.nummer;
				return ret;

			}
		}
		[Browsable(false)]
		public GarvotorHaltung Haltung { get => haltung; set => haltung = value; }

		[DisplayName("an Haltung")]
		[Browsable(false)]
		public string HaltungNummer
		{
			get
			{
				// Returns the literal text "null" rather than a null reference when no pipe is
				// assigned.
				if (this.haltung == null) return "null";
				return this.haltung.Nummer;
			}
		}
		[DisplayName("an Anschluss")]
		[Browsable(false)]
		public GarvotorHausanschluss ParentConnector { get => parentConnector; set => parentConnector = value; }

		[Browsable(false)]
		public override string Material { get => material; set => material = value; }

		[Browsable(false)]
		public int Durchmesser { get => durchmesser; set => durchmesser = value; }

		/// <summary>
		/// Dividing by 1000.0 keeps the fraction: 250 mm gives 0.25, where integer division would
		/// give 0.
		/// </summary>
		[Browsable(false)]
		public double DurchmesserM { get { return (double)(this.durchmesser / 1000.0); } }

		/// <summary>
		/// Outer diameter adds the wall twice. Example: 250 mm and 10 mm wall give 270 / 1000 =
		/// 0.27.
		/// </summary>
		[Browsable(false)]
		public double AussenDurchmesserInM { get { return Math.Round((this.durchmesser + (2.0 * wandstaerke)) / 1000.0, 3); } }
		[Browsable(false)]
		public double DistTopToBottom
		{
			get
			{
				// Adds the wall only once. Example: 250 mm and 10 mm give 0.26.
				return (this.Durchmesser + this.Wandstaerke) / 1000.0;
			}
		}
		[Browsable(false)]
		public double Wandstaerke { get => wandstaerke; set => wandstaerke = value; }

		[Browsable(false)]
		public double Station
		{
			// The connecting point carries the station. Without one, the getter returns 0 and the
			// setter does nothing.
			get
			{
				if (this.ConnectingPoint != null)
					return ConnectingPoint.Station;
				else
					return 0.0;
			}
			set
			{
				if (this.ConnectingPoint != null)
					ConnectingPoint.Station = value;
			}
		}
		[Browsable(false)]
		public double HoeheSohleEnde
		{
			// -999 marks a missing end point; the setter is ignored in that case.
			get
			{
				if (this.pipeAxis3D.hasEndPoint()) return this.EndPoint.Z;
				return -999;
			}
			set
			{
				if (this.pipeAxis3D.hasEndPoint()) this.EndPoint.Z = value;
			}
		}
		[Browsable(false)]
		public double TiefeSohleEnde
		{
			get
			{
				return PipeAxis3D.endPointDepth;
			}
		}
		[Browsable(false)]
		public garvotorConnectorAxis PipeAxis3D { get => pipeAxis3D; set => pipeAxis3D = value; }
		[Browsable(false)]
		public connectionVertex ConnectingPoint
		{
			get
			{
				return pipeAxis3D.ConnectingPoint;
			}
		}
		[Browsable(false)]
		public endVertex EndPoint
		{
			get
			{
				return pipeAxis3D.EndPoint;
			}
		}
		[Browsable(false)]
		public double Length3Dgeom { get => length3Dgeom; }

		[Browsable(false)]
		public double Length3DpublicManual { get => length3DpublicManual; set => length3DpublicManual = value; }

		[Browsable(false)]
		public double Length3DprivateManual { get => length3DprivateManual; set => length3DprivateManual = value; }

		[Browsable(false)]
		public double Length3DPublic
		{
			// With a split, the 3D length along the axis up to the cost-bearer station; without
			// one, the whole geometric 3D length.
			get
			{
				if (kostentraegerStation > 0)
					return pipeAxis3D.getLength3DUntilStat(kostentraegerStation);
				return Length3Dgeom;
			}
			
			
		}
		[Browsable(false)]
		public double Length3DPrivat
		{
			
			get
			{
				// The 3D length from the split station to the end; 0 when there is no split.
				if (kostentraegerStation > 0)
					return pipeAxis3D.getLength3DFromStat(kostentraegerStation);
				return 0;
			}
		}
		[Browsable(false)]
		public double Length2DPublic
		{
			get
			{
				// The split station itself serves as the 2D public length, since stations are
				// measured from the connecting point.
				return kostentraegerStation;
			}
		}
		[Browsable(false)]
		public double Length2DPrivat
		{
			get
			{
				// Example: haLaenge2D 15 and split at 6 give 9. With no split it equals the whole
				// 2D length.
				return haLaenge2D - kostentraegerStation;
			}
		}

		[Browsable(false)]
		public double LengthManualTotal
		{
			get
			{
				return (this.length3DprivateManual + this.length3DpublicManual);
			}
		}
		[Browsable(false)]
		public double SiginficantLengthTotal
		{
			// With isUserLenght the sum of the two manual lengths is used; otherwise the geometric
			// 3D length is used.
			get
			{
				if (isUserLenght) return this.LengthManualTotal;
				else
					return this.length3Dgeom;
			}
		}
		[Browsable(false)]
		public double SiginficantLengthPrivate
		{
			get
			{
				if (isUserLenght) return this.length3DprivateManual;
				return this.Length3DPrivat;
			}
		}
		[Browsable(false)]
		public double SiginficantLengthPpublic
		{
			get
			{
				if (isUserLenght) return this.length3DpublicManual;
				return this.Length3DPublic;
			}
		}

		[Browsable(false)]
		public double HaLaenge2D
		{
			// A real 2D length of exactly 0 makes every read call setlength2D again.
			get {
				if (this.haLaenge2D == 0) this.setlength2D();
				return this.haLaenge2D;
			}
		}

		[Browsable(false)]
		public double HaGrabenbreite { get => haGrabenbreite; set => haGrabenbreite = value; }
		[Browsable(false)]
		public bool IsNormWidth { get => this._isNormWidth; set => this._isNormWidth = value; }
		[Browsable(false)]
		public double dickeUnterSohle
		{
			get
			{
				// Wall in metres plus support. Example: 10 mm wall and 0.15 support give 0.16.
				return System.Math.Round(this.Wandstaerke / 1000 + AuflagerStaerke, 3);
			}
		}
		[Browsable(false)]
		public double PipeArea
		{ get { return Math.PI * AussenDurchmesserInM * AussenDurchmesserInM / 4; } }

		public double GetSignificantLength(bool isPrivatePart)
		{
			// Below 0.001 the connector counts as unsplit and the total is returned, whichever
			// part is asked for.
			if (this.kostentraegerStation < 0.001) return this.SiginficantLengthTotal;
			if (isPrivatePart) return this.SiginficantLengthPrivate;
			return this.SiginficantLengthPpublic;
		}

		public void calcGrabenverlaengerungen()
		{
			// Computes the end extension first, then the start extension; the success flags are
			// not used.
			bool worked = this.CreatePitExtension(true);
			bool worked2 = this.CreatePitExtension(false);
		}
		public override bool CreatePitExtension(bool isEnd)
		{
			// With an end manhole and the global manhole-pit option on, the end extension is 0,
			// because pitEndCalc already subtracts half the manhole pit length.
			if (isEnd && endManhole != null)
				if (WeldeLin.Get().isManholePitConn)
				{
					SetPitProlongation(0);
					return true;
				}

			double newValue = 0; bool ret = false;
			string refStr = grabenverlaengerungAnfFormel;
			if (isEnd) refStr = GrabenverlaengerungEndeFormel;
			// An empty formula first sets 0 and success, but still goes on to parsing and, if that
			// fails, to the formula lookup, which decides the final values.
			if (refStr == string.Empty) { newValue = 0; ret = true; }
			// A comma decimal is turned into a point before parsing, so "0,5" and "0.5" both give
			// 0.5. Parsing uses the invariant culture. Anything that is not a number is treated
			// as the name of a user formula.
			if (double.TryParse(refStr.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out newValue)) ret = true;
			else
			{
				// The formula is evaluated against this connector. An unknown name or a failed
				// calculation gives 0 and false.
				GARVOTOR_UserFormula f = WeldeLin.Get().findFormulaByName(refStr);
				if (f != null)
				{
					if (f.CalculateFormula(this, true))
					{
						newValue = f.Result; ret = true;
					}
					else
					{
						newValue = 0; ret = false;
					}
				}
				else
				{
					newValue = 0; ret = false;
				}
			}
			// The end value goes through SetPitProlongation, while the start value is kept in the
			// local field.
			if (isEnd) SetPitProlongation(newValue);
			else grabenverlaengerungAnfang = newValue;
			return ret;
		}

		[Browsable(false)]
		public double startGefaellePromille
		{
			get
			{
				// Slope in per mille between the connecting point and the second polygon vertex.
				// Example: 0.10 m drop over vStation 5.0 gives 20.00. This needs at least two
				// vertices; a vStation of 0 gives an infinite or NaN double result.
				return System.Math.Round(((((connVertex)this.PipeAxis3D.ConnectingPoint).Z) - (((connVertex)this.PipeAxis3D.PipePolygon[1]).Z)) / this.PipeAxis3D.PipePolygon[1].vStation * 1000, 2);
			}
		}
		[Browsable(false)]
		public string GrabenverlaengerungAnfFormel { get => grabenverlaengerungAnfFormel; set => grabenverlaengerungAnfFormel = value; }
		[Browsable(false)]
		public double GrabenverlaengerungAnfang
		{
			get
			{
				return grabenverlaengerungAnfang;
			}
		}
		[Browsable(false)]
		public PipeBranch Abzweig { get => abzweig; set => abzweig = value; }
		[Browsable(false)]
		public override string ObjectType
		{
			get
			{
				return EnumTools.GetDescriptionFromEnumVal(FilterObjectTypes.Anschluß);
			}
		}
		[Browsable(false)]
		public override double DurchmesserMM { get { return Durchmesser; } }
		[Browsable(false)]
		public override entwTypeList EntwaesserungsTyp { get { return entwaesserungsType; } }
		[Browsable(false)]
		public override haTypeList AnschlussTyp { get { return anschlussType; } }
		[Browsable(false)]
		public override double Schachttiefe { get { return PipeAxis3D.endPointDepth; } }
		[Browsable(false)]
		public override double DiameterParentConnector
		{
			// Falls back to the pipe's width, so either a parent connector or a pipe must be set.
			get
			{
				if (ParentConnector != null) return ParentConnector.Durchmesser;
				return Haltung.Breite;
			}
		}
		[Browsable(false)]
		public override bool HasEndManhole { get { return endManhole != null; } }
		[Browsable(false)]
		public override Guid KostentraegerID
		{
			// Reading returns the public-part cost-bearer ID; writing goes through the
			// user-assignment path.
			get { return GetSignificantCostBearerID(false); }
			set { SetCostUnitByUser(value); }
		}
		[DisplayName("Typ")]
		[Browsable(false)]
		public string AnschlussType { get { return Erweiterungsmethoden.GetDescription(anschlussType); } }
		[DisplayName("Art")]
		[Browsable(false)]
		public string EntwaesserungsTypName { get { return Erweiterungsmethoden.GetDescription(entwaesserungsType); } }

		public GarvotorHausanschluss createNewCopy()
		{
			// Copies only material, pipe, fitting, position and extension-formula settings.
			// Geometry, numbers, lengths and links stay at their defaults. The parent connector is
			// the same shared instance.
			GarvotorHausanschluss erg = new GarvotorHausanschluss();
			erg.Material = this.material;
			erg.Durchmesser = this.durchmesser;
			erg.pipeManufactor = this.pipeManufactor;
			erg.PipeID = this.pipeID;
			erg.Wandstaerke = this.wandstaerke;
			erg.ComponentType = this.ComponentType;
			erg.stutzenMaterial = this.stutzenMaterial;
			erg.stutzenType = this.stutzenType;
			erg.LageAnschluss = this.lageAnschluss;
			erg.anschlussType = this.anschlussType;
			erg.GrabenverlaengerungAnfFormel = this.GrabenverlaengerungAnfFormel;
			erg.GrabenverlaengerungEndeFormel = this.GrabenverlaengerungEndeFormel;
			erg.parentConnector = this.parentConnector;
			return erg;
		}
		public void CopyValues(GarvotorHausanschluss other)
		{
			// The axis, both label points and the fittings are copied. Pipe, manholes and parent
			// connector stay shared references. The axis is copied first so the later Station
			// assignment writes into the new axis.
			this.pipeAxis3D = other.pipeAxis3D.createCopy();
			this.nummer = other.nummer;
			this.bezeichnung = other.bezeichnung;
			this.cLink.Azid = other.cLink.Azid;
			this.cLink.KtID = other.cLink.KtID;
			this.cLinkPrivate.Azid = other.cLinkPrivate.Azid;
			this.cLinkPrivate.KtID = other.cLinkPrivate.KtID;
			this._ObjectID = other._ObjectID;
			this.parentConnector = other.parentConnector;
			this.haltung = other.haltung;
			this.connctedManhole = other.connctedManhole;
			this.endManhole = other.endManhole;
			this.isAtManhole = other.isAtManhole;
			this.isExisting = other.isExisting;
			this.isDewatering = other.isDewatering;
			this.TotalFinalizationPlaned = other.TotalFinalizationPlaned;
			this.TotalFinalizationReal = other.TotalFinalizationReal;
			this.excavationModePlanum = other.excavationModePlanum;
			this.isTopSoilNew = other.isTopSoilNew;
			this.anschlussType = other.anschlussType;
			this.abstand = other.abstand;
			this.versatz = other.versatz;
			this.kostentraegerStation = other.kostentraegerStation;
			this.endDrainAngle = other.endDrainAngle;
			this.ComponentType = other.ComponentType;
			this.haLaenge2D = other.haLaenge2D;
			this.length3Dgeom = other.length3Dgeom;
			this.length3DpublicManual = other.length3DpublicManual;
			this.length3DprivateManual = other.length3DprivateManual;
			this.isUserLenght = other.isUserLenght;
			this.haGrabenbreite = other.haGrabenbreite;
			this._isNormWidth = other._isNormWidth;
			this.lageAnschluss = other.lageAnschluss;
			// Works only because pipeAxis3D was replaced above; the station is set on the copied
			// connecting point.
			this.Station = other.Station;
			this.beschriftung = other.beschriftung.createCopy();
			this.beschriftungEnde = other.beschriftungEnde.createCopy();
			this.copyFormstuecke(other);
			this.redStueck = other.redStueck;
			this.stutzenType = other.stutzenType;
			this.durchmesser = other.durchmesser;
			this.pipeManufactor = other.pipeManufactor;
			this.pipeID = other.pipeID;
			this.material = other.material;
			this.stutzenMaterial = other.stutzenMaterial;
			this.entwaesserungsType = other.entwaesserungsType;
			this.wandstaerke = other.wandstaerke;
			this.endPosiotionUnknown = other.endPosiotionUnknown;
			this.captureMode = other.captureMode;
			this.captureModeAngle = other.captureModeAngle;
			this.captureAngle = other.captureAngle;
			this.offSet = other.offSet;
			this.is45Degree = other.is45Degree;
			this._BrzOrtID = other._BrzOrtID;
			this._BrzOrtIDprivate = other._BrzOrtIDprivate;
			this.GrabenverlaengerungAnfFormel = other.GrabenverlaengerungAnfFormel;
			this.GrabenverlaengerungEndeFormel = other.GrabenverlaengerungEndeFormel;
		}

		public void copyFormstuecke(GarvotorHausanschluss other)
		{
			// The target list is emptied before copies of each source fitting are added, so no old
			// entries remain.
			this.formstuckList.Clear();
			foreach (formstuecke f in other.formstuckList)
			{
				this.formstuckList.Add(f.createCopy());
			}
		}

		public override void MoveByOffset(double offsetEast, double offsetNorth)
		{
			// A label X of 0 is treated as unset, so that label stays at 0. The end label, every
			// polygon vertex and any end manhole are always shifted.
			if (Beschriftung.X != 0)
				Beschriftung.AddOffset2D(offsetEast, offsetNorth);
			BeschriftungEnde.AddOffset2D(offsetEast, offsetNorth);
			foreach (connVertex c in PipeAxis3D.PipePolygon)
			{
				c.AddOffset2D(offsetEast, offsetNorth);
			}
			if (endManhole != null) endManhole.MoveByOffset(offsetEast, offsetNorth);
		}

		public void UpdateLOrdinalNumbers(IReadOnlyDictionary<string, PositionStufe> oldToNew)
		{
			// Each stored ordinal number is passed through the old-to-new map. This covers the
			// position list, every fitting, and both the install and removal numbers of each extra
			// object.
			foreach (var item in this.OzList)
			{
				item.OZ = WeldeLin.Get().UpdateLOrdinalNumber(oldToNew , item.OZ);
			}

			foreach(var item in this.FormstuckList)
			{
				item.OZ = WeldeLin.Get().UpdateLOrdinalNumber(oldToNew, item.OZ);
			}
			foreach (connectorObjects item in this.extraObjects.ObjectList)
			{
				item.OZ_Einbau = WeldeLin.Get().UpdateLOrdinalNumber(oldToNew, item.OZ_Einbau);
				item.OZ_Ausbau = WeldeLin.Get().UpdateLOrdinalNumber(oldToNew, item.OZ_Ausbau);
			}
		}
		#endregion

	}
}
