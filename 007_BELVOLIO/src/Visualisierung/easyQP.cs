/*
 * Declares the state of the easyQP Windows Forms window: licence timers, data-binding position
 * trackers, grouped control references, mode and selection flags, geometry points, tree nodes,
 * grid styles and the fields for its controls. It also holds a P/Invoke import of user32
 * SendMessage with tree-view message constants. Because easyQP is a partial class, every field
 * here is one shared store for all parts of the class, so a flag or point set in one part is what
 * another part reads. No field gets a value here beyond its initializer. Fields without one start
 * at the language default: false, 0, 0.0, null or an all-zero struct.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;


using System.Timers;
using System.Data.SqlTypes;
using System.Data.OleDb;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

using BELVOLIO.Datenhaltung;
using BELVOLIO.Fachkonzept;
using BELVOLIO.Visualisierung;

using lorlaZa;
using MessageBox = System.Windows.Forms.MessageBox;



using SurfaceTool;



namespace BELVOLIO.Visualisierung
{
   #region UML-Klassendiagramm
   /// <summary>
   /// @startuml
   /// Form-Klasse easyQP
   /// a = Attribut
   /// m = Methode
   /// c = Konstruktor
   /// class easyQP
   /// easyQP *-- RecorderRange
   /// class RecorderRange {
   /// }
   /// easyQP *-- BELVOLIO.Datenhaltung.Konvertierung
   /// class BELVOLIO.Datenhaltung.Konvertierung {
   /// }
   /// easyQP *-- BELVOLIO.Fachkonzept.Mengenberechnung
   /// class BELVOLIO.Fachkonzept.Mengenberechnung {
   /// }
   /// easyQP *-- BELVOLIO.Datenhaltung.Versionsverwaltung
   /// class BELVOLIO.Datenhaltung.Versionsverwaltung {
   /// }
   /// easyQP *-- BELVOLIO.Datenhaltung.XMLVerwaltung
   /// class BELVOLIO.Datenhaltung.XMLVerwaltung {
   /// }
   /// easyQP *-- LocalGraphicWindowInterface2D
   /// class LocalGraphicWindowInterface2D {
   /// }
   /// easyQP *-- BELVOLIO.Datenhaltung.Tabellenverwaltung
   /// class BELVOLIO.Datenhaltung.Tabellenverwaltung {
   /// }
   /// easyQP --o RecorderRange
   /// easyQP --o BELVOLIO.Datenhaltung.Konvertierung
   /// easyQP --o BELVOLIO.Fachkonzept.Mengenberechnung
   /// easyQP --o BELVOLIO.Datenhaltung.Versionsverwaltung
   /// easyQP --o BELVOLIO.Datenhaltung.XMLVerwaltung
   /// easyQP --o LocalGraphicWindowInterface2D
   /// easyQP --o BELVOLIO.Datenhaltung.Tabellenverwaltung
   /// @enduml
   /// </summary>
   #endregion
   public partial class easyQP : System.Windows.Forms.Form
   {
      #region private GLOBAL Handle
      /// <summary>
      /// Protected rather than private, so classes deriving from easyQP can read or set this
      /// request flag as well; like the other bools without an initializer it starts false.
      /// </summary>
      protected bool licenceCheckRequest;
      /// <summary>
      /// A System.Timers.Timer raises Elapsed on a thread-pool thread unless its
      /// SynchronizingObject is set. A handler that touches controls of this form must therefore
      /// marshal back to the UI thread, for example through Invoke.
      /// </summary>
      private System.Timers.Timer licenceTimer;
      /// <summary>
      /// Color is a struct, so until assigned this holds default(Color), which equals Color.Empty:
      /// alpha, red, green and blue all zero, and no named color.
      /// </summary>
      private Color selectionColorFD;
      #endregion

      #region private variable

      /// <summary>
      /// A CurrencyManager tracks the current position in one bound list and keeps every control
      /// bound to that list on the same row. A form's BindingContext hands out one manager per data
      /// source and member. Two bindings to the same source and member therefore share a manager
      /// and move together, while these three fields can move independently only if they come from
      /// different sources or members.
      /// </summary>
      private CurrencyManager myFDCurrencyManagerSimple;
      private CurrencyManager myFDCurrencyManagerAdvanced;
      /// <summary>
      /// Position reads -1 when the bound list is empty, and reading Current then throws, so code
      /// using this manager has to check Count before touching the current row.
      /// </summary>
      private CurrencyManager myPosCurrencyManager;

      #region TEMPORÄR FÜR KWX
      /// <summary>
      /// PropertySettings is a project type; this field is null until something assigns it, so any
      /// read before then sees null.
      /// </summary>
      private PropertySettings propertySettings;
      /// <summary>
      /// Bitmap wraps a GDI+ image and implements IDisposable. Assigning a new Bitmap to this field
      /// does not dispose the one it held before.
      /// </summary>
      private Bitmap settingsAdressProjectBitmap;
      #endregion TEMPORÄR FÜR KWX

      /// <summary>
      /// These arrays hold references to the tool strip items themselves. Enabling, hiding or
      /// retexting an item through an array element changes the very item shown in its strip.
      /// </summary>
      private ToolStripItem[] buttonArray;
      /// <summary>
      /// Typed as the base Control class so text boxes, combo boxes, buttons and other controls can
      /// share one array. Code that needs members of a specific control type must cast the element
      /// first.
      /// </summary>
      private System.Windows.Forms.Control[] fdControlArrayAdvanced;
      private System.Windows.Forms.Control[] fdControlArraySimple;
      private System.Windows.Forms.Control[] posControlArray;
      /// <summary>
      /// Narrower than the Control arrays above: typed as ComboBox, so SelectedIndex, Items and
      /// similar members are reachable without a cast.
      /// </summary>
      private System.Windows.Forms.ComboBox[] fdHorizonComboBoxesAdvanced;

      /// <summary>
      /// ToolStripItem does not derive from Control, which is why tool strip items need arrays of
      /// their own instead of joining the Control arrays above.
      /// </summary>
      private ToolStripItem[] fdControlArrayToolStrip;
      private ToolStripItem[] posControlArrayToolStrip;

      /// <summary>
      /// Arrays of menu items, null until created; reading an element before the array is assigned
      /// throws NullReferenceException.
      /// </summary>
      private ToolStripMenuItem[] menuItemArray;
      private ToolStripMenuItem[] menuItemArrayRUF;

      /// <summary>
      /// Bool fields without an initializer start false, so on construction the form has not loaded
      /// its initial tree or caught a measure point until code sets these flags.
      /// </summary>
      private bool isInitialTreeViewLoaded;
      private bool hasCaughtFirstMeasurePoint;
      /// <summary>
      /// Public, so any code holding a reference to the form can set or clear these two selection
      /// flags. Nothing in the type ties them together, so a second point can be flagged without a
      /// first unless callers keep the order themselves.
      /// </summary>
      public bool hasCaughtFirstPointSelectionPoint;
      public bool hasCaughtSecondPointSelectionPoint;

      /// <summary>
      /// These three drawing toggles start false.
      /// </summary>
      private bool drawPointNumbers;
      private bool drawPointSlopes;
      private bool drawHorizonNames;

      /// <summary>
      /// Public flags, settable from outside the form with no checks attached.
      /// </summary>
      public bool isLiberoContextMenuCalled;

      public bool hasSecondReferencePoint;

      public bool isMultiConstructionActive;

      /// <summary>
      /// The explicit '= false' on this and the following fields matches the default a bool field
      /// gets anyway. It documents intent and changes nothing at run time.
      /// </summary>
      private bool settingsAdressProjectLogoFileChanged = false;
      private bool hasSettingsHorizontErrors = false;

      public bool isRecorderActive;

      private bool isPreviewHorizonForMacro = false;

      private bool isTemporaryLicenceRestricted = false;
      private bool isMultiConstructionEnabled = false;
      private bool hasVersionTag = false;

      private bool wasStationSelected = false;

      /// <summary>
      /// The only bool field in this declaration list that starts true. Code assuming a freshly
      /// built form has every flag false must treat this one as the exception.
      /// </summary>
      private bool isNotSelectPointDataGrid = true;

      public bool isOrdinalMaskDefined = false;

      /// <summary>
      /// Three flags for the point rows: discarded, newly inserted and error state. All start
      /// false.
      /// </summary>
      private bool isPointRowDiscarded;
      private bool isActualPointRowNewlyInserted;
      private bool hasPointRowErrors;

      /// <summary>
      /// Mirrors the three point-row flags above with the same pattern for curve band rows; they
      /// start false independently of the point flags.
      /// </summary>
      private bool isCurvebandRowDiscarded;
      private bool isActualCurvebandRowNewlyInserted;
      private bool hasCurvebandRowErrors;

      /// <summary>
      /// Both start false, so a new form counts as having no loaded project and no invalid project
      /// file.
      /// </summary>
      private bool isProjLoaded = false;
      private bool hasInvalidProjectFile = false;

      /// <summary>
      /// A double; the literal 0.00 is the same value as 0.0.
      /// </summary>
      private double cbToolBarHorizonWidth = 0.00;

      private bool hasComboBoxDelPoints = false;
      private bool hasComboBoxSelHor = false;
      private bool hasUnstoredProject = false;
      private bool isMouseClicked = false;

      private bool hasSelMacro = false;
      private bool hasHorSelectedInCB = false;

      private bool isConstructing = false;
      private bool isRecordingMacro = false;
      private bool isPlayingMacro = false;

      private bool isSurfaceCalculated = false;

      /// <summary>
      /// Declared as int rather than bool, so it can hold values beyond 0 and 1; it starts at 0.
      /// </summary>
      private int isFirstZoomAllCalled = 0;

      /// <summary>
      /// TVIF_STATE (8) is the Win32 tree-view item mask bit saying that the state and stateMask
      /// members of the item structure are valid, so the control applies those and ignores the
      /// other members.
      /// </summary>
      public const int TVIF_STATE = 8;
      /// <summary>
      /// 61440 is 0xF000, bits 12 to 15 of a tree-view item's state, where the state-image index
      /// lives. Index n is written as n shifted left by 12, so index 1 becomes 4096 and index 2
      /// becomes 8192. In a tree view with check boxes, index 1 shows unchecked and index 2
      /// checked.
      /// </summary>
      public const int TVIS_STATEIMAGEMASK = 61440;
      /// <summary>
      /// 4352 is 0x1100, the base of the Win32 tree-view message range; tree-view messages are
      /// numbered as offsets from it.
      /// </summary>
      public const int TV_FIRST = 4352;
      /// <summary>
      /// 4352 + 63 = 4415, the set-item message in the tree-view range. It is sent with lParam
      /// pointing at an item structure whose mask says which members to apply.
      /// </summary>
      public const int TVM_SETITEM = TV_FIRST + 63;

      /// <summary>
      /// Imports user32 SendMessage. The call is synchronous and returns only after the target
      /// window procedure has handled the message, so it needs a window handle that already exists.
      /// IntPtr parameters keep handles and pointers the right width in both 32-bit and 64-bit
      /// processes.
      /// </summary>
      [DllImport("user32.dll")]
      private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

      /// <summary>
      /// Public counters, writable by any code holding the form.
      /// </summary>
      public int lboCount = 0;
      /// <summary>
      /// No initializer, so it starts at 0, which is also a valid first index. A value of 0 alone
      /// does not show that nothing has been selected.
      /// </summary>
      public int actualSelectedMacroIndex;

      /// <summary>
      /// Starts at 0; private to this class.
      /// </summary>
      private int selStatCounter = 0;

      /// <summary>
      /// An ErrorProvider shows an icon with a tooltip beside a control after SetError is given a
      /// non-empty message, and removes it when given an empty one. With eight separate providers,
      /// the error on one can be set or cleared without affecting the others, and each can have its
      /// own icon and blink settings.
      /// </summary>
      private System.Windows.Forms.ErrorProvider errorProviderControlValues;
      private System.Windows.Forms.ErrorProvider errorProviderControlKWX;
      private System.Windows.Forms.ErrorProvider errorProviderControlKWY;
      private System.Windows.Forms.ErrorProvider errorProviderControlKWZ;
      private System.Windows.Forms.ErrorProvider errorProviderControlKWF;
      private System.Windows.Forms.ErrorProvider errorProviderControlKOAY;
      private System.Windows.Forms.ErrorProvider errorProviderControlKOAZ;
      private System.Windows.Forms.ErrorProvider errorProviderControlKOEL;

      // Variables to store values for row click activities
      private double textAngle = 0.0;

      /// <summary>
      /// These four doubles start at 0.0, so before any assignment they read as zero rather than as
      /// an absent value.
      /// </summary>
      private double actCurvebandRowStartStation = 0.0;
      private double actCurvebandRowEndStation = 0.0;
      private double actCurvebandRowRadius = 0.0;
      private double actCurvebandRowParameter = 0.0;

      /// <summary>
      /// No initializer, so both start at 0.0.
      /// </summary>
      private double actRowClickedXVal;
      private double actRowClickedYVal;

      /// <summary>
      /// Public doubles; the int literal 0 converts implicitly to 0.0.
      /// </summary>
      public double rightClickedHorizonXPosition = 0;
      public double rightClickedHorizonYPosition = 0;

      /// <summary>
      /// A Windows Forms timer raises Tick on the UI thread through the message loop. Unlike
      /// licenceTimer, its handlers may touch controls directly, but a long-running handler blocks
      /// the window. With no access modifier the field is private.
      /// </summary>
      System.Windows.Forms.Timer dongleTimer;

      /// <summary>
      /// Project types, each null until assigned; horInfo is public and so can be replaced from
      /// outside the form.
      /// </summary>
      private CConstruction cconstruction;
      public HorInfo horInfo;
      private ConstructionErrorDialog constructionErrorDialog;

      /// <summary>
      /// Fully qualified from AchsManager.Data; null until assigned.
      /// </summary>
      private AchsManager.Data.AxisObject currentAxisObject;
      private CParallele par;
      private CExtend ext;
      private BELVOLIO.Fachkonzept.Konstruktion kon;
      /// <summary>
      /// These helper objects are null after construction, so any use before they are created
      /// throws NullReferenceException.
      /// </summary>
      private RecorderRange recRange;
      private BELVOLIO.Datenhaltung.Konvertierung konv;
      private BELVOLIO.Fachkonzept.Mengenberechnung mber;
      private BELVOLIO.Datenhaltung.Versionsverwaltung verV;
      private BELVOLIO.Datenhaltung.XMLVerwaltung xmlV;
      private BELVOLIO.Datenhaltung.Tabellenverwaltung tabV;

      /// <summary>
      /// PointF is a struct whose default, (0,0), is a usable coordinate, so 'no point taken yet'
      /// cannot be read from these fields alone.
      /// </summary>
      private PointF measureFirstReferencePoint;               // Zeitweise gespeicherter Messpunkt
      private PointF measureSecondReferencePoint;              // Zeitweise gespeicherter 2. Messpunkt

      /// <summary>
      /// Public point structs. Reading one through the field gives a copy, so changing X on that
      /// copy does not change the stored value; assign a whole new PointF instead.
      /// </summary>
      public PointF selectionFirstReferencePoint;
      public PointF selectionSecondReferencePoint;

      // point to save construcion dialog location 
      public System.Drawing.Point constructionDialogLocationPoint;
      /// <summary>
      /// Point structs that start at (0,0) until assigned.
      /// </summary>
      public System.Drawing.Point constructionDialogLocationPoint2;

      // point to save surface dialog location 
      public System.Drawing.Point surfaceDialogLocationPoint;

      /// <summary>
      /// Created when the form object is built, so this reference is never null before its first
      /// reassignment.
      /// </summary>
      private namedGeopoint actRecRefPoint = new namedGeopoint("", 0, 0, 0);
      /// <summary>
      /// new PointF(0, 0) is equal to default(PointF); the initializer is explicit but gives the
      /// same value as leaving it out.
      /// </summary>
      private PointF actSelectedPoint = new PointF(0, 0);

      #region GLOBAL TreeNode
      /// <summary>
      /// Tree node references start null; each points at a node only after one is created and
      /// assigned, so code walking them must allow for null.
      /// </summary>
      TreeNode rootNode = null;
      TreeNode axisNode = null;
      TreeNode controlValuesNode = null;
      TreeNode curveBandNode = null;
      TreeNode positionsNode = null;
      TreeNode surfaceValuesNode = null;
      TreeNode surfaceNode = null;
      TreeNode stationsNode = null;
      TreeNode stationNode = null;
      TreeNode horizonNode = null;
      #endregion

      #region GLOBAL DataGrid StyleValues
      /// <summary>
      /// A DataGridViewCellStyle can be shared by many cells and columns by reference. Changing a
      /// property on a shared style object changes every cell that uses it.
      /// </summary>
      private System.Windows.Forms.DataGridViewCellStyle defaultStylePoints;
      private System.Windows.Forms.DataGridViewCellStyle defaultStyle;
      private System.Windows.Forms.DataGridViewCellStyle defaultStyleNo;
      private System.Windows.Forms.DataGridViewCellStyle defaultHeaderStyle;
      #endregion
      #endregion

      private System.Windows.Forms.ToolStripButton toolStripButton2;
      private System.Windows.Forms.ToolStripButton toolStripButton3;
      private System.Windows.Forms.ToolStripMenuItem miCConnectHorizons;
      private System.Windows.Forms.ToolStrip toolStripRecorder;
      private System.Windows.Forms.ToolStripButton tbBRecStart;
      private System.Windows.Forms.ToolStripButton tbBRecStop;
      private System.Windows.Forms.ToolStripDropDownButton tbBRecPlayItems;
      private System.Windows.Forms.ToolStripMenuItem tbBRecPlayOld;
      private System.Windows.Forms.ToolStripMenuItem tbBRecPlayStationsOld;
      /// <summary>
      /// A ToolStripComboBox hosts a ComboBox inside a tool strip; its ComboBox property exposes
      /// the inner control for members the wrapper does not forward.
      /// </summary>
      private ToolStripComboBox cbToolBarRec;
      private System.Windows.Forms.ToolStripMenuItem tbBRecPlay;
      private System.Windows.Forms.ToolStripMenuItem tbBRecPlayStations;
      private System.Windows.Forms.GroupBox groupBox2;
      private System.Windows.Forms.ToolStripContainer toolStripContainer1;
      private System.Windows.Forms.GroupBox groupBoxGraphics;
      private System.Windows.Forms.Button buttonSettingsHorizontePrint;
      private System.Windows.Forms.ToolStripMenuItem miKMSelectStationsMouse;
      private System.Windows.Forms.ToolStripMenuItem miCMeasure;
      private System.Windows.Forms.ToolStripMenuItem horizonteSchliessenToolStripMenuItem;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
      private System.Windows.Forms.GroupBox groupBox4;
      private System.Windows.Forms.ComboBox comboBoxVonStation;
      private System.Windows.Forms.ComboBox comboBoxBisStation;
      private System.Windows.Forms.Label label10;
      private System.Windows.Forms.Label label11;
      private System.Windows.Forms.GroupBox groupBox6;
      private graphicControl2D graphicWindow1;
      private System.Windows.Forms.GroupBox groupBox11;
      private System.Windows.Forms.ComboBox comboBoxHO;
      private System.Windows.Forms.Button buttonHO1;
      private System.Windows.Forms.Label label12;
      private System.Windows.Forms.Button buttonHO2;
      private System.Windows.Forms.ComboBox comboBoxHO2;
      private System.Windows.Forms.Label label13;
      private System.Windows.Forms.Label label14;
      private System.Windows.Forms.TextBox textBoxKFO;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFD;
      private System.Windows.Forms.GroupBox groupBoxFDStationierung;
      private System.Windows.Forms.ComboBox comboBoxFDVonStation;
      private System.Windows.Forms.ComboBox comboBoxFDBisStation;
      private System.Windows.Forms.Label labelFDVonStation;
      private System.Windows.Forms.Label labelFDBisStation;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSimple;
      private System.Windows.Forms.ComboBox comboBoxFDHO1Advanced;
      private System.Windows.Forms.Button buttonFDHO1Advanced;
      private System.Windows.Forms.ComboBox comboBoxFDHU1Advanced;
      private System.Windows.Forms.GroupBox groupBox13;
      private graphicControl2D graphicWindowFD;
      private System.Windows.Forms.GroupBox groupBox18;
      private DataGridViewEasy dgSurface;
      /// <summary>
      /// Columns kept as fields can be referenced directly, so code does not depend on column names
      /// or display order.
      /// </summary>
      private System.Windows.Forms.DataGridViewTextBoxColumn surfacePositionIDColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn surfaceFlaecheIDColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn surfaceVonStationColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn surfaceBisStationColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn surfaceHOColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn surfaceHO2Column;
      private System.Windows.Forms.DataGridViewTextBoxColumn surfaceKFO;
      private System.Windows.Forms.DataGridViewTextBoxColumn surfaceHODZ;
      private System.Windows.Forms.DataGridViewTextBoxColumn surfaceHUColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn surfaceHU2Column;
      private System.Windows.Forms.DataGridViewTextBoxColumn surfaceKFU;
      private System.Windows.Forms.DataGridViewTextBoxColumn surfaceHUDZ;
      private System.Windows.Forms.DataGridViewTextBoxColumn surfaceHLColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn surfaceHLDY;
      private System.Windows.Forms.DataGridViewTextBoxColumn surfaceHRColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn surfaceHRDY;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAdvanced;
      private System.Windows.Forms.GroupBox groupBoxHOAdvanced;
      private System.Windows.Forms.ComboBox comboBoxFDKFOAdvanced;
      private System.Windows.Forms.Label labelFDHO1;
      private System.Windows.Forms.Button buttonFDHO2Advanced;
      private System.Windows.Forms.ComboBox comboBoxFDHO2Advanced;
      private System.Windows.Forms.Label labelFDHO2;
      private System.Windows.Forms.Label labelFDKFO;
      private System.Windows.Forms.GroupBox groupBoxHUAdvanced;
      private System.Windows.Forms.ComboBox comboBoxKFUAdvanced;
      private System.Windows.Forms.Label labelFDHU1Advanced;
      private System.Windows.Forms.Button buttonFDHU1Advanced;
      private System.Windows.Forms.ComboBox comboBoxFDHU2Advanced;
      private System.Windows.Forms.Button buttonFDHU2Advanced;
      private System.Windows.Forms.Label labelFDKFUAdvanced;
      private System.Windows.Forms.Label labelFDHU2Advanced;
      private System.Windows.Forms.GroupBox groupBoxHRAdvanced;
      private System.Windows.Forms.Button buttonFDHRAdvanced;
      private System.Windows.Forms.ComboBox comboBoxFDHRAdvanced;
      private System.Windows.Forms.Label labelFDHRAdvanced;
      private System.Windows.Forms.Label labelFDHRmAdvanced;
      private System.Windows.Forms.GroupBox groupBoxHLAdvanced;
      private System.Windows.Forms.Button buttonFDHLAdvanced;
      private System.Windows.Forms.Label labelFDHLAdvanced;
      private System.Windows.Forms.Label labelFDHLmAdvanced;
      private System.Windows.Forms.ComboBox comboBoxFDHLAdvanced;
      private System.Windows.Forms.ToolStrip toolStrip2;
      private System.Windows.Forms.ToolStripButton toolStripButtonFDAnfügen;
      private System.Windows.Forms.ToolStripButton toolStripButtonFDEinfügen;
      private System.Windows.Forms.ToolStripButton toolStripButtonFDEditieren;
      private System.Windows.Forms.ToolStripButton toolStripButtonFDLöschen;
      private System.Windows.Forms.ToolStripButton toolStripButtonFDSave;
      private System.Windows.Forms.ToolStripButton toolStripButtonFDDiscard;
      private System.Windows.Forms.GroupBox groupBoxFDHOSimple;
      private System.Windows.Forms.Button buttonFDHOSimple;
      private System.Windows.Forms.ComboBox comboBoxFDHOSimple;
      private System.Windows.Forms.Label labelFDHOSimple;
      private System.Windows.Forms.GroupBox groupBoxFDHUSimple;
      private System.Windows.Forms.Label labelFDHUSimple;
      private System.Windows.Forms.ComboBox comboBoxFDHUSimple;
      private System.Windows.Forms.Button buttonFDHUSimple;
      /// <summary>
      /// For a MaskedTextBox, the Text value depends on TextMaskFormat, which decides whether mask
      /// literals and prompt characters are included. Parsing Text as a number only works with a
      /// format that leaves out characters a parser would reject.
      /// </summary>
      private System.Windows.Forms.MaskedTextBox textBoxFDHRmAdvanced;
      private System.Windows.Forms.MaskedTextBox textBoxFDHLmAdvanced;
      private System.Windows.Forms.MaskedTextBox maskedTextBoxDeltaZFDHO;
      private System.Windows.Forms.Label label15;
      private System.Windows.Forms.MaskedTextBox maskedTextBoxDeltaZFDHU;
      private System.Windows.Forms.Label label16;
      private System.Windows.Forms.GroupBox groupBoxFDMessage;
      private System.Windows.Forms.TextBox textBoxFDMessage;
      private System.Windows.Forms.ToolStripMenuItem miKMRenamePoints;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFDHOAdvanced;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
      private System.Windows.Forms.Label label17;
      private System.Windows.Forms.MaskedTextBox maskedTextBox1;
      private System.Windows.Forms.Label label18;

      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel23;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel24;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel25;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel27;
      private ToolStripMenuItem miKMShiftHor;
      private System.Windows.Forms.DataGridViewTextBoxColumn Punkt_Id;
      private System.Windows.Forms.DataGridViewTextBoxColumn Punktname;
      private System.Windows.Forms.DataGridViewTextBoxColumn Y;
      private System.Windows.Forms.DataGridViewTextBoxColumn Z;
      private System.Windows.Forms.DataGridViewTextBoxColumn Horizont_Id;
      private System.Windows.Forms.DataGridViewTextBoxColumn Punktbezeichnung;
      private System.Windows.Forms.ToolStripButton toolStripButtonFDZoomAll;
      private System.Windows.Forms.Panel panelFD;
      /// <summary>
      /// Graphics is IDisposable and bound to a device context; a Graphics instance kept in a field
      /// stays tied to the surface it was created for.
      /// </summary>
      private Graphics comboboxGraphics;
      /// <summary>
      /// Public, so other classes can reach these graphic objects through the form.
      /// </summary>
      public graphicDataSourceModule gcMain;
      public graphicDataSourceModule gcFD;
      public LocalGraphicWindowInterface2D graphicWindowInterfaceMain;
      private GroupBox groupBoxFDHRSimple;
      private TableLayoutPanel tableLayoutPanel28;
      private Label labelFDHRSimple;
      private ComboBox comboBoxFDHRSimple;
      private Button buttonFDHRSimple;
      private GroupBox groupBoxFDHLSimple;
      private TableLayoutPanel tableLayoutPanel26;
      private Label labelFDHLSimple;
      private Button buttonFDHLSimple;
      private ComboBox comboBoxFDHLSimple;
      private ToolStripLabel toolStripLabelMakroName;
      private ToolStripStatusLabel toolStripStatusLabelErrorMessgage;
      private ToolStripMenuItem exportLandXMLToolStripMenuItem;
      /// <summary>
      /// A System.Windows.Forms.Timer, a different object and timer type from licenceTimer. This
      /// one raises Tick on the UI thread, while licenceTimer raises Elapsed on a pool thread.
      /// </summary>
      private System.Windows.Forms.Timer timerLicence;
      private ToolStripMenuItem mi3DPunktExport;
      /// <summary>
      /// A HelpProvider attaches help strings or help file topics to controls; pressing F1 on a
      /// control shows the help assigned to it.
      /// </summary>
      private HelpProvider helpProvider1;
      /// <summary>
      /// Public, so the horizon context menu and its items can be reached from outside the form.
      /// </summary>
      public ContextMenuStrip contextMenuHorizon;
      private ToolStripMenuItem horizontSelektierenToolStripMenuItem;
      private ToolStripMenuItem horizontinformationenAnzeigenToolStripMenuItem;
      private DataGridViewTextBoxColumn Horizons_ID;
      private DataGridViewTextBoxColumn Identifier;
      private DataGridViewTextBoxColumn HMeaning;
      private DataGridViewTextBoxColumn HColor;
      private ToolStripMenuItem miCMeasureVertical;
      private TableLayoutPanel tableLayoutPanel29;
      private GroupBox groupBox12;
      private ToolStrip toolStrip3;
      private ToolStripButton toolStripButtonPosAnfügen;
      private ToolStripButton toolStripButtonPosEditieren;
      private ToolStripButton toolStripButtonPosLöschen;
      private ToolStripButton toolStripButtonPosSave;
      private ToolStripButton toolStripButtonPosDiscard;
      private Label label19;
      private Label label8;
      private ToolStripButton toolStripButtonPosLV;
      private ComboBox comboBoxPosMeaning;
      private MaskedTextBox maskedTextBoxPosREBOZ;
      private MaskedTextBox maskedTextBoxPosOZ;
      private Label label20;
      private TableLayoutPanel tableLayoutPanel30;
      private ToolStripMenuItem miKurvenbandNeuEinlesen;
      private ToolStripMenuItem miCPHA;
      private ToolStripSeparator toolStripMenuItem1;
      private ToolStripMenuItem miCPNNP;
      private Label labelGAEBMessage;
      private ToolStripButton toolStripButtonFDHelp;
      private Label label1;
      private ToolStripMenuItem miPrintSurfaceElling;
      private ToolStripMenuItem funktionstastenToolStripMenuItem;
      private TextBox textBoxLVFile;
      private ToolStripMenuItem höhendifferenzRechnenToolStripMenuItem;
      private ToolStripMenuItem miKMCreateHor;
      private TableLayoutPanel tableLayoutPanel16;
      private CheckBox checkBoxViewableHorizons;
      private ToolStripSeparator toolStripMenuItemSeperatorStationenLoeschen;
      private Label label21;
      private MaskedTextBox maskedTextBoxBerechnungsnummer;
      private ToolStripMenuItem miKMCopyHor;
      private ToolStripMenuItem miKMShiftPoints;
      /// <summary>
      /// A ToolStripSplitButton raises ButtonClick when its main part is clicked and opens its
      /// drop-down when the arrow is clicked. These are two separate paths that need separate
      /// handlers.
      /// </summary>
      private ToolStripSplitButton tbBNew;
      private ToolStripMenuItem tbBNewDir;
      private ToolStripMenuItem tbBNewOldDir;
      private ToolStripButton tbBOpen;
      private ToolStripButton tbBSave;
      private ToolStripButton tbBLDrucken;
      private ToolStripButton tbBHLDrucken;
      private ToolStripButton tbBPDrucken;
      private ToolStripSeparator tbSeperator1;
      private ToolStripButton tbBCRel;
      private ToolStripButton tbBCPol;
      private ToolStripButton tbBCNA;
      private ToolStripButton tbBCNH;
      private ToolStripButton tbBCNHZ;
      private ToolStripButton tbBCNL;
      private ToolStripButton tbBCHL;
      private ToolStripButton tbBCNN;
      private ToolStripButton tbBCParallel;
      private ToolStripButton tbBCOffset;
      private ToolStripButton tbBCCopy;
      private ToolStripButton tbBVerticalMM;
      private ToolStripButton tbBCConnectHorizons;
      private ToolStripButton tbBCMessung;
      private ToolStripSeparator tbSeperator2;
      private ToolStripButton tbBUndo;
      private ToolStripButton tbBRedo;
      private ToolStripSeparator tbSeperator3;
      private ToolStripButton tbBZoomFull;
      private ToolStripButton toolStripButtonClipRegion;
      private ToolStripSeparator tbSeperator4;
      private ToolStripButton tbBStationFirst;
      private ToolStripButton tbBStationPrev;
      private ToolStripButton tbBStationNext;
      private ToolStripButton tbBStationLast;
      private ToolStripSeparator tbSeperator5;
      private ToolStripComboBox cbToolbarHorizon;
      /// <summary>
      /// Public buttons, reachable from outside the form.
      /// </summary>
      public ToolStripButton tsBDrawSurfaces;
      public ToolStripButton tsBResetDrawSurfaces;
      private ToolStrip toolbQuerprofil;
      private ToolStripButton toolStripButtonAbsolut;
      private ToolStripButton toolStripButtonRelativ;
      private ToolStripButton toolStripButtonPolar;
      private ToolStripButton toolStripButtonNA;
      private ToolStripButton toolStripButtonNH;
      private ToolStripButton toolStripButtonNL;
      private ToolStripButton toolStripButtonNHZ;
      private ToolStripButton toolStripButtonHL;
      private ToolStripButton toolStripButtonNN;
      private ToolStripButton toolStripButtonParallel;
      private ToolStripButton toolStripButtonOffset;
      private ToolStripButton toolStripButtonCopy;
      private ToolStripButton toolStripButtonVerticalMM;
      private ToolStripButton toolStripButtonConnectHorizons;
      private ToolStripButton toolStripButtonAH;
      private ToolStripButton toolStripButtonNNP;
      private ToolStripButton toolStripButtonDelPoint;
      private ToolStripSeparator toolStripSeparator1;
      private ToolStripButton toolStripButtonMessung;
      private ToolStripButton toolStripButtonMessungLot;
      private ToolStrip toolStripConstruction;
      private ToolStripButton tbBCAbs;
      private ToolStripMenuItem exportREBVB20003ToolStripMenuItem;
      private SplitContainer splitContainer2;
      private ToolStripMenuItem punkteAusGradienteErzeugenToolStripMenuItem;
      private ToolStripStatusLabel toolStripStatusLabelStationCount;
      private DataGridViewTextBoxColumn positionsGAEBColumn;
      private DataGridViewTextBoxColumn positionsREBColumn;
      private DataGridViewTextBoxColumn positionsMeaningColumn;
      private DataGridViewTextBoxColumn positionsCommentColumn;
      private DataGridViewTextBoxColumn positionNumberColumn;
      private DataGridViewTextBoxColumn positionsDefinitionColumn;
      private DataGridViewTextBoxColumn positionsPositionIdColumns;
      private DataGridViewTextBoxColumn positionsPositionenIDColumns;
      private DataGridViewTextBoxColumn positionLVColumn;
      private Label label22;
      private MaskedTextBox maskedTextBoxPosComment;
      private DataGridViewTextBoxColumn surfaceSummaryPosition;
      private DataGridViewTextBoxColumn surfaceSummaryComment;
      /// <summary>
      /// A DataGridViewImageColumn shows an Image or Icon per cell; a cell with a null value shows
      /// the column's default image or a placeholder.
      /// </summary>
      private DataGridViewImageColumn surfaceSummarySurfaceImage;
      private DataGridViewTextBoxColumn surfaceSummarySurface;
      private ToolStripButton toolStripButton1;
      private ToolStripButton toolStripButtonNextFBStation;
      private ToolStripComboBox toolStripComboBoxStationsnamen;
      /// <summary>
      /// An ImageList holds images by index and by key. Its images are resized to ImageSize when
      /// added, so pictures of another size are scaled.
      /// </summary>
      private ImageList iTBList;
      private ColorDialog colDBQP;
      /// <summary>
      /// ToolBarButton belongs to the older ToolBar control, not to ToolStrip, so it cannot be
      /// placed in the tool strips declared in this class.
      /// </summary>
      private ToolBarButton toolBarButton1;
      private TableLayoutPanel tableLayoutPanel6;
      /// <summary>
      /// A NumericUpDown Value is a decimal kept between Minimum and Maximum. Assigning a value
      /// outside that range in code throws ArgumentOutOfRangeException instead of clamping.
      /// </summary>
      private NumericUpDown numericUpDown6;
      private NumericUpDown numericUpDown7;
      private NumericUpDown numericUpDown8;
      private TableLayoutPanel tableLayoutPanelDA67;
      private GroupBox groupBoxDA67;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
      private System.Windows.Forms.GroupBox groupBox;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      private System.Windows.Forms.Label lKWF2;
      private System.Windows.Forms.Label lCKWZ2;
      private System.Windows.Forms.Label lCKWY2;
      private System.Windows.Forms.Label lCKWZ;
      private System.Windows.Forms.Label lCKWF;
      private System.Windows.Forms.Label lCKWY;
      private System.Windows.Forms.Label lCKWX;
      private System.Windows.Forms.Label lCKWX2;
      private System.Windows.Forms.MaskedTextBox tbCKWX;
      private System.Windows.Forms.MaskedTextBox tbCKWY;
      private System.Windows.Forms.MaskedTextBox tbCKWZ;
      private System.Windows.Forms.MaskedTextBox tbCKWF;
      private System.Windows.Forms.GroupBox groupBox3;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
      private System.Windows.Forms.Label lKOEL2;
      private System.Windows.Forms.Label lCKOAZ2;
      private System.Windows.Forms.Label lCKOEL;
      private System.Windows.Forms.Label lCKOAZ;
      private System.Windows.Forms.Label lCKOAY;
      private System.Windows.Forms.Label lKOAY2;
      private System.Windows.Forms.MaskedTextBox tbCKOAY;
      private System.Windows.Forms.MaskedTextBox tbCKOAZ;
      private System.Windows.Forms.MaskedTextBox tbCKOEL;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDA68;
      private System.Windows.Forms.GroupBox groupBoxDA68;
      private DataGridViewEasy dgPositionen;
      private TableLayoutPanel tableLayoutPanelDA68Surface;
      private GroupBox groupBoxSurface;
      private TableLayoutPanel tableLayoutPanelDA50;
      private GroupBox groupBoxDA50;
      /// <summary>
      /// Declared as a plain DataGridView, unlike the grids typed as DataGridViewEasy.
      /// </summary>
      private System.Windows.Forms.DataGridView dgBauleiter;
      /// <summary>
      /// A ContextMenuStrip opens on right-click over a control whose ContextMenuStrip property
      /// points at it; the menu items below are fields so handlers can enable or hide them
      /// directly.
      /// </summary>
      private System.Windows.Forms.ContextMenuStrip conMTree;
      private ToolStripMenuItem miKMNewAxis;
      private ToolStripMenuItem miKMDelAxis;
      private ToolStripMenuItem miKMNewStation;
      private ToolStripMenuItem miKMCopyStation;
      private ToolStripMenuItem miKMDelHor;

      private System.Windows.Forms.MenuStrip menuStrip1;
      private System.Windows.Forms.ToolStripMenuItem miFile;
      private System.Windows.Forms.ToolStripMenuItem miNeu;
      private System.Windows.Forms.ToolStripMenuItem miOpen;
      private System.Windows.Forms.ToolStripMenuItem miSaveAs;
      private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
      private System.Windows.Forms.ToolStripMenuItem miPrintL;
      private System.Windows.Forms.ToolStripMenuItem miPrintHL;
      private System.Windows.Forms.ToolStripMenuItem miPrintSurface;
      private System.Windows.Forms.ToolStripMenuItem miPrintP;
      private System.Windows.Forms.ToolStripMenuItem miREBImport;
      private System.Windows.Forms.ToolStripMenuItem miREBExport;
      private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
      private System.Windows.Forms.ToolStripMenuItem miClose;
      private System.Windows.Forms.ToolStripMenuItem miConstruction;
      private System.Windows.Forms.ToolStripMenuItem miCPabs;
      private System.Windows.Forms.ToolStripMenuItem miCPrel;
      private System.Windows.Forms.ToolStripMenuItem miCPpol;
      private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
      private System.Windows.Forms.ToolStripMenuItem miCNA;
      private System.Windows.Forms.ToolStripMenuItem miCNH;
      private System.Windows.Forms.ToolStripMenuItem miCNL;
      private System.Windows.Forms.ToolStripMenuItem miCNHZ;
      private System.Windows.Forms.ToolStripMenuItem miCPHZL;
      private System.Windows.Forms.ToolStripMenuItem miCNN;
      private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
      private System.Windows.Forms.ToolStripMenuItem miCPar;
      private System.Windows.Forms.ToolStripMenuItem miCOff;
      private System.Windows.Forms.ToolStripMenuItem miCPCCopy;
      private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
      private System.Windows.Forms.ToolStripMenuItem miCDelPoint;
      private System.Windows.Forms.ToolStripMenuItem miCDelHor;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
      private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
      private System.Windows.Forms.ToolStripMenuItem miCInterpol;
      private System.Windows.Forms.ToolStripMenuItem miSFirst;
      private System.Windows.Forms.ToolStripMenuItem miSLast;
      private System.Windows.Forms.ToolStripMenuItem miSNext;
      private System.Windows.Forms.ToolStripMenuItem miSPrev;
      private System.Windows.Forms.ToolStripMenuItem miStation;
      private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
      private System.Windows.Forms.ToolStripMenuItem miSNew;
      private System.Windows.Forms.ToolStripMenuItem miSCopy;
      private System.Windows.Forms.ToolStripMenuItem miSDel;
      private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
      private System.Windows.Forms.ToolStripMenuItem miSCurveStat;
      private System.Windows.Forms.ToolStripMenuItem miRecorder;
      private System.Windows.Forms.ToolStripMenuItem miRStart;
      private System.Windows.Forms.ToolStripMenuItem miRStop;
      private System.Windows.Forms.ToolStripMenuItem miRPlayer;
      private System.Windows.Forms.ToolStripMenuItem miRPlay;
      private System.Windows.Forms.ToolStripMenuItem miRPlayStations;
      private System.Windows.Forms.ToolStripMenuItem miExtras;
      private System.Windows.Forms.ToolStripMenuItem miEOptions;
      private System.Windows.Forms.ToolStripMenuItem miHAbout;
      private ToolStripMenuItem miHPDF;
      private System.Windows.Forms.ToolStripMenuItem miSave;
      private System.Windows.Forms.DataGridViewTextBoxColumn curveBandKurvenbandIDColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn curveBandStAnfangColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn curveBandStEndeColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn curveBandRadiusColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn curveBandParameterColumn;
      private System.Windows.Forms.ToolStripMenuItem miVerticalMM;
      /// <summary>
      /// PrintDocument.Print raises PrintPage once per page until a handler sets HasMorePages to
      /// false. PrintPreviewDialog renders the document held in its Document property through the
      /// same event, so preview and print share one drawing path.
      /// </summary>
      private System.Drawing.Printing.PrintDocument printDocument1;
      private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
      private System.Windows.Forms.ToolStripMenuItem checkDialogToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem miKMCheckAlleStationen;
      private System.Windows.Forms.ToolStripSeparator miKMSeperator1;
      private System.Windows.Forms.ToolStripMenuItem miKMUnCheckAlleStationen;
      private System.Windows.Forms.ToolStripMenuItem miKMCheckSwitch;
      private System.Windows.Forms.ToolStripMenuItem miKMCheckSaveAs;
      private System.Windows.Forms.ToolStripMenuItem miKMCheckLoad;
      private System.Windows.Forms.ToolStripMenuItem punktnamenErzeugenToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem miKMPointPosition;
      private GroupBox groupBox9;
      private TableLayoutPanel tableLayoutPanel15;
      private Button button3;
      private TextBox textBox2;
      private Label label6;
      private ToolStripMenuItem liberoBeendenToolStripMenuItem;
      private ImageList imageListMessage;
      private System.Windows.Forms.ToolStripMenuItem miKMMinimizeStations;
      private System.Windows.Forms.ToolStripSeparator miKMSeperator2;
      /// <summary>
      /// A BackgroundWorker runs DoWork on a thread-pool thread. ProgressChanged and
      /// RunWorkerCompleted are raised on the synchronization context of the thread that started
      /// it, so controls may be touched there but not inside DoWork.
      /// </summary>
      private BackgroundWorker backgroundWorker1;
      public System.Windows.Forms.TableLayoutPanel tableLayoutPanelPoints;
      /// <summary>
      /// A SplitContainer holds two panels and a movable splitter; SplitterDistance has to stay
      /// within the size limits set by the panel minimum sizes, or setting it throws.
      /// </summary>
      private System.Windows.Forms.SplitContainer splitContainerPoints;
      private TableLayoutPanel tableLayoutPanel14;
      private System.Windows.Forms.GroupBox groupBoxPoints;
      private DataGridViewEasy dgPoints;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDrawInfo;
      private System.Windows.Forms.DataGridView dataGridViewInfo;
      private System.Windows.Forms.DataGridView dataGridViewMessage;
      private System.Windows.Forms.DataGridViewImageColumn MessageIcon;
      private System.Windows.Forms.DataGridViewTextBoxColumn MessageText;
      private System.Windows.Forms.DataGridViewTextBoxColumn MessageFirstReference;
      private System.Windows.Forms.DataGridViewTextBoxColumn MessageSecondReference;
      private System.Windows.Forms.StatusStrip statusStripMain;
      private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelX;
      private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelY;
      private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUser;
      private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDate;
      /// <summary>
      /// A TreeView field; the tree-view message constants above use the Win32 layout that controls
      /// of this type handle through their window handle.
      /// </summary>
      private System.Windows.Forms.TreeView tvQuerprofil;
      private System.Windows.Forms.GroupBox groupBox8;
      /// <summary>
      /// In a CheckedListBox, ItemCheck fires before the check state changes, so a handler must
      /// read e.NewValue for the new state; CheckedItems still shows the old state at that point.
      /// </summary>
      private System.Windows.Forms.CheckedListBox checkedListBoxShowHorizons;
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanelProjektSettings;
      private System.Windows.Forms.GroupBox groupBox5;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
      /// <summary>
      /// A TabControl creates the controls on a tab page only when that page is first shown, so
      /// controls on unvisited pages may not have window handles yet.
      /// </summary>
      private System.Windows.Forms.TabControl tabControlProjektSettings;
      private System.Windows.Forms.TabPage tabPageDatenart00;
      private System.Windows.Forms.GroupBox groupBoxDA00;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
      private System.Windows.Forms.TextBox tbRootName;
      private System.Windows.Forms.Label lRootName;
      private System.Windows.Forms.Label lRootNum;
      private System.Windows.Forms.TextBox tbRootNum;
      private System.Windows.Forms.Button buttonSettingsDA00;
      private System.Windows.Forms.TabPage tabPageOZMaske;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.Button buttonProjectLibero;
      private System.Windows.Forms.GroupBox groupBoxMask;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
      private System.Windows.Forms.Label labelMaskMask;
      private System.Windows.Forms.TextBox textBoxMaskMask;
      private System.Windows.Forms.TabPage tabPageHorizontdefinition;
      private System.Windows.Forms.GroupBox groupBoxHorizontdefinition;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
      private DataGridViewEasy dgSettingsHorizonte;
      private System.Windows.Forms.TabPage tabPageAdressdefinition;
      private System.Windows.Forms.GroupBox groupBox7;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
      private System.Windows.Forms.Label labelLogoFirmenStammdaten;
      private System.Windows.Forms.Button buttonSettingsAdressProjektLogo;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.MaskedTextBox maskedTextBoxProjektFirmname;
      private System.Windows.Forms.MaskedTextBox maskedTextBoxProjektStreetname;
      private System.Windows.Forms.MaskedTextBox maskedTextBoxProjektCityname;
      private System.Windows.Forms.MaskedTextBox maskedTextBoxProjektPostalCode;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.Button buttonSettingsAdresseOK;
      private System.Windows.Forms.PictureBox pictureBoxProjektLogo;
      private System.Windows.Forms.Panel panel2;
      /// <summary>
      /// A Splitter resizes the control docked just before it in the z-order. Moving either control
      /// in the z-order changes which control the splitter drags.
      /// </summary>
      private System.Windows.Forms.Splitter splitter1;
      private System.Windows.Forms.Splitter splitter2;
      private System.Windows.Forms.ToolStripMenuItem miRUF;
      private System.Windows.Forms.ToolStripMenuItem miRUF1;
      private System.Windows.Forms.ToolStripMenuItem miRUF2;
      private System.Windows.Forms.ToolStripMenuItem miRUF3;
      private System.Windows.Forms.ToolStripMenuItem miRUF4;
      private System.Windows.Forms.ToolStripMenuItem miRUF5;
      private System.Windows.Forms.ContextMenuStrip contextMenuStripPositionen;
      private System.Windows.Forms.ToolStripMenuItem liberLVVerwendenToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem miExcelImport;
      private System.Windows.Forms.ToolStripMenuItem miKMRenameAxis;
      private System.Windows.Forms.ToolStripMenuItem miRestoreBackup;
      private System.Windows.Forms.ToolStripMenuItem miKMAddStationTag;
      private System.Windows.Forms.ToolStripMenuItem miKMDeleteStation;
      private System.Windows.Forms.ToolStripMenuItem miKMDeleteMultipleStations;
      private System.Windows.Forms.ToolStripMenuItem projektErzeugenToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem neuesProjektHinzufügenToolStripMenuItem;
      private System.Windows.Forms.Label lRootAuftraggeber;
      private System.Windows.Forms.Label lRootBaustelle;
      private System.Windows.Forms.TextBox tRootBaustelle;
      private System.Windows.Forms.TextBox tRootAuftraggeber;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
      private System.Windows.Forms.Label labelBasicDataEasyQP;
      private System.Windows.Forms.PictureBox pictureBoxBasicDataISL;
      private System.Windows.Forms.Label labelBasicDataEasyQP2;
      private System.Windows.Forms.PictureBox pictureBoxBasicDataISL2;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
      private System.Windows.Forms.Label labelBasicDataEasyQP3;
      private System.Windows.Forms.PictureBox pictureBoxBasicData3;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
      private System.Windows.Forms.Label labelBasicDataEasyQP4;
      private System.Windows.Forms.PictureBox pictureBoxBasicData4;
      private System.Windows.Forms.ToolStripMenuItem miKMRemoveStationTag;
      private System.Windows.Forms.ToolStripMenuItem miKMRenameHor;
      private System.Windows.Forms.SplitContainer splitContainer1;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
      /// <summary>
      /// A PropertyGrid edits the public properties of its SelectedObject through reflection and
      /// writes changes directly into that object.
      /// </summary>
      private System.Windows.Forms.PropertyGrid propertyGrid1;
      private System.Windows.Forms.ToolStrip toolStrip1;
      private System.Windows.Forms.ToolStripButton toolStripButtonRenameMakro;
      private System.Windows.Forms.ToolStripButton toolStripButtonDeleteMakro;
      private System.Windows.Forms.ToolStripButton toolStripButtonPreviousSegment;
      private System.Windows.Forms.ToolStripButton toolStripButtonNextSegment;
      /// <summary>
      /// graphicWindowMacro and graphicWindowMain are graphicControl2D fields, while
      /// graphicControlMain is of type xctrlMainGraphic; the three are separate objects.
      /// </summary>
      private graphicControl2D graphicWindowMacro;
      private System.Windows.Forms.ToolStripButton toolStripButtonSaveChangesMakro;
      private System.Windows.Forms.ToolStripButton toolStripButtonMakroZoomAll;
      private graphicControl2D graphicWindowMain;
      private xctrlMainGraphic graphicControlMain;
      private System.Windows.Forms.ToolStripMenuItem miKMExpandSelectedStations;
      private System.Windows.Forms.ToolStripMenuItem miKMSelectStationSections;
      private TabPage tabPageDGM;
      private ToolStripMenuItem miLVAktualisieren;
      private TableLayoutPanel tableLayoutPanel8;
      private Label labelBasicDataEasyQP5;
      private PictureBox pictureBox1;
      private GroupBox groupBox1;
      private TableLayoutPanel tableLayoutPanel20;
      private TextBox textBoxDGM;
      private Label label9;
      private Button buttonDGMFile;
      /// <summary>
      /// An IContainer holds non-visual components and disposes them when it is disposed itself;
      /// components added to it share the form's lifetime.
      /// </summary>
      private IContainer components;

   }
}
