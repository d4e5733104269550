/*
 * Holds the project-wide state of the sewer network: fixed texts and limits, user options,
 * dictionaries of pipes, manholes and connectors keyed by string, DataTables of BoQ positions, and
 * drawing pens and brushes. A static instance is created when the type is first used, and every
 * later constructor call replaces it, so Get() and the members that call it read whichever
 * WeldeLin was built last. Some values are created lazily on first read: the collection GUIDs and
 * the tree icon. Those Guid values then stay fixed for the life of the object.
 * UpdateLOrdinalNumbers walks the tables, the objects and the user formulas and rewrites every OZ
 * through one old-to-new map.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Data.Extensions;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraVerticalGrid;

using solsaBex;
using lorlaZa;
using garvotor_Imagemanagement;
using sytaTec;
using fennoNor;

namespace WeldeLin
{
    /// <summary>
    /// Klasse für die Abwicklung von Projekten aus dem Bereich der Kanalnetzerstellung
    /// enthält Optionen und alle relevanten Objektdaten
    /// Stellt alle Dienste (Funktionen) für den Gridview Treelist und die Programmoberfläche (VerticalGrids etc.) zur Verfügung
    /// </summary>
    public partial class WeldeLin : graphicInteractivePropertyDataBase
    {
        #region Constants

        /// <summary>
        /// Each BOQ_TYPE constant is a fixed display text. Because they are const, their values are
        /// compiled into every assembly that references them, so changing a text means rebuilding
        /// those assemblies too.
        /// </summary>
        public const string BOQ_TYPE_SURFACE = "Oberfläche Aufbruch";
        public const string BOQ_TYPE_CUTLINE = "Schnittkante Aufbruch";
        public const string BOQ_TYPE_PLANUM_PIPE = "Grabensohle Haltung";
        public const string BOQ_TYPE_PLANUNG_MANHOLE = "Grabensohle Schacht";
        public const string BOQ_TYPE_PLANUM_CONNECTOR = "Grabensohle Hausanschluss";
        public const string BOQ_TYPE_PLANUM_DRAIN = "Grabensohle Strassenablauf";
        public const string BOQ_TYPE_SHORING_CONNECTOR = "Verbau Hausanschluss";
        public const string BOQ_TYPE_SHORING_DRAIN = "Verbau Strassenablauf";
        public const string BOQ_TYPE_SHORING_CONNECTOR_MANHOLE = "Verbau Schacht Hausanschluss";
        public const string BOQ_TYPE_SOIL_CONNECTOR_MANHOLE = "Aushub Schacht Hausanschluss";
        public const string BOQ_TYPE_DRAINAGE = "Wasserhaltung";
        public const string BOQ_TYPE_DRAINAGE_CONNECTOR = "Wasserhaltung Hausanschluss";
        public const string BOQ_TYPE_DRAINAGE_DRAIN = "Wasserhaltung Strassenablauf";
        public const string BOQ_TYPE_SOILREMOVAL_EXTRA = "Abfuhr Boden Zulage";
        public const string BOQ_TYPE_FILL_PIPE_EXCHANGE = "Verfüllung Haltung mit Ersatz";
        public const string BOQ_TYPE_FILL_MANHOLE_EXCHANGE = "Verfüllung Schacht mit Ersatz";
        public const string BOQ_TYPE_SOILREMOVAL_OUT = "Aushub Bodenaustausch";
        public const string BOQ_TYPE_SOILREMOVAL_IN = "Einbau Bodenaustausch";
        public const string BOQ_TYPE_SOILREMOVAL_CONNECT_OUT = "Bodenaustausch Hausanschluss";
        public const string BOQ_TYPE_SOILREMOVAL_DRAIN_OUT = "Bodenaustausch Strassenablauf";
        public const string BOQ_TYPE_SOILREMOVAL_CONNECT_IN = "Bodenaustausch Hausanschluss Einbau";
        public const string BOQ_TYPE_SOILREMOVAL_DRAIN_IN = "Bodenaustausch Strassenablauf Einbau";
        public const string BOQ_TYPE_SUPPORT_PIPE = "Auflager Haltung";
        public const string BOQ_TYPE_SUPPORT_MANHOLE = "Auflager Schacht";
        public const string BOQ_TYPE_SUPPORT_CONNECTOR = "Auflager Hausanschluss";
        public const string BOQ_TYPE_SUPPORT_DRAIN = "Auflager Strassenablauf";
        public const string BOQ_TYPE_COVER_PIPE = "Ummantelung Haltung";
        public const string BOQ_TYPE_COVER_CONNECTOR = "Ummantelung Hausanschluss";
        public const string BOQ_TYPE_COVER_DRAIN = "Ummantelung Strassenablauf";
        public const string BOQ_TYPE_FILL_PIPE = "Wiederverfüllung Haltung";
        public const string BOQ_TYPE_FILL_CONNECTOR = "Wiederverfüllung Hausanschluss";
        public const string BOQ_TYPE_FILL_DRAIN = "Wiederverfüllung Strassenablauf";
        public const string BOQ_TYPE_FILL_MANHOLE = "Wiederverfüllung Schacht";

        #region Property base names for Manholes
        /// <summary>
        /// These strings are compared exactly as written. Their casing differs between entries
        /// ("Schacht" against "typ"), so any lookup with them is case-sensitive unless the caller
        /// asks otherwise.
        /// </summary>
        public const string MANHOLE_PART_SCHACHT = "Schacht";
        public const string MANHOLE_PART_DURCHMESSERUNTEN = "durchmesserUnten";
        public const string MANHOLE_PART_DURCHMESSEROBEN = "durchmesserOben";
        public const string MANHOLE_PART_OZ = "oz";
        public const string MANHOLE_PART_OZSW = "OZSW";
        public const string MANHOLE_PART_OZRW = "OZRW";
        public const string MANHOLE_PART_TYP = "typ";
        public const string MANHOLE_PART_ID = "id";
        public const string MANHOLE_PART_MAXROHRDURCHMESSER = "maxRohrdurchmesser";
        public const string MANHOLE_PART_WANDSTAERKEBODEN = "wandstaerkeBoden";
        public const string MANHOLE_PART_WANDSTAERKEWAND = "wandstaerkeWand";
        public const string MANHOLE_PART_SORTINDEX = "sortIndex";
        public const string MANHOLE_PART_BEZEICHNUNG = "bezeichnung";
        public const string MANHOLE_PART_BAUHOEHE = "bauhoehe";
        public const string MANHOLE_PART_ANZAHL = "Anzahl";
        public const string MANHOLE_PART_MATERIAL = "material";
        public const string MANHOLE_PART_HOEHE = "Hoehe";
        public const string MANHOLE_PART_ISORDERED = "IsOrdered";
        public const string MANHOLE_PART_HEIGHTHASCHANGED = "HightHasChanged";
        public const string MANHOLE_PART_PRICE = "Price";
        public const string MANHOLE_PART_OBJID = "objID";
        public const string MANHOLE_PART_ATCONNECTOR = "atConnector";
        public const string MANHHOLE_PART_SHAFT_ID = "entryShaftID";
        public const string MANHOLE_PART_CHANNEL_TYPE = "Gerinnetyp";
        public const string MANHOLE_PART_PRODUCER = "Hersteller";
        public const string MANHOLE_PART_BONUS = "Zulage";
        /// <summary>
        /// This is a message text, not a property base name, even though it sits in this region.
        /// </summary>
        public const string MANHOLE_DEPTH_ERROR = "Keinen Auslauf gefunden, verwende Schachtmitte";
        #endregion

        // erhöhen Genauigkeit bei der Prüfung wo Kanäle bzw. Anschlüsse im Schalchtbereich enden. Bei der Prüfung muss auch mit der Bodendicke gearbeitet werden.
        public const double MANHOLE_GROUND_DISTANCE_TOLERANCE = 0.005;
        //Konstante für Zeilenumbruch entfernen bei DXF-Format
        public const char NO_CARRIAGERETURN = (char)27;

        /// <summary>
        /// This is a key name. It is separate from the numeric KDB_VERSION_RELEASE below.
        /// </summary>
        public const string KDBVERSION = "kdbVersion";
        /// <summary>
        /// The two support angles are the only values FillComboSupportAngle offers.
        /// EvaluateComboSupportAngle compares the selection against SUPPORT_ANGLE_90 alone.
        /// </summary>
        public const int SUPPORT_ANGLE_90 = 90;
        public const int SUPPORT_ANGLE_120 = 120;
        //Minimaler Abstandsring für Grabensohle
        public const double DEFAULT_DISTANCE_RING_HEIGHT = 0.08;
        //Maximale Abstandsringhöhe für Grabensohle
        public const double MAXIMAL_TOTAL_RING_HEIGHT = 0.24;
        public const int KDB_VERSION_RELEASE = 913;
        #endregion
        #region Options
        #region Mapping
        [Browsable(false)]
        public bool ConsiderRecessConnector { get; set; } = true;
        Dictionary<string, string> usedOZ = new Dictionary<string, string>();

        #endregion
        /// <summary>
        /// Konstruktor nimmt die statische Instanz, Module und Optionen auf
        /// </summary>
        public WeldeLin()
        {
            // Field initializers have already run when this body starts, so all dictionaries and
            // tables exist before KMModuleOptions receives this instance.
            myKanal = this;
            _moduleOptions = new KMModuleOptions(this);
            HaltungsBeschriftungsOptionen = new DisplayTextOptionHaltung();
            HausanschlussBeschriftungsOptionen = new DisplayTextOptionHausanschluss();
        }
        // single instance 
        public static Color tempSewerCol = Color.YellowGreen;

        /// <summary>
        /// The static initializer builds an instance, and that constructor then overwrites myKanal
        /// with itself, so the last WeldeLin constructed is the one Get() returns; constructing a
        /// second instance anywhere replaces the shared instance.
        /// </summary>
        private static WeldeLin myKanal = new WeldeLin();

        /// <summary>
        /// Precision is the digit count that F passes to garvotorFormat.format. It is declared
        /// after myKanal, so while the static instance is being built it is still 0; the
        /// constructor does not read it, so the value is 3 before F can be called.
        /// </summary>
        public static int Precision = 3;

        public static bool isInitOk = false;

        /// <summary>
        /// Both period bounds start at DateTime.MinValue, which marks that no print period has been
        /// chosen yet.
        /// </summary>
        public buildingPeriodSewer printPeriod = new buildingPeriodSewer(DateTime.MinValue, DateTime.MinValue);

        [Browsable(false)]
        public ReadOnlyCollection<GarvotorSchacht> AllNewManholes
        {
            // This builds a new filtered list on every read: manholes that are not existing and
            // whose type is not fiktiv. It is a snapshot, so later changes to dictManholes do not
            // show in a collection already returned.
            get { return dictManholes.Values.Where(m => !m.IsExisting && m.ManholeType != GarvotorSchacht.schachtTypeList.fiktiv).ToList().AsReadOnly(); }
        }
        [Browsable(false)]
        public bool SetFormStck { get; set; } = false;
        /// <summary>
        /// This is the object filter applied to views. It defaults to all objects.
        /// </summary>
        public ObjectFilterTypes ObjectFilterType = ObjectFilterTypes.all;
        int connectorPostFixAddError = 0;

        /// <summary>
        /// The length reference for pipes defaults to the inner edge of the manhole. supportLength
        /// and coverLength below default to the outer edge instead.
        /// </summary>
        public ObjektLength pipeLength = ObjektLength.Schachtinnenkante;
        public bool printAllQuantitys = true;
        public bool isQT_FilterKT = false;
        public bool isQT_FilterDate = false;

        public bool isDragging = false;

        public bool isManholeFill = false;
        /// <summary>
        /// Returns the shared instance, which is the last WeldeLin constructed, not necessarily the
        /// one the call is made on.
        /// </summary>
        public static WeldeLin Get()
        {
            return myKanal;
        }
        /// <summary>
        /// Formats a number with the current static Precision. Changing Precision changes the
        /// output of every later call, for all instances.
        /// </summary>
        public static string F(double val)
        {
            return garvotorFormat.format(val, Precision);
        }
        /// <summary>
        /// The path is stored on kanalModuleInterface, not on this object, so it applies globally
        /// to the next load.
        /// </summary>
        public void SetProjectPathForLoading(string path)
        {
            kanalModuleInterface.GlobalKanalPath = path;
        }
        /// <summary>
        /// The steps run in order: the ground DGM is initialised, the text settings and pipe-line
        /// print parameters are refreshed, and DrawNet runs last so the redraw uses the updated
        /// settings.
        /// </summary>
        public override void SaveChanges()
        {
            bool isDGMOk = iniGroundDGM();
            this.setTextSettings();
            clsPipeLinePrint._Instance.setParameters();
            DrawNet();
        }

        [Browsable(false)]
        public solvino.CondensedAddress OwnAddress { get; set; }

        [Browsable(false)]
        public solvino.CondensedAddress SupplierAddress { get; set; }


        #region additinoal option data
        /// <summary>
        /// These booleans and draw3DType are plain option fields with no change notification. Code
        /// that depends on them reads them at the time of use.
        /// </summary>
        public bool isManholeSubstract = false;

        public bool isShoringDouble = false;

        public draw3DTypes draw3DType = draw3DTypes.parts;

        /* BoQ Zone Optionen */
        public isl_interface_dgmHorizon groundHorizon = null;
        #endregion


        #endregion

        #region option data
        /// <summary>
        /// Private counter starting at 0.
        /// </summary>
        private int backUpCounter = 0;

        /* Zeitraum Optionen */
        public bool _isFinalizationSpace = false;

        /// <summary>
        /// new DateTime() is DateTime.MinValue, so an unset deadline compares earlier than any real
        /// date.
        /// </summary>
        public DateTime _deadLine = new DateTime();

        public bool hasFinalErrorsShown = false;

        public vobModus optVOBmode = vobModus.vob;


        #region Auflager
        /// <summary>
        /// The support and cover thicknesses are plain doubles with no range check here. A negative
        /// value would be kept as given.
        /// </summary>
        public double optFromDN = 600;
        public double optDickeAuflagerRohr = 0.25;
        public double optDickeAuflagerSchacht = 0.25;
        public double optDickeAuflagerHausanschl = 0.12;
        public double optDickeUeberScheitel = 0.2;

        #endregion
        #region AK Schacht
        /// <summary>
        /// This is the working space around a manhole, taken as a plain double.
        /// </summary>
        public double optArbeitsraumSchacht = 0.4;
        #endregion
        public double optFromDiameter = 800;

        public bool basePartDynamic = false;

        public double optVerbaustaerke = 0.12;

        public double optVerbauUeberstand = 0.8;

        public double optVerbauUeberstand2 = 0.8;

        public bool is4124Neu = true;

        public bool isPipeOZSections = false;

        public UpperPipeCalcLimits UpperPipeCalcLimit = UpperPipeCalcLimits.baseSurface;

        public LowerPipeCalcLimits LowerPipeCalcLimit = LowerPipeCalcLimits.pipeBase;

        public ManholeShoringTypes ManholeShoringType = ManholeShoringTypes.full;

        /// <summary>
        /// This is assigned only in the constructor and exposed read-only through ModuleOptions, so
        /// every instance keeps the options object it was built with.
        /// </summary>
        private KMModuleOptions _moduleOptions;

        public bool isDataLoaded;

        /// <summary>
        /// These are numeric and flag defaults for trench and pit handling. optPitSlope is kept as
        /// a double.
        /// </summary>
        public double optMinDistOK = 0.25;

        public bool connInclElbow = true;

        public PitWidth PitWidthDef = PitWidth.EuroNorm;

        public bool optIsAushubNurBisSohle = true;

        public bool optIsAushubWieHaltung = true;

        public double optPitSlope = 60d;

        public double optCutBack = 0.15;
        #endregion
        #region current supply data  
        /// <summary>
        /// A fresh, empty profile exists from construction on, so the field starts non-null.
        /// </summary>
        public ISL_SectionProfile CurrentProfile = new ISL_SectionProfile();
        #endregion
        #region dictionarys with object data

        private List<GARVOTOR_UserFormula> userFormulas = new List<GARVOTOR_UserFormula>();

        /// <summary>
        /// Pipes, manholes and connectors are each keyed by string. Adding a duplicate key with
        /// Dictionary.Add throws, while the indexer overwrites the existing entry. The Anzahl_*
        /// counters read the Count of these dictionaries.
        /// </summary>
        public Dictionary<string, GarvotorHaltung> dictPipes = new Dictionary<string, GarvotorHaltung>();

        private Dictionary<string, GarvotorDoublePit> doublePitsList = new Dictionary<string, GarvotorDoublePit>();

        public Dictionary<string, GarvotorSchacht> dictManholes = new Dictionary<string, GarvotorSchacht>();

        /// <summary>
        /// This is a separate list alongside dictManholes. Nothing here keeps the two in step.
        /// </summary>
        public List<GarvotorSchacht> singleManholes = new List<GarvotorSchacht>();

        public Dictionary<string, GarvotorHausanschluss> dictConnectors = new Dictionary<string, GarvotorHausanschluss>();

        public Dictionary<string, garvotorFormstueckZaehler> formStueckListe = new Dictionary<string, garvotorFormstueckZaehler>();

        public Dictionary<string, GARVOTOR_Schachtbauteilzaehler> bauteiStueckListe = new Dictionary<string, GARVOTOR_Schachtbauteilzaehler>();

        public Dictionary<string, GARVOTOR_Rohrzaehler> rohrStueckListe = new Dictionary<string, GARVOTOR_Rohrzaehler>();

        /// <summary>
        /// Entries are keyed by DateTime, so two parts on exactly the same timestamp share one
        /// entry.
        /// </summary>
        public Dictionary<DateTime, GARVOTOR_SchachtBauteilDatum> justInTimeDict = new Dictionary<DateTime, GARVOTOR_SchachtBauteilDatum>();

        public Dictionary<string, garvotor_SumError> sumErrorList = new Dictionary<string, garvotor_SumError>();

        //ReduceData
        public List<redStueck> redStueckListe = new List<redStueck>();

        //BoegenStueckDaten
        public List<formstuecke> formStueckListeBoegen = new List<formstuecke>();

        //UserFittings
        public Dictionary<string, formstuecke> userFittings = new Dictionary<string, formstuecke>();
        #endregion
        #region referenceData

        public List<WeldeLinstrang> strangListe = new List<WeldeLinstrang>();

        public bool WarnMissingLv = true;
        #endregion
        #region userdefined data
        public List<GARVOTOR_Aufbruch> listeAufbrueche = new List<GARVOTOR_Aufbruch>();
        //zusätzlicher Breite beim Aufbruch
        public double axisDistance = 0.8;
        #endregion

        #region Options HA Bereich
        private double drainLength = 0.5;
        private double drainWidth = 0.5;
        public double minSlopeConnector = 2.0;
        public double minDepthConn = 0.8;

        public bool is45Dgree = true;
        public double defaultOffset = 0.5;

        public ObjektLength supportLength = ObjektLength.Schachtaussenkante;
        public ObjektLength coverLength = ObjektLength.Schachtaussenkante;
        /// <summary>
        /// The reference date is fixed at 1 January 2000.
        /// </summary>
        private DateTime refDate = new DateTime(2000, 1, 1);

        private GeometrieManager.GeoExtents ext = new GeometrieManager.GeoExtents();
        private GeometrieManager.GeoExtents extAllmanHoles = new GeometrieManager.GeoExtents();

        /// <summary>
        /// The geometry tool is taken from its own static Get() once, when this object is
        /// constructed.
        /// </summary>
        private GeometrieManager.GeoTool geo = GeometrieManager.GeoTool.Get();

        #endregion
        public bool ShowErrorMissingPavement = true;
        public bool IsHorizontalCut = false;
        #region Options Profilbereich

        /* Profil Optionen */

        public bool isSeparateSupport = false;
        public bool isSeparateCover = false;
        public bool isCutFromMidDepth = false;
        public bool isCoverFromMidDepth = false;
        public bool isCoverInPipe = false;
        public bool isMeterAsSection = false;
        public bool isManholePit = false;
        public bool isManholePitConn = false;
        public bool isShoringEN = false;
        public bool isPipeZoneDeduction = false;
        public bool isCoverAsBonus = false;
        public bool isPipeTableChange = false;
        public bool isInFlowDirection = false;
        public bool isPositionAtObjects = true;

        public bool isPrintLvShortText = true;

        public bool isShortText = true;

        #region AuflagerBereich
        public supportType auflagerTyp = supportType.ba2;
        #endregion

        #region UmmantelungsBereich
        public coverType ummantelungsTyp = coverType.keine;
        #endregion


        #endregion

        #region referencedData
        /// <summary>
        /// This stays Guid.Empty until SammelID is first read.
        /// </summary>
        private Guid sammelID = Guid.Empty;
        #endregion

        #region Options Globale Optionen
        private Guid aufbrID = Guid.Empty;
        private Guid aufbrUmringID = Guid.Empty;
        public bool isPitSub = true;
        public bool isGeo = true;

        public string systemConfigPath = "";

        #endregion


        #region basic Properties
        #region user data

        /* BoQ */
        public DataTable dtPositions = new DataTable();
        /// <summary>
        /// Every DataTable starts with no columns or rows. Schemas must be added before rows that
        /// use Helper.OZ can exist.
        /// </summary>
        public DataTable dtPositionsExtra = new DataTable();
        public DataTable dtTempPositions = new DataTable();
        public DataTable dtSoilPositions = new DataTable();
        public DataTable dtSoilPositionsManhole = new DataTable();
        public DataTable dtCoverPositions = new DataTable();
        public DataTable dtCoverPositionsManhole = new DataTable();
        public DataTable dtManholeDepth = new DataTable();
        public DataTable dtConnectorDepth = new DataTable();
        public DataTable dtLayers = new DataTable();
        public DataTable dtOptionsTrenchWidth = new DataTable();
        public DataTable dtOptionsPipeList = new DataTable();
        public DataTable dtOptionsPipeBranches = new DataTable();
        public DataTable dtOptionsMaterials = new DataTable();
        public DataTable dtManualInputBackup = new DataTable();
        public DataTable dtDistDrains = new DataTable();
        public DataTable dtFormstuecke = new DataTable();
        public DataTable dtSchachtbauteile = new DataTable();
        public DataTable dtProfileTextRows = new DataTable();

        /// <summary>
        /// Helper object for pipe OZ handling, created with the instance.
        /// </summary>
        public pipeOzTools pipeOZTool = new pipeOzTools();
        #endregion


        #region zusätzliche (später zu ändernde Einstellungen)

        /// <summary>
        /// tempSewerCol is a static field declared before myKanal, so it is already YellowGreen
        /// when the static instance's pens are built. A color later assigned to tempSewerCol does
        /// not change pens that already exist.
        /// </summary>
        private Pen tempPen = new Pen(tempSewerCol);


        private Pen azPen = new Pen(tempSewerCol);

        /// <summary>
        /// Grabensohle
        /// </summary>
        public GeometrieManager.GeoObjectPolyline3D grabensohle = new GeometrieManager.GeoObjectPolyline3D();

        /// <summary>
        /// The Brushes values are system-owned shared instances. They must not be disposed or
        /// changed through these fields.
        /// </summary>
        Brush standardBrush = Brushes.Black;
        public Brush wasteWaterBrush = Brushes.Red;
        public Brush rainWaterBrush = Brushes.Blue;
        public Brush mixedWaterBrush = Brushes.Magenta;

        #region Farben  - Texte - Gerinne Brushes
        /// <summary>
        /// Unlike the shared brushes, these pens are new objects owned by this instance.
        /// </summary>
        Pen penRainWater = new Pen(Color.Blue);
        Pen penWasteWater = new Pen(Color.Red);
        Pen penMixedWater = new Pen(Color.Magenta);
        Pen penStandard = new Pen(Color.Black);
        #endregion

        #endregion

        #region weitere Dienste

        /// <summary>
        /// Verwendung OZ-Maske LB VOB
        /// </summary>
        public string d11Format = "#000.000";
        #endregion

        #region getter and setter


        /// <summary>
        /// Each read copies the dictionary values into a new list. Adding to or removing from the
        /// returned list does not change dictManholes, but the manhole objects themselves are
        /// shared.
        /// </summary>
        [Category("Interna"), Browsable(false)]
        public List<GarvotorSchacht> manHoles
        {
            get { return dictManholes.Values.ToList(); }
        }
        [Category("Interna"), Browsable(false)]

        public List<GarvotorHaltung> PipeListe
        {
            get { return dictPipes.Values.ToList(); }
        }
        /// <summary>
        /// Like manHoles, this returns a new list on every read.
        /// </summary>
        [Category("Interna"), Browsable(false)]
        public List<GarvotorHausanschluss> connList
        {
            get { return dictConnectors.Values.ToList(); }
        }
        /// <summary>
        /// This reads the shared instance through Get(), not this object. Connectors without an
        /// endManhole are skipped, and a manhole reached by several connectors is added once per
        /// connector. For example, three connectors ending at the same manhole give three list
        /// entries.
        /// </summary>
        public List<GarvotorSchacht> getManholesAtConnectors()
        {
            List<GarvotorSchacht> erg = new List<GarvotorSchacht>();
            foreach (GarvotorHausanschluss conn in Get().connList)
            {
                if (conn.endManhole != null) erg.Add(conn.endManhole);
            }
            return erg;
        }
        [Browsable(false)]

        public KMModuleOptions ModuleOptions
        {
            // Returns the options object created in the constructor. It is never null after
            // construction.
            get
            {
                return _moduleOptions;
            }
        }
        /// <summary>
        /// SammellID für Verbaueinträge
        /// </summary>
        [Category("Globale Optionen"), Browsable(false)]
        public Guid SammelID
        {
            // On the first read a new Guid is generated and stored, and every later read returns
            // that same value. The value is not persisted by this getter, so a new instance gets a
            // different ID.
            get
            {
                if (sammelID == Guid.Empty) sammelID = Guid.NewGuid();
                return sammelID;
            }
        }
        /// <summary>
        /// SammellID für AufbrechObjekte Verbaueinträge
        /// </summary>
        [Category("Globale Optionen"), Browsable(false)]
        public Guid AufbrUmrID
        {
            // This works the same lazy way as SammelID but has its own backing field, so
            // AufbrUmrID and AufbrID are always different values.
            get
            {
                if (aufbrUmringID == Guid.Empty) aufbrUmringID = Guid.NewGuid();
                return aufbrUmringID;
            }
        }
        /// <summary>
        /// SammellID für AufbrechObjekte Verbaueinträge
        /// </summary>
        [Category("Globale Optionen"), Browsable(false)]

        public Guid AufbrID
        {
            get
            {
                if (aufbrID == Guid.Empty) aufbrID = Guid.NewGuid();
                return aufbrID;
            }
        }


        [Category("Globale Optionen"), Browsable(false)]

        public graphicDataSourceModule GC
        {
            // This is not stored on this object. Every read delegates to
            // kanalModuleInterface.GraficSoureSewerModule.
            get { return kanalModuleInterface.GraficSoureSewerModule; }
        }
        #endregion
        #region getter and setter


        #region computed image and (later) text of item


        [Category("Projektdaten"), Browsable(false)]
        [ReadOnly(true)]
        public List<GARVOTOR_UserFormula> _UserFormulas
        {
            // Returns the live list itself. ReadOnlyAttribute only affects property grids, so
            // callers can still add or remove formulas through it.
            get { return userFormulas; }
        }
        [Browsable(false)]
        [Category("Projektdaten"), ReadOnly(true)]
        public Dictionary<string, GarvotorDoublePit> DoublePits
        {
            // This also returns the live dictionary, so changes made through it change this
            // instance directly.
            get { return doublePitsList; }

        }
        [ReadOnly(true), Category("Projektdaten"), Browsable(false)]
        public GeometrieManager.GeoExtents _Extends
        {
            // Unlike most getters here, this one has a setter that replaces the extents object
            // outright.
            get { return ext; }
            set { ext = value; }
        }
        [Category("Projektdaten"), Browsable(false),
        Description("Name des Projekts"),
        ReadOnly(false),
        DefaultValue("Test")]
        public string OZMask
        {
            // When the Leistungsverzeichnis has at least one position, its mask is returned.
            // Otherwise the backing field is reset to an empty string and that is returned, so
            // with no positions the result is always empty.
            get
            {
                if (Leistungsverzeichnis.Instance.GetPositionCount() > 0)
                {
                    return sytaTec.Leistungsverzeichnis.Instance.OZMask.Mask;
                }
                oZMask = "";
                return oZMask;
            }
        }

        private string oZMask = "";

        [Category("Statistik"), DisplayName("Anzahl der Haltungen"),
        Description("Anzahl der Haltungen"),
        ReadOnly(true)]
        public int Anzahl_Haltungen
        {
            get { return dictPipes.Count; }
        }
        [Category("Statistik"), DisplayName("Anzahl der Schächte"), ReadOnly(true),
        Description("Anzahl der Schächte")]
        public int Anzahl_Schaechte
        {
            get { return dictManholes.Count; }
        }

        [Category("Statistik"),
        Description("Anzahl der Anschlüsse"),
        DisplayName("Anzahl der Anschlüsse"),
        ReadOnly(true)]
        public int Anzahl_Anschluesse
        {
            get { return dictConnectors.Count; }
        }
        [Category("Statistik"), ReadOnly(true),
        Description("Anzahl der Querungen"),
        DisplayName("Anzahl der Querungen")]
        public int Anzahl_Querungen
        {
            // This counts pipes that have at least one crossing, not the crossings themselves.
            // Pipes with 2, 0 and 3 crossings give 2.
            get
            {
                int erg = 0;
                foreach (GarvotorHaltung pipe in dictPipes.Values)
                {
                    if (pipe.ListeQuerungen.Count > 0) erg++;
                }
                return erg;
            }
        }

        [Category("Statistik"),
        DisplayName("Netzlänge"),
        Description("Länge aller Haltungen"),
        ReadOnly(true)]
        public double Netzlaenge
        {

            // This only returns the stored netLen and does not sum the pipes. It is as current as
            // the last code that assigned netLen.
            get { return netLen; }

        }
        private double textHigthPipeShortPipe;
        private double netLen;

        #endregion

        #endregion
        #region Zusätzliche Eigenschaften  
        public double verbauAbTiefe = 1.25;




        public bool isSupportAngle90 = true;

        #region BaseProperties

        public Guid SelectedKTID = Guid.Empty;

        /// <summary>
        /// It starts as a new, empty GarvotorSchacht, so it is non-null before any deepest manhole
        /// is found.
        /// </summary>
        public GarvotorSchacht deepestManhole = new GarvotorSchacht();

        public List<GarvotorHaltung> missingSketchList = new List<GarvotorHaltung>();
        #endregion

        DataSetHelper dsh = new DataSetHelper();

        public bool auflagerTypHaDicke = true;

        public string BaseApplicationPath = "";

        public string BaseApplicationProject = "";

        System.Drawing.Icon sewerIcon;
        [Browsable(false)]
        public System.Drawing.Icon SewerIcon
        {
            get
            {

                // The icon is built once, on first read, from a 16x16 image via GetHicon and
                // Icon.FromHandle. Later reads return the cached Icon.
                if (sewerIcon == null)
                {
                    System.Drawing.Bitmap img = new System.Drawing.Bitmap(Management._Instance.GetImage("treeSewer", true, 16, 16));

                    IntPtr Hicon = img.GetHicon();  //Get an Hicon for myBitmap.

                    sewerIcon = System.Drawing.Icon.FromHandle(Hicon);
                }

                return sewerIcon;
            }
        }

        #endregion

        #region Vernterung Beschriftung Haltung
        [Browsable(false)]
        public DisplayTextOptionHaltung HaltungsBeschriftungsOptionen { get; internal set; }
        #endregion

        #region Verwaltung Beschriftung Hausanschluss
        [Browsable(false)]
        public DisplayTextOptionHausanschluss HausanschlussBeschriftungsOptionen { get; internal set; }
        #endregion

        #region Verwaltung der Kanaltypen
        Dictionary<string, string> gerinneTypen = new Dictionary<string, string>();
        [Browsable(false)]
        public ReadOnlyCollection<string> GerinneTypen
        {
            // Only the dictionary values are exposed, copied into a new read-only list on each
            // read.
            get { return gerinneTypen.Values.ToList().AsReadOnly(); }
        }

        /// <summary>
        /// Füllt eine Kombobox für Auflagerwinkelfestlegung für das Dialogfenster
        /// </summary>
        /// <param name="combo">Kombobox</param>
        public void FillComboSupportAngle(ComboBoxEdit combo)
        {
            // Items are added as boxed ints. The combo is not cleared first, so calling this twice
            // lists 90 and 120 twice.
            int angle90 = combo.Properties.Items.Add(SUPPORT_ANGLE_90);
            int angle120 = combo.Properties.Items.Add(SUPPORT_ANGLE_120);
        }
        /// <summary>
        /// Überträgt Auflagerwinkelfestlegung von Kombobox
        /// </summary>
        /// <param name="combo">Kombobox</param>
        public void EvaluateComboSupportAngle(ComboBoxEdit combo)
        {
            // A null selection leaves isSupportAngle90 as it was. The cast needs a boxed int item,
            // as FillComboSupportAngle adds, and any other item type throws InvalidCastException.
            if (combo.SelectedItem == null) return;
            // Only 90 sets the flag. 120, or any other int, clears it.
            if ((int)combo.SelectedItem == SUPPORT_ANGLE_90) isSupportAngle90 = true;
            else isSupportAngle90 = false;
        }
        #endregion
        #endregion

        /// <summary>
        /// The OZ values are remapped in a set order: whole tables through
        /// UpdateLOrdinalNumbersInTables, then the Helper.OZ column of three more tables, then each
        /// manhole, pipe and connector through its own method, and finally the user formulas. Every
        /// step uses the same oldToNew map, so one OZ always maps to the same new value.
        /// </summary>
        public void UpdateLOrdinalNumbers(IReadOnlyDictionary<string, PositionStufe> oldToNew)
        {
            UpdateLOrdinalNumbersInTables(oldToNew, dtPositions);
            UpdateLOrdinalNumbersInTables(oldToNew, dtSoilPositions);
            UpdateLOrdinalNumbersInTables(oldToNew, dtSoilPositionsManhole);
            UpdateLOrdinalNumbersInTables(oldToNew, dtCoverPositions);
            UpdateLOrdinalNumbersInTables(oldToNew, dtCoverPositionsManhole);
            UpdateLOrdinalNumbersInTables(oldToNew, dtManholeDepth);
            UpdateLOrdinalNumbersInTables(oldToNew, dtConnectorDepth);
            UpdateLOrdinalNumbersInTables(oldToNew, dtLayers);
            UpdateLOrdinalNumbersInTables(oldToNew, dtOptionsPipeBranches);
            UpdateLOrdinalNumbersInTables(oldToNew, dtSchachtbauteile);
            // The cell is turned into text before the lookup. A cell that holds a non-string value
            // is written back as its string form even when no mapping matches.
            foreach (DataRow row in dtPositionsExtra.Rows) row[Helper.OZ] = UpdateLOrdinalNumber(oldToNew, row[Helper.OZ].ToString());
            foreach (DataRow row in dtOptionsPipeList.Rows) row[Helper.OZ] = UpdateLOrdinalNumber(oldToNew, row[Helper.OZ].ToString());
            foreach (DataRow row in dtFormstuecke.Rows) row[Helper.OZ] = UpdateLOrdinalNumber(oldToNew, row[Helper.OZ].ToString());
            // The loop variable is named haltung, but this loop walks the manholes.
            foreach (var haltung in dictManholes.Values) haltung.UpdateLOrdinalNumbers(oldToNew);
            foreach (var haltung in dictPipes.Values) haltung.UpdateLOrdinalNumbers(oldToNew);
            foreach (var connector in dictConnectors.Values) connector.UpdateLOrdinalNumbers(oldToNew);
            // User formulas keep their OZ as a string property, not in a table, so they are
            // remapped here one by one.
            foreach (var userFormula in _UserFormulas) userFormula.OZ = UpdateLOrdinalNumber(oldToNew, userFormula.OZ);
        }

        /// <summary>
        /// An OZ found in the map is replaced by the NormalizedValueOZ of its new PositionStufe,
        /// and any other OZ is returned unchanged. With "01.02" mapped to a stufe whose normalized
        /// OZ is "01.03", "01.02" becomes "01.03" and "05.01" stays "05.01".
        /// </summary>
        public string UpdateLOrdinalNumber(IReadOnlyDictionary<string, PositionStufe> oldToNew, string oldOZ)
        {
            if (oldToNew.TryGetValue(oldOZ, out var newOZ)) return newOZ.NormalizedValueOZ;
            return oldOZ;
        }
    }
}
