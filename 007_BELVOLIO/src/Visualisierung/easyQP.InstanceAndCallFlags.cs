/*
 * Holds the shared state and startup sequence of the main easyQP window: static start-up flags, a
 * static handle to the live form, and many collections, tables, strings and pens that the rest of
 * the form reads and writes. The constructor first registers an AchsManager.Fachkonzept
 * implementation and publishes the form through GlobalInstance, then builds the window. After that
 * it styles pens and grids, resolves the project, configuration, macro and log directories,
 * creates the construction objects, connects modules and pairs error providers with numeric input
 * boxes. The remaining members are properties that expose these fields; setters that take a
 * collection or DataSet swap the whole reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;


using easyQP;

using FileManager;

using WelvaNix;

using SurfaceTool;


using DevExpress.LookAndFeel;

using lorlaZa;


using caltaBex;







using static WelvaNix.Pfade;


namespace BELVOLIO.Visualisierung
{
	public partial class easyQP : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static flags are shared by every instance of the form. Of these, only
		/// isDisableProjectCreation is read here, inside the constructor, so it must be set before
		/// the form is created; changing it afterwards does not hide or show anything.
		/// </summary>
		public static bool isExternalCall = false;
		public static bool isDisableProjectCreation = false;
		public static bool isNewProjektCall = false;
		public static bool isStartupProjekt = false;
		private static string externalCallProjektPath = "";
		public static string externalCallProjektName = "";
		public static string startupProjektName = "";

		/// <summary>
		/// Assigned as the very first form step of the constructor, before InitializeComponent, so
		/// code running during component setup can already reach the half-built form through Get().
		/// Each new instance overwrites it, so the last one constructed wins.
		/// </summary>
		public static easyQP GlobalInstance = null;
		/// <summary>
		/// Unlike GlobalInstance, this is set only after InitializeComponent returns, so during
		/// component setup it still holds null or the previous instance.
		/// </summary>
		private static easyQP myEasyQP = null;

		private bool pointMeaningVisible = true;
		private bool stationMarkingVisible = true;

		/// <summary>
		/// Reads and writes the DGM text box directly. The getter trims but the setter does not, so
		/// setting "  a.dgm " reads back as "a.dgm" while the box still shows the spaces.
		/// </summary>
		public string CurrentDGMPath
		{
			get
			{
				return textBoxDGM.Text.Trim();
			}
			set
			{
				textBoxDGM.Text = value;
			}
		}
		ToolTip toolTip = new ToolTip();
		public ArrayList recentlyUsedList = new ArrayList();

		/// <summary>
		/// Returns null until the first easyQP constructor has run, and afterwards the most
		/// recently constructed form.
		/// </summary>
		public static easyQP Get()
		{
			return GlobalInstance;
		}

		/// <summary>
		/// Gibt die aktuelle Liste der erfassten Punkte in EasyQP zurück. Inklusive der noch nicht eingemessenen Punkte.
		/// </summary>
		public ArrayList SurfaceVirtualStationList
		{
			// Hands out the live list rather than a copy, so callers that add or remove entries
			// change the form's own state.
			get { return surfaceVirtualStationList; }
		}
		public ArrayList AllMacroPoints
		{
			get { return allMacroPoints; }
		}
		/// <summary>
		/// The setter replaces the reference; anyone still holding the old list keeps working on it
		/// and no longer sees the form's data. The same applies to AllVolumes and HorizonList
		/// below.
		/// </summary>
		public ArrayList AllStations
		{
			get { return allStations; }
			set { allStations = value; }
		}
		public ArrayList AllVolumes
		{
			get { return allVolumes; }
			set { allVolumes = value; }
		}
		public ArrayList HorizonList
		{
			get { return horizonList; }
			set { horizonList = value; }
		}
		//Key: HoriztonID as string Value: StationMeaning as string
		private Hashtable treeNodeStationMeaningHash = new Hashtable();
		private System.Collections.Generic.List<GaussEllingPoint> selectedPointsList = new System.Collections.Generic.List<GaussEllingPoint>();
		public bool drawSurfacesAfterCalculation = true;
		public bool isMultiConstructionSelectDialog = true;
		private bool isDialogReOpenAllowed = true;
		private bool isPointnameAppend = true;
		public bool isCHLineHorIntersection = true;
		private bool preventCurvebandEventAtLoad = true;
		private bool isFirstRecCommand = true;
		private bool isNullDS = true;
		private int makroSegmentIndex = 1;
		/// <summary>
		/// These row indices start at -1, which no grid row can have, so they read as "nothing
		/// selected" until a row is chosen.
		/// </summary>
		private int fdDGSurfaceSelectedRowIndex = -1;
		private int posDGPositionSelectedRowIndex = -1;
		public int actualLiberoPositionRow = -1;
		private int dgSettingsHorizonteUnsolvedErrorIndex = -1;
		private int actualSelectedRowIndexInPointGrid = -1;
		private ErrorProvider errorProviderSurfaceDefinition = new ErrorProvider();
		private ErrorProvider errorProviderPosition = new ErrorProvider();

		private double textSize = 0.1;

		//Kriterium für DatagridTab an der TabPage Flächenerfassung.
		private string actRowClickedHorizontID = "";
		public string currentFBStation = "";

		//ErrorProvider im DataGrid SurfaceDefinition
		private System.Collections.ArrayList arrayListControlErrorProvider = new System.Collections.ArrayList();
		private System.Collections.ArrayList dataSourcePointList = new System.Collections.ArrayList();
		private System.Collections.ArrayList stationCheckList = new System.Collections.ArrayList();
		private System.Collections.ArrayList surfaceVirtualStationList = new System.Collections.ArrayList();
		System.Collections.ArrayList rightClickList = new System.Collections.ArrayList();
		private System.Collections.ArrayList allMacroPoints = new System.Collections.ArrayList();
		private System.Collections.ArrayList allPosRectangles = new System.Collections.ArrayList();
		private System.Collections.ArrayList allStations = new System.Collections.ArrayList();
		private System.Collections.ArrayList allVolumes = new System.Collections.ArrayList();
		private System.Collections.ArrayList constructedPoints = new System.Collections.ArrayList();

		private System.Collections.ArrayList horizontIDList = new System.Collections.ArrayList();

		private System.Collections.ArrayList horizonList = new System.Collections.ArrayList();
		private System.Collections.ArrayList oneStationPositions = new System.Collections.ArrayList();

		private System.Collections.ArrayList redoUndoList = new System.Collections.ArrayList();
		private System.Collections.ArrayList surfacesToDrawAtRefresh = new System.Collections.ArrayList();
		private System.Collections.ArrayList UndoRedoStack = new System.Collections.ArrayList();
		private string interpolationLastHorizonValue = "";
		private string dgmProjectFile = "";
		private string selectionIndicator = "";
		private string lastEdittedPointTableMeaning = "";

		private string measureFirstReferencePointHorID = "";
		private string measureFirstReferencePointHorName = "";
		private string measureFirstReferencePointMeaning = "";
		private string measureSecondReferencePointHorID = "";
		private string measureSecondReferencePointHorName = "";
		private string measureSecondReferencePointMeaning = "";

		private string fdExecutionString = "";
		private string posExecutionString = "";
		/// <summary>
		/// Option values are kept as strings, not numbers, and are passed through unchanged by the
		/// upper-case properties further down, so callers must compare them as text.
		/// </summary>
		private string FDCreateOption = "1";
		private string drawModePoints = "0";
		private string pointTextAppearance = "50";
		private string stationSelectMode = "3";
		private string currentDatagridPositionOrdinal = "";
		private string lastSelectedAxisID = "";
		private string actSelectedTreeNodeName = "";
		private string addHorizonSelection = "";
		private string newPointMeaning = "";
		private string lboProjectName = "";
		private string gaebProjectName = "";
		private string settingsAdressProjektName = "";
		private string settingsAdressProjektStreet = "";
		private string settingsAdressProjektPLZ = "";
		private string settingsAdressProjektCity = "";
		private string settingsAdressProjektLogoFile = "";
		private string settingsAdressProjektLogoFileOld = "";
		/// <summary>
		/// Starts with four empty slots, but the RecorderValues setter accepts an array of any
		/// length, so code reading it must not assume four entries.
		/// </summary>
		private string[] recorderValues = new string[] {"", "", "", ""};
		/// <summary>
		/// Starts as an empty array rather than null, so Length checks and foreach loops work
		/// before any right-click has filled it.
		/// </summary>
		public string[] rightClickHorizonValues = new string[0];
		private string temporaryPositionsMeaning = "";
		private string actMacroName = "";
		private string actProjDirName = "";
		private string actProjFileName = "";
		private string actProjName = "";
		private string actSelectedAxisID = "";
		private string actSelectedAxisName = "";
		private string actSelectedHorizonID = "";
		private string actSelectedHorizonName = "";
		private string actSelectedPosName = "";
		private string actSelectedPosID = "";
		private string actSelectedStationID = "";
		private string actSelectedStationName = "";
		public System.Drawing.Point actualClickedMousePositionPoint = new System.Drawing.Point(0, 0);
		private string actRecRefHorizonName = "";
		public string actStatSurfDGCell = "";
		private string configDir = "";
		private string constructionID = "";
		private string constructionString = "";
		private string logDir = "";
		private string macroDir = "";
		private string projDir = "";
		private DataTable dataTableFirstStation = new DataTable();
		private DataView dataViewPoints = new DataView();
		private DataTable dataTablePositions = new DataTable();
		private DataView dataViewPositions = new DataView();
		private DataTable dataTableKurvenband = new DataTable();
		private DataView dataViewKurvenband = new DataView();
		private DataTable dataTableFlächeSimple = new DataTable();
		private DataTable dataTableFlächeAdvanced = new DataTable();
		private DataTable dataTablePositionen = new DataTable();
		private DataView dataViewFläche = new DataView();
		private DataTable dataTableHorizonSettings = new DataTable();
		private DataView dataViewHorizonSettings = new DataView();
		private DataSet datasetDataLog = new DataSet();
		/// <summary>
		/// Backing store for both MainDataSet and _Ds; setting either one replaces the DataSet seen
		/// through both.
		/// </summary>
		private DataSet ds = new DataSet();
		private DataSet dsCfg = new DataSet();
		private DataSet dsConst = new DataSet();

		private EncryptionFileManagerINI licFile = new EncryptionFileManagerINI();
		private Controller controller = new Controller();
		private ComboBox cbDelPointSel = new ComboBox();
		private ComboBox cbHorSel = new ComboBox();
		private ComboBox cbdgSurface = new ComboBox();
		private ComboBox cbdgPositions = new ComboBox();
		// Tabllen für erste FD-Station
		private DataTable firstFDStationTable = new DataTable();
		private DataTable secondFDStationTable = new DataTable();
		private DataTable surfaceStationTable = new DataTable();
		private DataTable surfaceHorizonTable = new DataTable();

		/// <summary>
		/// Static pens are shared by all instances and all drawing code. The constructor restyles
		/// them in place, so each new form reapplies dash styles and the arrow cap to the same
		/// objects.
		/// </summary>
		public static Pen previewPenLineGray = new Pen(Color.Gray, 5);
		public static Pen previewPenLineGraySolid = new Pen(Color.Gray, 7);
		public static Pen previewPenLineBlueArrow = new Pen(Color.Blue, 7);
		public static Pen previewPenLineRed = new Pen(Color.Red, 3);
		public static Pen previewPenPointRed = new Pen(Color.Red, 3);
		public static Pen actualSelectedDrawingPen = new Pen(Color.Red, 3);
		public static SolidBrush previewBrush = new SolidBrush(Color.Red);

		public bool useGridEvents = true;

		public easyQP()
		{
			// Registered before InitializeComponent, so anything created during component setup
			// that resolves this implementation from the container already finds an instance.
			fennoNor.fenreNo.ImplementationContainer<AchsManager.Fachkonzept>.Instance.SetImplementationInstance(new AchsManager.Fachkonzept());

			GlobalInstance = this;
			InitializeComponent();
			myEasyQP = this;
			// Turns off the WinForms check that throws when a control is touched from a thread
			// other than the one that created it.
			CheckForIllegalCrossThreadCalls = false;

			// All five labels receive the same text, the product name followed by the file version
			// of the running executable.
			labelBasicDataEasyQP.Text = labelBasicDataEasyQP2.Text = labelBasicDataEasyQP3.Text = labelBasicDataEasyQP4.Text = labelBasicDataEasyQP5.Text = Application.ProductName + " " + System.Diagnostics.FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.ToString();
			string assemblyVersion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();

			// The gray preview line is drawn dotted, with its dash pattern shifted by an offset of
			// 10.
			previewPenLineGray.DashStyle = DashStyle.Dot;
			previewPenLineGray.DashOffset = 10;

			// The path outlines a triangle whose tip is at (0,-2) and whose base runs from (-1,-6)
			// to (1,-6). Custom cap coordinates are scaled by the pen width, so on the width-7
			// blue pen the base is about 14 px wide and sits back along the line behind the tip.
			GraphicsPath p = new GraphicsPath();
			p.AddLine(new Point(0, -2), new Point(-1, -6));
			p.AddLine(new Point(-1, -6), new Point(1, -6));
			p.AddLine(new Point(1, -6), new Point(0, -2));
			// The cap takes no fill path, only a stroke path, so the arrow head is drawn as an
			// outline.
			CustomLineCap linearrow = new CustomLineCap(null, p);
			linearrow.SetStrokeCaps(LineCap.Round, LineCap.Round);

			previewPenLineGraySolid.DashStyle = DashStyle.Solid;
			previewPenLineRed.DashStyle = DashStyle.Dot;

			previewPenLineBlueArrow.DashStyle = DashStyle.Dot;
			previewPenLineBlueArrow.DashOffset = 10;
			previewPenLineBlueArrow.DashStyle = DashStyle.Dot;
			// Only the blue preview pen gets the arrow end cap; the other preview pens end
			// plainly.
			previewPenLineBlueArrow.CustomEndCap = linearrow;

			// Hides the menu entries and toolbar buttons for New, Open and Save As. Because this
			// runs only once, during construction, the flag has to be set before the form is
			// created.
			if (isDisableProjectCreation)
			{
				this.miNeu.Visible = false;
				this.miOpen.Visible = false;
				this.miSaveAs.Visible = false;
				this.tbBNew.Visible = false;
				this.tbBOpen.Visible = false;
			}

			// The connection is established first, because the next line sets IsLocalDataSource on
			// the connection's GraphicConnection.
			projectManagermentInterface.EstablishConnection();
			projectManagermentInterface._Instance.GraphicConnection.IsLocalDataSource = false;

			// The main graphic control receives this form. The FD window is initialised
			// separately, and its result becomes gcFD, which the FD layers below are added to.
			graphicControlMain.InitGraphicModule(this);
			graphicWindowInterfaceMain = new LocalGraphicWindowInterface2D();

			gcFD = graphicWindowFD.InitLocalGraphicModule();

			// Der DLL-Schnittstelle das Interface zur Windowsklasse übergeben
			projectManagermentInterface._Instance.GraphicConnection.GraphicToUserInterface = (GraphicToUserInterfaceBaseClass)graphicWindowInterfaceMain;
			graphicDataSource.UseHighlightByDrawableInterface = false;
			// Named selection layers are registered on the main control. Three of the same names
			// are also created on the FD control; "Pfade" and "continuousMeasurementLayer" exist
			// only on the main one.
			DrawingLayer l1 = gcMain.AddSelectionLayerByObject("Pfade");
			DrawingLayer l2 = gcMain.AddSelectionLayerByObject("TempLineConstruction");
			DrawingLayer l3 = gcMain.AddSelectionLayerByObject("TempRectangleConstruction");
			DrawingLayer l4 = gcMain.AddSelectionLayerByObject("TempFBConstruction");
			DrawingLayer l5 = gcMain.AddSelectionLayerByObject("continuousMeasurementLayer");

			DrawingLayer lFD1 = gcFD.AddSelectionLayerByObject("TempLineConstruction");
			DrawingLayer lFD2 = gcFD.AddSelectionLayerByObject("TempRectangleConstruction");
			DrawingLayer lFD3 = gcFD.AddSelectionLayerByObject("TempFBConstruction");

			// User input from the main graphic control is routed through this InputCallback,
			// registered on the main data source together with gcMain.
			InputCallback iCB = new InputCallback();
			gcMain.MainDataSource.SetGraphicInputInterfaceBase(iCB, gcMain);

			constructionDialogLocationPoint = this.PointToScreen(this.Location);
			surfaceDialogLocationPoint = this.PointToScreen(this.Location);

			// Replaces the list created by the field initializer with a fresh empty one.
			horizonList = new ArrayList();
			// Status label widths are fixed fractions of the strip width as measured now; for a
			// 900 px strip, X, Y and User each get 100 px and the date gets 225 px. Later resizing
			// of the window does not recompute them.
			toolStripStatusLabelX.Width = statusStripMain.Width / 9;
			toolStripStatusLabelX.Text = " ";
			toolStripStatusLabelY.Width = statusStripMain.Width / 9;
			toolStripStatusLabelY.Text = " ";
			toolStripStatusLabelUser.Width = statusStripMain.Width / 9;
			toolStripStatusLabelUser.Text = System.Windows.Forms.SystemInformation.UserName;
			toolStripStatusLabelDate.Text = System.DateTime.Now.ToLongDateString();
			toolStripStatusLabelDate.Width = statusStripMain.Width / 4;

			//Festlegung eines grünenDefaultstyles für den DataGridView 
			this.defaultStylePoints = new System.Windows.Forms.DataGridViewCellStyle();
			// The points grid style uses a 9 pt font and the general style below uses 8 pt; both
			// select with the same green.
			this.defaultStylePoints.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.defaultStylePoints.BackColor = System.Drawing.Color.White;
			this.defaultStylePoints.ForeColor = System.Drawing.Color.Black;
			this.defaultStylePoints.SelectionBackColor = System.Drawing.Color.FromArgb(101, 179, 58);
			this.defaultStylePoints.SelectionForeColor = System.Drawing.Color.Black;
			this.defaultStylePoints.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.defaultStylePoints.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);

			this.defaultStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.defaultStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.defaultStyle.BackColor = System.Drawing.Color.White;
			this.defaultStyle.ForeColor = System.Drawing.Color.Black;
			this.defaultStyle.SelectionBackColor = System.Drawing.Color.FromArgb(101, 179, 58);
			this.defaultStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.defaultStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;

			this.defaultStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);

			//Festlegung eines grünen DefaultNoStyles für den DataGridView STATIONEN
			this.defaultStyleNo = new System.Windows.Forms.DataGridViewCellStyle();
			this.defaultStyleNo.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.defaultStyleNo.BackColor = System.Drawing.Color.LightGray;
			this.defaultStyleNo.ForeColor = System.Drawing.Color.Black;
			this.defaultStyleNo.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.defaultStyleNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);

			//Festlegung eines grünen DefaultHeaderStyles für den DataGridView
			this.defaultHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
			// The header text colour is a green that differs by one step per channel from the
			// selection colour used in the cell styles.
			Color c = System.Drawing.Color.FromArgb(255, 101, 178, 59);
			this.defaultHeaderStyle.BackColor = System.Drawing.Color.White;
			this.defaultHeaderStyle.ForeColor = c;
			this.defaultHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.defaultHeaderStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			// The cell styles and the shared header style are applied to four grids, all filling
			// their width. defaultStyleNo is created above but not assigned to any grid here.
			this.dgBauleiter.DefaultCellStyle = this.defaultStyle;
			this.dgBauleiter.ColumnHeadersDefaultCellStyle = this.defaultHeaderStyle;
			this.dgBauleiter.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;

			this.dgPoints.DefaultCellStyle = this.defaultStylePoints;
			this.dgPoints.ColumnHeadersDefaultCellStyle = this.defaultHeaderStyle;
			this.dgPoints.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;

			this.dgPositionen.DefaultCellStyle = this.defaultStyle;
			this.dgPositionen.ColumnHeadersDefaultCellStyle = this.defaultHeaderStyle;
			this.dgPositionen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;

			this.dgSurface.DefaultCellStyle = this.defaultStyle;
			this.dgSurface.ColumnHeadersDefaultCellStyle = this.defaultHeaderStyle;
			this.dgSurface.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			// The surface grid starts out sorted ascending by its from-station column.
			this.dgSurface.Sort(this.surfaceVonStationColumn, System.ComponentModel.ListSortDirection.Ascending);

			// Directories are derived from the Pfade singleton. With a non-blank configuration
			// path, CFG, Macro and Log sit under that path. Otherwise they sit under the data
			// path, so a data path of C:\Data gives C:\Data\Configuration and
			// C:\Data\Configuration\Macro. The project directory is the data path's Sites folder
			// in both cases.
			string dp = Pfade._Instance._DatenPfad;
			string cp = Pfade._Instance._Konfigurationspfad;

			int i = dp.IndexOf("easyQP");

			if (cp.Trim() != "")
			{
				projDir = dp + "\\Sites";
				configDir = cp + "\\CFG";
				macroDir = cp + "\\Macro";
				logDir = cp + "\\Log";
			}
			else
			{
				projDir = dp + "\\Sites";
				configDir = dp + "\\Configuration";
				macroDir = dp + "\\Configuration\\Macro";
				logDir = dp + "\\Log";
			}

			verV = new BELVOLIO.Datenhaltung.Versionsverwaltung();

			// A non-empty "Projekte" entry in the "Pfade" section of the version file overrides
			// the project directory chosen above.
			if (verV.getElementOfFile("Pfade", "Projekte") != "")
				projDir = verV.getElementOfFile("Pfade", "Projekte");

			// If either construction object throws, the same fixed message about repeated start-up
			// is shown whatever the exception was. The constructor then carries on, so kon or
			// cconstruction may be left unset.
			try
			{
				this.kon = new BELVOLIO.Fachkonzept.Konstruktion(this);
				cconstruction = new CConstruction();
			}
			catch (Exception)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Applikation wurde schon gestartet! Mehrfache Instanzierung des Konstruktionsmoduls.", "Systemfehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}

			//Modulanbindung
			createconnectionToModule();
			// The Graphics object is taken from the toolbar horizon combo box once and kept in a
			// field.
			comboboxGraphics = cbToolbarHorizon.ComboBox.CreateGraphics();

			//Vorbelegung des ErrorProviders
			errorProviderControlValues = new ErrorProvider();
			tbCKWX.ValidatingType = typeof(System.Single);
			errorProviderControlKWX = new ErrorProvider();
			arrayListControlErrorProvider.Add(errorProviderControlKWX);
			arrayListControlErrorProvider.Add(tbCKWX);

			tbCKWY.ValidatingType = typeof(System.Single);
			errorProviderControlKWY = new ErrorProvider();
			arrayListControlErrorProvider.Add(errorProviderControlKWY);
			arrayListControlErrorProvider.Add(tbCKWY);
			tbCKWZ.ValidatingType = typeof(System.Single);
			errorProviderControlKWZ = new ErrorProvider();
			arrayListControlErrorProvider.Add(errorProviderControlKWZ);
			arrayListControlErrorProvider.Add(tbCKWZ);

			tbCKWF.ValidatingType = typeof(System.Single);
			errorProviderControlKWF = new ErrorProvider();
			arrayListControlErrorProvider.Add(errorProviderControlKWF);
			arrayListControlErrorProvider.Add(tbCKWF);

			tbCKOAY.ValidatingType = typeof(System.Single);
			errorProviderControlKOAY = new ErrorProvider();
			arrayListControlErrorProvider.Add(errorProviderControlKOAY);
			arrayListControlErrorProvider.Add(tbCKOAY);
			tbCKOAZ.ValidatingType = typeof(System.Single);
			errorProviderControlKOAZ = new ErrorProvider();
			arrayListControlErrorProvider.Add(errorProviderControlKOAZ);
			arrayListControlErrorProvider.Add(tbCKOAZ);

			tbCKOEL.ValidatingType = typeof(System.Single);
			errorProviderControlKOEL = new ErrorProvider();
			arrayListControlErrorProvider.Add(errorProviderControlKOEL);
			arrayListControlErrorProvider.Add(tbCKOEL);

			// The message grid gets two empty rows before setMessage is called.
			dataGridViewMessage.Rows.Add();

			dataGridViewMessage.Rows.Add();
			setMessage(true, true, "", "", false);

			// The property grid is bound to a new PropertySettings object, so edits made in the
			// grid land on that object.
			propertySettings = new PropertySettings();
			propertyGrid1.SelectedObject = propertySettings;
		}

		/// <summary>
		/// The setter replaces the configuration DataSet outright; references taken earlier keep
		/// pointing at the old one.
		/// </summary>
		public System.Data.DataSet CfgDataSet
		{
			get { return dsCfg; }
			set { dsCfg = value; }
		}
		public System.Data.DataSet ConstDataSet
		{
			get { return dsConst; }
		}

		public System.Data.DataSet MainDataSet
		{
			get { return ds; }
			set { ds = value; }
		}
		/// <summary>
		/// Second name for the same ds field as MainDataSet; the two can never disagree.
		/// </summary>
		public System.Data.DataSet _Ds
		{
			get { return ds; }
			set { ds = value; }
		}
		/// <summary>
		/// Write-only; the stored reference point is read only by code inside the form.
		/// </summary>
		public SurfaceTool.namedGeopoint ActRecRefPoint
		{
			set { actRecRefPoint = value; }
		}
		public System.Drawing.PointF ActSelectedPoint
		{
			get { return actSelectedPoint; }
		}

		public string ActRecRefHorizonName
		{
			set { actRecRefHorizonName = value; }
		}
		/// <summary>
		/// These properties pass the string-coded options through as stored, with no validation of
		/// the values written.
		/// </summary>
		public string FDCREATEOPTION
		{
			get { return FDCreateOption; }
			set { FDCreateOption = value; }
		}
		public string DRAWMODEPOINTS
		{
			get { return drawModePoints; }
			set { drawModePoints = value; }
		}
		public string POINTTEXTAPPEARANCE
		{
			get { return pointTextAppearance; }
			set { pointTextAppearance = value; }
		}
		public string STATIONSELECTMODE
		{
			get { return stationSelectMode; }
			set { stationSelectMode = value; }
		}

		public string ProjDir
		{
			get { return projDir; }
		}
		public string MacroDir
		{
			get { return macroDir; }
		}
		public string LogDir
		{
			get { return logDir; }
		}
		public string LBOProjectName
		{
			get { return lboProjectName; }
		}
		public string GAEBProjectName
		{
			get { return gaebProjectName; }
		}
		public string[] RecorderValues
		{
			get { return recorderValues; }
			set { recorderValues = value; }
		}
		public string ActMacroName
		{
			get { return actMacroName; }
		}
		public string ActProjectDirName
		{
			get { return actProjDirName; }
		}
		public string ActProjectFileName
		{
			get { return actProjFileName; }
		}
		public string ActProjectName
		{
			get { return actProjName; }
		}

		public string ActSelectedAxisID
		{
			get { return actSelectedAxisID; }
			set { actSelectedAxisID = value; }

		}
		public string ActSelectedAxisName
		{
			get { return actSelectedAxisName; }
			set { actSelectedAxisName = value; }
		}
		public string ActSelectedHorizonID
		{
			get { return actSelectedHorizonID; }
			set { actSelectedHorizonID = value; }
		}
		public string ActSelectedHorizonName
		{
			get { return actSelectedHorizonName; }
		}
		public string ActSelectedStationID
		{
			get { return actSelectedStationID; }
			set { actSelectedStationID = value; }
		}
		public string ActSelectedStationName
		{
			get { return actSelectedStationName; }
		}
		public string ConfigDir
		{
			get { return configDir; }
		}
		public string ConstructionID
		{
			get { return constructionID; }
			set { constructionID = value; }
		}
		public string ConstructionString
		{
			get { return constructionString; }
			set { constructionString = value; }
		}
		public AchsManager.Data.AxisObject CurrentAxisObject
		{
			get { return currentAxisObject; }
			set { currentAxisObject = value; }
		}

		public RecorderRange RecRange
		{
			get { return recRange; }
			set { recRange = value; }
		}

		public bool IsDialogReOpenAllowed
		{
			get { return isDialogReOpenAllowed; }
			set { isDialogReOpenAllowed = value; }
		}

		public bool IsPointnameAppend
		{
			get { return isPointnameAppend; }
			set { isPointnameAppend = value; }
		}

		public bool IsPreviewHorizonForMacro
		{
			get { return isPreviewHorizonForMacro; }
			set { isPreviewHorizonForMacro = value; }
		}
		public bool IsTemporaryLicenceRestricted
		{
			get { return isTemporaryLicenceRestricted; }
		}
		/// <summary>
		/// Both module checks always report enabled, independent of any licence or restriction
		/// field.
		/// </summary>
		public bool IsFBModuleEnabled
		{
			get { return true; }
		}

		public bool IsEBModuleEnabled
		{
			get { return true; }
		}
		/// <summary>
		/// Wraps hasInvalidProjectFile under a different name; both read and write the same flag.
		/// </summary>
		public bool HasInvalidProject
		{
			get { return hasInvalidProjectFile; }
			set { hasInvalidProjectFile = value; }
		}
		public bool IsProjectLoaded
		{
			get { return isProjLoaded; }
		}
		public bool IsConstructing
		{
			get { return isConstructing; }
			set { isConstructing = value; }
		}
		public bool IsFirstRecCommand
		{
			get { return isFirstRecCommand; }
			set { isFirstRecCommand = value; }
		}
		public bool IsPlayingMacro
		{
			get { return isPlayingMacro; }
			set { isPlayingMacro = value; }
		}
		public bool IsRecordingMacro
		{
			get { return isRecordingMacro; }
		}
		public bool IsSurfaceCalculated
		{
			get { return isSurfaceCalculated; }
			set { isSurfaceCalculated = value; }
		}
		/// <summary>
		/// The calculation, table and XML managers are exposed read-only, so callers can use these
		/// objects but not replace them.
		/// </summary>
		public BELVOLIO.Fachkonzept.Mengenberechnung MB
		{
			get { return mber; }
		}
		public BELVOLIO.Datenhaltung.Tabellenverwaltung TabV
		{
			get { return tabV; }
		}
		public BELVOLIO.Datenhaltung.XMLVerwaltung XMLV
		{
			get { return xmlV; }
		}
	}
}
