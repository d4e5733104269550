/*
 * Models one manhole node of a sewer network. It holds the shaft's center point, its standard
 * shaft plus any extra entry shafts, the connected pipes, soil layers, pavement and quantity
 * containers. From the center Z, the cover Z, the old ground level and global options read through
 * WeldeLin.Get(), it derives depths, pit dimensions and planum elevations. The list of connected
 * pipes decides whether the manhole counts as an end manhole, where its cover is placed, and how
 * it is classified for export and point identification. Both constructors create the standard
 * shaft before anything else, because most geometric properties dereference it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

using fennoNor;
using solvino;
using DevExpress.XtraLayout;
using GeometrieManager;

using lorlaZa;
using solsaBex;
using dalbetia;

using solvino.CalleVia;
using solvino.drareTra;
using System.ComponentModel;
using torvaRel;
using WeldeLin;

namespace WeldeLin
{ 
	/// <summary>
	/// Summary description for STANDARDSCHACHT.
	/// </summary>
	public partial class GarvotorSchacht : weldelinObjekt,
		garvotor_interface_drawable,
		dalbetia_interface,
		garvotor_interface_grip,
        IComparable<GarvotorSchacht>,
        IGlobalChangeable,
        IRegenerateLocalGraphic,
        ICalleViaImportUpdatable
    {
        #region vars

        /// <summary>
        /// Shared geometry helper; SetCoverPosition uses it to project the center onto a pipe line
        /// and to get a direction angle.
        /// </summary>
        private GeoTool geo = GeoTool.Get();

		// standard
		private EntryShaft standardShaft;
        /// <summary>
        /// Extra entry shafts beyond the standard one. EntryShafts exposes them read-only, and
        /// AllEntryShafts, AllParts3D and AllManholeParts combine them with the standard shaft's
        /// data.
        /// </summary>
        private List<EntryShaft> entryShafts = new List<EntryShaft>();

		/// <summary>
		/// Order-template selections for delivery plant, base part and connecting system; within
		/// this file they are only declared.
		/// </summary>
		CaldeDex.OrderTemplateSupplier deliveryPlant;
		CaldeDex.OrderTemplateItem basePartDesign;
		CaldeDex.OrderTemplateItem connectingSystem;    
        /// <summary>
        /// Starts as Guid.Empty until a survey point is assigned.
        /// </summary>
        Guid surveyPointID = Guid.Empty;

        // options
        private string matTopSection = "Stahlbeton";
		/// <summary>
		/// Backing value for the Material override; the top section material is kept separately in
		/// matTopSection.
		/// </summary>
		private string material = "Stahlbeton";
		private bool transportAnchors = true;
		private bool hasPanel = false;
		private FbsManholeOrder.BanquetHeights banquetHeight = FbsManholeOrder.BanquetHeights.half;
		private FbsManholeOrder.ClimbingSystems climbingSystem = FbsManholeOrder.ClimbingSystems.Step;
		public bool isPrivate;
		public bool isRainInlet;
		private FbsManholeOrder.Coatings coating = FbsManholeOrder.Coatings.No;
		private DateTime deliveryDate = DateTime.MinValue;
		private ConcreteQualities concreteQualitiy = ConcreteQualities.C35_45;
		public double cutBack = 0.15;

		public GarvotorHausanschluss connectedConn;

        // shaft interface variables
        private graphicInteractiveContext GIglobal;

		// normale schächte
		private double basisDurchmesser = EntryDiameterDefault; //1.0;
		/// <summary>
		/// Wall, floor and working-space widths are in meters, like basisDurchmesser (DurchmesserMM
		/// multiplies it by 1000). The Wandstaerke and Arbeitsraum properties return 0 for fictive
		/// manholes, while SchachtAussendurchmesser and SchachtGrubenLaenge read these fields
		/// directly.
		/// </summary>
		private double wandstaerke = 0.1;
		private double bodenstaerke = 0.3;
		private double arbeitsraum = 0.5;
		/// <summary>
		/// Soil layers and horizons of the pit; the SoilLayers setter replaces the whole list.
		/// </summary>
		private List<manHoleLayer> soilLayers = new List<manHoleLayer>();
		private List<ManholePitHorizon> soilHorizons = new List<ManholePitHorizon>();
		/// <summary>
		/// Shape category (round, polygonal, fictive) that selects the branches in depth, wall,
		/// export and classification code; the type constructor sets it through SetManholeType.
		/// </summary>
		private GarvotorSchacht.schachtTypeList manholeType;
        public entwTypeList entwaesserungsType;
        private manholeExtraPositions mepContainer;
        public List<pipeIntersection> intersecRain;
        public List<pipeIntersection> intersecDirt;
        /// <summary>
        /// Offsets for cover, center and label placement; each starts as a fresh default
        /// coordOffset rather than null.
        /// </summary>
        private coordOffset coverOffset = new coordOffset();
		private coordOffset centerOffset = new coordOffset();
		private coordOffset textOffset = new coordOffset();

        // variables for 3D
        private List<SewerParts3D> objects3D = new List<SewerParts3D>();
		/// <summary>
		/// Sort key used by CompareTo; an empty string sorts before any non-empty key.
		/// </summary>
		public string sortString = "";
        public string otherThread = "";
        public string cutID = "";
		/// <summary>
		/// Center point of the shaft. Its Z is the level from which Schachttiefe measures up to the
		/// cover and SchachtGrubenSohle measures down through floor and bedding.
		/// </summary>
		private GeoPoint3D schachtmitte = new GeoPoint3D();
		public CommonDataInfoTextSimple textBlock = new CommonDataInfoTextSimple();
		/// <summary>
		/// Label position, moved by the Beschriftung property; beschriftungWinkel holds the label
		/// angle.
		/// </summary>
		private GeoPoint beschriftung = new GeoPoint();

		/// <summary>
		/// Fall settings are only stored and exposed here, automatic by default with a fixed fall
		/// of 0.
		/// </summary>
		private bool isAutomaticFall = true;
		private double fixFall = 0;
		public bool isEditMode;
		public double station;

        /// <summary>
        /// Pipes that meet at this manhole. Their count, order and Manhole1/Manhole2 links drive
        /// IsEndManhole, AllowPitProlongationStart, SetCoverPosition and the point classification
        /// methods. The setter swaps in the caller's list instance.
        /// </summary>
        private List<GarvotorHaltung> connectedPipeList = new List<GarvotorHaltung>();

		public string firstNewPipeName = "";
		public string typeName = "";
		private string gerinneTyp = "gefertigt";

		/// <summary>
		/// pitShape starts null, while polyShape always exists; MoveByOffset shifts polyShape's
		/// points only for polygonal manholes.
		/// </summary>
		public GeoObjectPolyline3D pitShape;
		public GeoObjectPolyline3D polyShape = new GeoObjectPolyline3D();
        // sketch realted offsets
        public manHoleMoveCoord locMoveCoord;
        public manHoleMoveCoord oldCoordBackup;

		/// <summary>
		/// nextPitWidth starts at -1 and hasUserSetPitWidth at false; both are exposed unchanged
		/// through _NextPitWidth and _HasUserSetPitWidth.
		/// </summary>
		private bool hasUserSetPitWidth = false;
        private double nextPitWidth = -1;
        
        /// <summary>
        /// Excavation quantity containers. Only AushubMengeListe is created here; quantityPlanum,
        /// soilRemoval and trenchShoring stay null until assigned.
        /// </summary>
        private List<QuantityContainer> aushubMengeListe = new List<QuantityContainer>();
        private QuantityContainer quantityPlanum;
        private QuantityContainer soilRemoval;
        private QuantityContainer trenchShoring;

        private garvotor_interface_oberbauten3D_oberbau oldPAvement;
        private garvotor_interface_oberbauten3D_oberbau newPAvement;

        /// <summary>
        /// Pipe (or house connection) at which pit quantities are calculated. _PlanumHeight and
        /// AllowPitProlongationStart read the pipe link, and null sends _PlanumElevation to its
        /// no-pipe branch.
        /// </summary>
        private GarvotorHaltung quantityCalculatedAtPipe;
        private GarvotorHausanschluss quantityCalculatedAtConn;
        public bool mainMassesDone;

        private double pavementCutThicknes;
        private double pavementFillThicknes;

        private bool hasTextOffset = false;

        private double buildingTop;
        private double buildingCeilingThickness;
        public bool isPitCalculated = false;
        /// <summary>
        /// Old ground level; the value 0 is treated as "not set" by SignificantGroundLevelOld,
        /// _strSoilHeight and _strRealSoilHeight.
        /// </summary>
        private double groundLevelOld;
        public double beschriftungWinkel = 0;

        #endregion vars

        #region Construction
        /// <summary>
        /// Parameterloser Konstruktor
        /// </summary>
        public GarvotorSchacht() : base()
		{
			// The standard shaft must exist before any property access, since Deckelmitte,
			// Schachttiefe and the ground-level getters dereference it without a null check.
			standardShaft = new EntryShaft(this._ObjectID);
        }

		public GarvotorSchacht(GarvotorSchacht.schachtTypeList manholeType) : base()
		{
			standardShaft = new EntryShaft(this._ObjectID);
			// Runs after the standard shaft is created, so the type setup can already use it.
			SetManholeType(manholeType);
		}

		#endregion Construction

		#region Menberfunktionen
		/// <summary>
		/// Default dimensions in meters for cone, cover height, entry diameter and cover opening;
		/// the field basisDurchmesser starts from EntryDiameterDefault.
		/// </summary>
		public static double ConeHeightDefault = 0.6; // Die Höhe des Kegelstücks
        public static double CoverHeightDefault = 0.18; // Die Höhe des Deckels

        public static double EntryDiameterDefault = 1.0; // Der Durchmesser des Schachteinstiegs
        public static double CoverDiameterDefault = 0.625; // Der Lochdurchmesser des Schachtdeckels
		/// <summary>
		/// Start angle for sketches, 3/2·π radians, which is 270 degrees.
		/// </summary>
		public static double startAngleSketch = (3.0d / 2.0d) * Math.PI;


        /// <summary>
        /// A single static point shared by all manhole instances.
        /// </summary>
        static GeoPoint tempTextPoint = new GeoPoint();

        #region Sortierung

        public int CompareTo(GarvotorSchacht other)
        {
            // Orders manholes by sortString using culture-sensitive string comparison; a null
            // other throws.
            return sortString.CompareTo(other.sortString);
        }

        #endregion

        [Browsable(false)]
        public ReadOnlyCollection<EntryShaft> EntryShafts
        {
            get
            {
                // Read-only wrapper over the live list, so callers see later additions but cannot
                // modify it.
                return entryShafts.AsReadOnly();
            }
        }

        [Browsable(false)]
        public ReadOnlyCollection<EntryShaft> AllEntryShafts
        {
            get
            {
                // Builds a new list on every call, with the standard shaft first and then the
                // entry shafts in their stored order.
                List<EntryShaft> entryShafts = new List<EntryShaft>() { StandardShaft };
                entryShafts.AddRange(EntryShafts);

                return entryShafts.AsReadOnly();
            }
        }

        [Browsable(false)]
        public double DistCoverCenter
        {
            get
            {
                // Distance from shaft center to cover center, half the difference between inner
                // and cover diameter. For example (1.0 − 0.625) / 2 = 0.1875, using the default
                // cover diameter when there is no standard shaft.
                if (standardShaft == null)
                {
                    return (basisDurchmesser - CoverDiameterDefault)/2;
                }
                return (basisDurchmesser - standardShaft.UpperDiameter)/2;
            }
        }

        #region Properties

        /// <summary>
        /// Gibt einen Text zurück, welcher die Schachttiefe angibt und im Schachtdialog steht
        /// </summary>
        [DisplayName("Typ")]
        [Browsable(false)]
        public String SchachtTypeAsString
		{
			get
			{
				return this.manholeType.ToString();
			}
		}
        /// <summary>
        /// Gibt Kunststruktur, Mauerwerk oder (Stahl)Beton zurück
        /// </summary>
        [Browsable(false)]
        [DisplayName("Art")]
        public string EntwaesserungsType
        {
            get
            {
                return entwaesserungsType.GetDescription();
            }
        }

        [Browsable(false)]
        public string MatTopSection
        {
            get
            {
                return matTopSection;
            }
            set
            {
                matTopSection = value;
            }
        }

        [Browsable(false)]
        public override string Bezeichnung
        {
            get
            {
                return this.bezeichnung;
            }
            set
            {
                this.bezeichnung = value;
            }
        }

        [Browsable(false)]
        [DisplayName("Material")]
        public override string Material
        {
            get
            {
                return this.material;
            }
            set
            {
                this.material = value;
            }
        }

        [Browsable(false)]
        public double lengthInManhole
        {
            get
            {
                // Pipe length inside the manhole: half the inner diameter for round manholes (1.0
                // gives 0.5), 0 for polygonal and fictive ones.
                if (this.manholeType != schachtTypeList.rund)
                    return 0;
                else
                    return this.BasisDurchmesser / 2;
            }
        }

        [Browsable(false)]
        public List<SewerParts3D> AllParts3D
        {
            get
            {
                // Copies objects3D into a new list before appending entry-shaft parts, so adding
                // to the result does not change objects3D.
                List<SewerParts3D> parts3D = new List<SewerParts3D>(objects3D);
                foreach (EntryShaft entryShaft in EntryShafts)
                {
                    parts3D.AddRange(entryShaft.Parts3D);
                }
                
                return parts3D;
            }
        }

        [Browsable(false)]
        public List<SewerParts3D> _Objects3D
        {
            get
            {
                return this.objects3D;
            }
        }

        [Browsable(false)]
        public string _strPlanumHeight(GarvotorHaltung actPipe)
		{
            // Returns an empty string when the planum lies within 5 mm of the old ground level,
            // otherwise "- PL = " plus the elevation with two decimals.
            double plnHeight = _PlanumElevation(actPipe);
			
			if(Math.Abs(plnHeight - SignificantGroundLevelOld) < 0.005)
			{
				return "";
			}

			return "- PL = " + talneRa.formatTool.formatedStr(plnHeight, 2);
		}

        [Browsable(false)]
        public double _PlanumElevation(weldelinObjekt sewerObject, bool isOld = false)
        {
            double pitDepth = 0;
            GarvotorHaltung actPipe = null;
            GarvotorHausanschluss actConn = null;

            // Classifies the object as a pipe or a house connection; any other type behaves like
            // null.
            if (sewerObject is GarvotorHaltung)
                actPipe = (GarvotorHaltung)sewerObject;
            else if (sewerObject is GarvotorHausanschluss)
                actConn = (GarvotorHausanschluss)sewerObject;

            if (actPipe == null)
            {
                // House connections supply their own planum at the station of their end point;
                // with neither pipe nor connection, the pavement cut thickness is subtracted from
                // the old ground level.
                if (actConn != null)
                    return actConn.getPlanumElevationAtStation(actConn.EndPoint.innerStation, isOld);

                return SignificantGroundLevelOld - getPavementCutThickness();
            }

            if (actPipe != null)
            {
                // Station along the pipe: 0 when this manhole is the pipe's start, the full pipe
                // length when it is Manhole2.
                if (Equals(actPipe.Manhole2))
                    pitDepth = actPipe.Haltungslaenge;

                // cutHorIndex chooses the source: 2 takes the fill planum, 1 takes the cut planum,
                // and 0 or any other value returns the old ground level.
                if (actPipe.cutHorIndex == 2)
                    return (actPipe.getPlanumHeightFill(pitDepth));

                if (actPipe.cutHorIndex == 1)
                    return (actPipe.getPitPlanumCutHeight(pitDepth));

                if (actPipe.cutHorIndex == 0)
                    return SignificantGroundLevelOld;
            }

            return SignificantGroundLevelOld;
        }

        [Browsable(false)]
        public double _PlanumHeight
        {
            get
            {
                // Planum at the pipe chosen for quantity calculation; when that pipe is null the
                // no-pipe branch of _PlanumElevation applies.
                return _PlanumElevation(quantityCalculatedAtPipe);
            }
        }

        //entspricht direkt der Geländekante
        [Browsable(false)]
        public string _strSoilHeight
        {
            get
            {
                // Empty string when no old ground level was set (value 0).
                if(groundLevelOld != 0)
                {
                    return "- BK = " + string.Format("{0:0.00}", groundLevelOld);
                }
                return "";
            }
        }
        //entspricht der Gelände OK
        [Browsable(false)]
        public string _strRealSoilHeight
        {
            get
            {
                // Fictive manholes report the old ground level as BK, even when it is 0; all
                // others report the cover Z as GÜK.
                if(manholeType == schachtTypeList.fiktiv)
                    return "- BK = " + string.Format("{0:0.00}", groundLevelOld);
                return "- GÜK = " + string.Format("{0:0.00}", ((GeoPoint)standardShaft.CenterCover).Z);
            }
        }

        [Browsable(false)]
        public double SignificantGroundLevelOld
        {
            get
            {
                // Example: groundLevelOld 0 and cover Z 52.30 give 52.30; groundLevelOld 52.10
                // gives 52.10 whatever the cover height.
                if (groundLevelOld != 0)  // altes Handling, dies wird entweder als alter Wert gequoted oder am Eingabe Dialog angegeben
                    return groundLevelOld;
                return ((GeoPoint)standardShaft.CenterCover).Z;
            }
        }

        [Browsable(false)]
        public double GroundLevelOld
        {
            get
            {
                return this.groundLevelOld;
            }
            set
            {
                this.groundLevelOld = value;
            }
        }

        [Browsable(false)]
        public double? GroundLevelNewFictive { get; set; }

        [Browsable(false)]
        public double SignificantGroundLevelNew
        {
            get
            {
                // For real manholes the new ground level is the cover Z; fictive ones use
                // GroundLevelNewFictive, or 0 when that is null.
                if(manholeType != schachtTypeList.fiktiv)
                    return ((GeoPoint)Deckelmitte).Z;
                if (GroundLevelNewFictive != null)
                    return (double)GroundLevelNewFictive;

                return 0;
            }
        }

        [Browsable(false)]
        public double _BuildingTop
        {
            get
            {
                return this.buildingTop;
            }
            set
            {
                this.buildingTop = value;
            }
        }

        [Browsable(false)]
        public double _BuildingCeilingThickness
        {
            get
            {
                return this.buildingCeilingThickness;
            }
            set
            {
                this.buildingCeilingThickness = value;
            }
        }

        [Browsable(false)]
        public int isManholeToCount
        {
            get
            {
                // Only new round manholes are counted (1); existing, polygonal and fictive
                // manholes give 0.
                if(!IsExisting)
                    if (manholeType == schachtTypeList.rund)
                        return 1;

                return 0;
            }
        }

        [Browsable(false)]
        public GeoPoint3D Schachtmitte
        {
            get
            {
                return this.schachtmitte;
            }
            set
            {
                this.schachtmitte = value;
            }
        }

        [Browsable(false)]
        public GeoPoint3D Deckelmitte
        {
            get
            {
                return this.standardShaft.CenterCover;
            }
            set
            {
                this.standardShaft.CenterCover = value;
            }
        }

        [Browsable(false)]
        public GeoPoint Beschriftung
        {
            get
            {
                return this.beschriftung;
            }
            set
            {
                this.beschriftung = value;
            }
        }

        [Browsable(false)]
        public double BasisDurchmesser
        {
            get
            {
                return this.basisDurchmesser;
            }
            set
            {
                this.basisDurchmesser = value;
            }
		}

        [Browsable(false)]
        public double OuterRadius
        {
            get
            {
                // Inner radius plus wall, e.g. 1.0 / 2 + 0.1 = 0.6; for fictive manholes
                // Wandstaerke is 0, so 0.5.
                return this.BasisDurchmesser / 2 + this.Wandstaerke;
            }
        }
        [Browsable(false)]
        public double DeckelDurchmesser
        {
            get
            {
                // Cover diameter belongs to the standard shaft; the getter returns 0 and the
                // setter does nothing when it is missing.
                if (this.standardShaft != null)
                    return this.standardShaft.UpperDiameter;
                return 0;
            }
            set
            {
                if (this.standardShaft != null)
                    this.standardShaft.UpperDiameter = value;
            }
		}

        [Browsable(false)]
        public double Wandstaerke
        {
            get
            {
                if (manholeType == schachtTypeList.fiktiv)
                    return 0;
                return this.wandstaerke;
            }
            set
            {
                this.wandstaerke = value;
            }
		}

        [Browsable(false)]
        public double Bodenstaerke
        {
            get
            {
                return this.bodenstaerke;
            }
            set
            {
                this.bodenstaerke = value;
            }
		}

        [Browsable(false)]
        public double Arbeitsraum
        {
            get
            {
                if (manholeType == schachtTypeList.fiktiv)
                    return 0;
                return this.arbeitsraum;
            }
            set
            {
                this.arbeitsraum = value;
            }
		}

        [Browsable(false)]
        /// <summary>
        /// Länge des letzten Rohrstücks im Schacht
        /// </summary>
        public double RohrlaengeInBaugrube
		{
            get
            {
                // Wall plus working space plus the global shoring thickness; for fictive manholes
                // only the shoring thickness remains.
                return (this.Wandstaerke + this.Arbeitsraum + WeldeLin.Get().optVerbaustaerke);
            }
        }

        [Browsable(false)]
        public override double Schachttiefe
        {
            get
            {
                // Inner depth from cover to center, rounded to millimeters: cover Z 52.30 and
                // center Z 49.80 give 2.5.
                return Math.Round(((GeoPoint)this.standardShaft.CenterCover).Z - ((GeoPoint)this.schachtmitte).Z, 3);
            }
        }

        // !! Schachttiefe un Schachtgrubentiefe sind zwei verschiedene Dinge.
        [Browsable(false)]
        public double SchachtTiefeVonGelaende
        {
            get
            {
                // Like Schachttiefe but measured from SignificantGroundLevelOld, so it differs
                // when an old ground level was entered.
                return Math.Round(((double)SignificantGroundLevelOld - ((GeoPoint)this.schachtmitte).Z), 3);
            }
        }

        //Berechnung der Baugrubentiefe
        [Browsable(false)]
        public double SchachtGrubentiefe
        {
            // Pit depth adds floor thickness and the global bedding thickness below the center:
            // ground 52.30, center 49.80, floor 0.3 and bedding 0.1 give 2.9.
            get
            {
                //MH -> Oberkante Boden
                return Math.Round(((double)SignificantGroundLevelOld - ((GeoPoint)this.schachtmitte).Z + this.Bodenstaerke + WeldeLin.Get().optDickeAuflagerSchacht), 3);
            }
        }

        //Berechnung der Baugrubentiefe
        [Browsable(false)]
        public double SchachtGrubenTiefeFuell
        {
            get
            {
                // Same pit depth but measured from the cover Z instead of the old ground level.
                return Math.Round(((GeoPoint)Deckelmitte).Z - ((GeoPoint)this.schachtmitte).Z + this.Bodenstaerke + WeldeLin.Get().optDickeAuflagerSchacht, 3);
            }
        }



        [Browsable(false)]
        public double SchachtGrubenVerbauTiefe
        {
            get
            {
                // Shoring depth is the pit depth plus an overhang that the global settings compute
                // from that depth.
                return SchachtGrubentiefe + WeldeLin.Get().GetTrenchShoringOverhang(SchachtGrubentiefe);
            }
        }

        [Browsable(false)]
        public double SchachtAussendurchmesser
        {
            get
            {
                // Outer diameter from the raw wall field, 1.0 + 0.1·2 = 1.2, including the wall
                // even for fictive manholes.
                return Math.Round((this.basisDurchmesser + this.wandstaerke * 2), 3);
            }
        }
        [Browsable(false)]
        public double SchachtGrubenLaenge
        {
            get
            {
                // With full shoring the pit length is diameter plus wall and working space on each
                // side, 1.0 + 0.6·2 = 2.2; otherwise the shoring thickness is added per side too,
                // giving 2.3 with 0.05.
                if (WeldeLin.Get().ManholeShoringType == ManholeShoringTypes.full)
                    return Math.Round((this.BasisDurchmesser + ((this.wandstaerke + this.arbeitsraum) * 2)), 3);

                return Math.Round((this.BasisDurchmesser + ((this.wandstaerke + this.arbeitsraum + WeldeLin.Get().optVerbaustaerke) * 2)), 3);
            }
        }

        [Browsable(false)]
        public double SchachtGrubenBreite
        {
            get
            {
                // Pit width doubles the per-side extra width from schachtGrubenMehrbreite and adds
                // the inner diameter.
                return Math.Round((this.BasisDurchmesser + ((schachtGrubenMehrbreite()) * 2)), 3);
            }
        }

        [Browsable(false)]
        public double SchachtGrubenSohle
        {
            get
            {
                // Pit floor elevation: center Z minus floor thickness minus bedding thickness, so
                // 49.80 − 0.3 − 0.1 = 49.40.
                return Math.Round((((GeoPoint)this.schachtmitte).Z - this.Bodenstaerke) - WeldeLin.Get().optDickeAuflagerSchacht, 3);
            }
        }

        [Browsable(false)]
        public double GrundrissFlaecheBaugrube
        {
            get
            {
                // Area and perimeter of the pit come from the 2D outline returned by pitBottom2d.
                return pitBottom2d().CalculateArea();
            }
        }		

		[Browsable(false)]
		public double GrundrissFlaecheSchachtumringAussen
		{
			get
			{
                // Outer outline at wall thickness; Math.Abs keeps the area non-negative whatever
                // sign CalculateArea returns, and a null outline gives 0.
                GeoObjectPolyline outerPoly = GetOuterSurface(this.wandstaerke);
                if (outerPoly != null)
                {
                    return Math.Abs(outerPoly.CalculateArea());
                }

				return 0;
			}
        }
    
        [Browsable(false)]
        public double UmringLaengeBaugrube
		{
			get
			{
				return pitBottom2d().GetLength();
			}
		}
        #region Isybau

        #endregion Isybau

        [Browsable(false)]
        public List<GarvotorHaltung> ConnectedPipeList
		{
			get
			{
				return this.connectedPipeList;
			}
			set
			{
				this.connectedPipeList = value;
			}
		}

        [Browsable(false)]
        public List<QuantityContainer> AushubMengeListe
        {
            get
            {
                return this.aushubMengeListe;
            }
        }

        [Browsable(false)]
        public QuantityContainer QuantityPlanum
        {
            get
            {
                return this.quantityPlanum;
            }
        }

        [Browsable(false)]
        public QuantityContainer SoilRemoval
        {
            get
            {
                return this.soilRemoval;
            }
            set
            {
                this.soilRemoval = value;
            }
        }

        [Browsable(false)]
        public QuantityContainer TrenchShoring
        {
            get
            {
                return this.trenchShoring;
            }
        }

        [Browsable(false)]
        public string CalcAtPipeByUser { get; set; }

        [Browsable(false)]
        public GarvotorHaltung QuantityCalculatedAtPipeLink
        {
            get
            {
                return this.quantityCalculatedAtPipe;
            }
            set
            {
                this.quantityCalculatedAtPipe = value;
            }
        }

        //wenn Schacht an Index 0 steht . so ist es der "Anfangsschacht
        //a ist der Anfangsschacht, b ist der Endschacht

        [Browsable(false)]
        public bool IsEndManhole
        {
            get
            {
                // One pipe means an end manhole; an empty list also ends up true, because its
                // count of new pipes is 0.
                if (connectedPipeList.Count == 1)
                    return true;

                // In a combined system with two pipes, each pipe belongs to its own line when
                // their drainage types differ, which makes this the end; matching types make it a
                // through manhole.
                if (entwaesserungsType == entwTypeList.Kombi)
                {
                    if (connectedPipeList.Count == 2)
                    {
                        if (connectedPipeList[0].EntwaesserungsType != connectedPipeList[1].EntwaesserungsType)
                            return true;

                        return false;
                    }
                }

                // At most one new (non-existing) pipe makes this an end manhole.
                int count = 0;
                foreach (GarvotorHaltung actPipe in connectedPipeList)
                {    
                    if (!actPipe.IsExisting)
                    {
                        count++;
                    }
                }

                if (count <= 1) return true;

                // Otherwise it is an end manhole only when no connected pipe starts here, i.e. all
                // pipes end at it.
                foreach (GarvotorHaltung actPipe in connectedPipeList)
                {
                    if (actPipe.Manhole1.Equals(this))
                        return false;
                }

                return true;
            }
        }

        [Browsable(false)]
        public bool AllowPitProlongationStart
        {
            get
            {
                // Pit prolongation at the start is allowed for a single pipe. With two pipes it is
                // allowed when, outside a combined system, the pipe opposite the quantity pipe is
                // existing, or in a combined system when the two drainage types differ.
                if (connectedPipeList.Count == 1)
                    return true;

                if (connectedPipeList.Count == 2)
                {                    
                    if (quantityCalculatedAtPipe != null && entwaesserungsType != entwTypeList.Kombi)
                    {
                        if (GetOther(quantityCalculatedAtPipe).IsExisting)
                            return true;
                    }                    

                    if (entwaesserungsType == entwTypeList.Kombi)
                    {
                        if (connectedPipeList[0].EntwaesserungsType != connectedPipeList[1].EntwaesserungsType)
                            return true;
                    }

                    return false;
                }
                
                GarvotorHaltung deepPipe;
                int holePosIndex;
                int fixFlowMerge;
                // With zero or more than two pipes the deepest pipe decides: prolongation is
                // allowed when none is found or when it is an existing pipe.
                bool doFix = TryGetDeepestPipe(out deepPipe, out holePosIndex, out fixFlowMerge);

                if (deepPipe == null)
                    return true;

                if (deepPipe.IsExisting)
                    return true;

                return false;
            }
        }

        [Browsable(false)]
        public ReadOnlyCollection<GARVOTOR_Schachtbauteil> StandardParts
        {
            get
            {
                // Parts of the standard shaft only; AllManholeParts adds the entry shafts' parts
                // after them.
                return this.standardShaft.Parts.AsReadOnly();
            }
        }

        [Browsable(false)]
        public ReadOnlyCollection<GARVOTOR_Schachtbauteil> AllManholeParts
        {
            get
            {
                List<GARVOTOR_Schachtbauteil> manholeParts = new List<GARVOTOR_Schachtbauteil>();
                manholeParts.AddRange(standardShaft.Parts);
                foreach(EntryShaft entryShaft in entryShafts)
                {
                    manholeParts.AddRange(entryShaft.Parts);
                }
                return manholeParts.AsReadOnly();
            }
        }

        [Browsable(false)]
        public double _NextPitWidth
        {
            get
            {
                return this.nextPitWidth;
            }
            set
            {
                nextPitWidth = value;
            }
        }

        [Browsable(false)]
        public bool _HasUserSetPitWidth
        {
            get
            {
                return this.hasUserSetPitWidth;
            }
            set
            {
                this.hasUserSetPitWidth = value;
            }
        }

        [Browsable(false)]
        public bool IsAutomaticFall
        {
            get
            {
                return this.isAutomaticFall;
            }
            set
            {
                this.isAutomaticFall = value;
            }
        }

        [Browsable(false)]
        public double FixFall
        {
            get
            {
                return this.fixFall;
            }
            set
            {
                this.fixFall = value;
            }
        }

        [Browsable(false)]
        public GarvotorHausanschluss MassCalculatedAtConn
        {
            get
            {
                return this.quantityCalculatedAtConn;
            }
            set
            {
                this.quantityCalculatedAtConn = value;
            }
        }

		[Browsable(false)]
		public garvotor_interface_oberbauten3D_oberbau NewPavement 
		{ 
			get 
			{ 
				return this.newPAvement; 
			}
			set 
			{ 
				this.newPAvement = value; 
			}
		}

		[Browsable(false)]
		public garvotor_interface_oberbauten3D_oberbau OldPavement 
		{ 
			get 
			{ 
				return this.oldPAvement; 
			}
			set 
			{ 
				this.oldPAvement = value; 
			}
		}

        [Browsable(false)]
        public List<manHoleLayer> SoilLayers
        {
            get
            {
                return soilLayers;
            }
            set
            {
                soilLayers = value;
            }
        }

        [Browsable(false)]
        public manholeExtraPositions MepContainer
        {
            get
            {
                return mepContainer;
            }
        }

        [Browsable(false)]
        public bool HasPanel
        {
            get
            {
                return this.hasPanel;
            }
            set
            {
                this.hasPanel = value;
            }
        }
        #endregion Properties

        #region Menberfunktionen
        [Browsable(false)]
        public override string ObjectType
        {
            get
            {
                return FilterObjectTypes.Schacht.GetDescriptionFromEnumVal();
            }
        }

        [Browsable(false)]
        public override double DurchmesserMM
        {
            get
            {
                return this.BasisDurchmesser * 1000;
            }
        }

        [Browsable(false)]
        public override entwTypeList EntwaesserungsTyp
        {
            get
            {
                return entwaesserungsType;
            }
        }

        [Browsable(false)]
        public override int Anzahl
        {
            get
            {
                // Count of connected pipes.
                return this.ConnectedPipeList.Count;
            }
        }

        [Browsable(false)]
        public override double WidthBiggestPipe
        {
            get
            {
                // Width of the widest connected pipe, or 0 when getPipeWithBiggestWidth returns
                // null.
                GarvotorHaltung pipe = this.getPipeWithBiggestWidth();
                if(pipe != null)
                    return pipe.Breite;
                return 0;
            }
        }
        #endregion Menberfunktionen
        public void TestAndRepairShaftIds()
        {
            // Gives a new Guid to every shaft, the standard one included, whose Id is still empty;
            // ids already set are kept.
            foreach(EntryShaft entryShaft in AllEntryShafts)
            {
                if(entryShaft.Id == Guid.Empty)
                {
                    entryShaft.Id = Guid.NewGuid();
                }
            }
        }
		#region berechnungs methoden

		#endregion berechnungs methoden

		internal void SetCoverPosition()
        {
            // Without pipes or a standard shaft the cover stays where it is.
            if (connectedPipeList.Count == 0) return;

            if(standardShaft == null) return;


            GarvotorHaltung deepestPipe;

            if (connectedPipeList.Count == 1)
            {
                // For one pipe the cover is turned 90 degrees from the pipe's pit angle at its end
                // and placed DistCoverCenter from the center, and then SetShaftManholeDist runs.
                double angle = connectedPipeList[0].GetManholePitAngleEnd() + (Math.PI * 0.5);
                standardShaft.MoveCover(Schachtmitte, angle, DistCoverCenter);
                SetShaftManholeDist();
                return;
            }
            

            int holePosIndex;
            int secIndex;
            // With two or more pipes the deepest pipe is needed; if it cannot be found the cover
            // is left unchanged, and with three or more pipes the method returns without moving
            // the cover.
            bool test = TryGetDeepestPipe(out deepestPipe, out holePosIndex, out secIndex);

            if (!test) return;
            if (connectedPipeList.Count == 2) // Kontrolle ob Anfangs- oder Endschacht
            {
                // The other of the two pipes gives the line from the deepest pipe's end to the
                // other pipe's start; the center is projected onto that line and the cover is
                // pushed in the direction from the projected point to the center.
                GarvotorHaltung endPipe = null;
                if (connectedPipeList[0].Equals(deepestPipe))
                {
                    endPipe = connectedPipeList[1];
                }
                else
                {
                    endPipe = connectedPipeList[0];
                }
                
                GeoPoint meetPoint = new GeoPoint();
                double meetDistance = 0;
                GeoTool.MeetPointDef locState = geo.CheckPointOnLineDistance(deepestPipe.Haltungsende, endPipe.Haltungsanfang, Schachtmitte,
                    ref meetPoint, out meetDistance);
                
                double angle = geo.PointDirection(meetPoint, schachtmitte);
                standardShaft.MoveCover(Schachtmitte, angle, DistCoverCenter);
                SetShaftManholeDist(); 
                return;
            }
        }

        public override void MoveByOffset(double offsetEast, double offsetNorth)
        {
            // Shifts only east and north, never Z: the center, both centers of the standard shaft
            // and of each entry shaft, and for polygonal manholes every outline point.
            Schachtmitte.AddOffset2D(offsetEast, offsetNorth);

			StandardShaft.CenterCover.AddOffset2D(offsetEast, offsetNorth);
			StandardShaft.CenterShaft.AddOffset2D(offsetEast, offsetNorth);

			foreach(EntryShaft entryShaft in this.EntryShafts)
			{
				entryShaft.CenterCover.AddOffset2D(offsetEast, offsetNorth);
				entryShaft.CenterShaft.AddOffset2D(offsetEast, offsetNorth);
			}

            if (ManholeType == schachtTypeList.polygonal)
            {
                foreach(GeoPoint3D geoPoint in polyShape.PL)
                {
                    geoPoint.AddOffset2D(offsetEast, offsetNorth);
                }
            }
        }

		public IsybauNodeTypes GetNodeType()
		{
			// Only fictive manholes map to the connection-point node type; round, polygonal and
			// any other type map to Schacht.
			if(ManholeType == schachtTypeList.rund)
			{
				return IsybauNodeTypes.Schacht;
			}
			else if(ManholeType == schachtTypeList.polygonal)
			{
				return IsybauNodeTypes.Schacht;
			}
			else if(ManholeType == schachtTypeList.fiktiv)
			{
				return IsybauNodeTypes.Anschlusspunkt;
			}

			return IsybauNodeTypes.Schacht;
		}

        public string GetPointIdent()
        {
            // Non-fictive manholes are always AP. A fictive one with exactly one pipe gives ER
            // when that pipe starts here and RV when it ends here; zero or several pipes give AP.
            PointIdentification pointIdentification = PointIdentification.AP;
            if (ManholeType != schachtTypeList.fiktiv) return pointIdentification.ToString();

            if(ConnectedPipeList.Count > 1 || ConnectedPipeList.Count == 0)
            {
                return pointIdentification.ToString();
            }

            if (ConnectedPipeList[0].Manhole1.Equals(this))
            {
                pointIdentification = PointIdentification.ER;
            }
            else
            {
                pointIdentification = PointIdentification.RV;
            }
            

            return pointIdentification.ToString();
        }

        public PointAttribSewers GetPointAttribSewer()
        {
            // Does not check the manhole type: any manhole with exactly one pipe gives RV when the
            // pipe ends here and ER otherwise, while zero or several pipes give AP.
            PointAttribSewers pointAttrib = PointAttribSewers.ER;
            
            if (ConnectedPipeList.Count > 1 || ConnectedPipeList.Count == 0) return PointAttribSewers.AP;

            if (ConnectedPipeList[0].Manhole2.Equals(this))
            {
                pointAttrib = PointAttribSewers.RV;
            }
           
            return pointAttrib;
        }

        public GeoObjectType GetGeoObjectType()
        {
            // Round and any unmatched type map to a round manhole and polygonal to a square one. A
            // fictive manhole with one pipe becomes an outlet when the pipe starts here or a
            // closed pipe end when it ends here, and a general connection point otherwise.
            if (ManholeType == schachtTypeList.rund)
            {
                return GeoObjectType.Schacht_Rund;
            }
            else if (ManholeType == schachtTypeList.polygonal)
            {
                return GeoObjectType.Schacht_Eckig;
            }
            else if (ManholeType == schachtTypeList.fiktiv)
            {
                if (ConnectedPipeList.Count > 1 || ConnectedPipeList.Count == 0)
                {
                    return GeoObjectType.Anschlusspunkt_Allgemein;
                }

                if (ConnectedPipeList[0].Manhole1.Equals(this))
                {
                    return GeoObjectType.Auslaufbauwerk;
                }
                return GeoObjectType.Rohrende_Verschlossen;
            }

            return GeoObjectType.Schacht_Rund;
        }
    }
	#endregion
}
