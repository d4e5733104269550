/*
 * Main ribbon window of a point cloud viewer. A static entry point reads the command line, builds
 * the form and runs it as the application's message loop. The constructors set up the controls, a
 * startup splash, the docked panels and the singleton reference returned by _Instance. Ribbon
 * click handlers mostly forward to the PointCloudApplication singleton, and the import handlers
 * then refresh the title, show the cloud data panel and save the project file. Combo box fill
 * methods copy the project's reduce areas and axes into ribbon editors, and a group of alert
 * control handlers keeps pop-up notifications stacked, capped and pinned around one remembered
 * first-alert position.
 */
using DevExpress.XtraLayout;
using renreTra;
using renreTra.DataStructures;
using renreTra.UserInterface;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace syviLix
{
    public partial class FormViewer : DevExpress.XtraBars.Ribbon.RibbonForm, IGraphicWindow
    {
        protected bool licenceCheckRequest;

        private System.Timers.Timer licenceTimer;

        /// <summary>
        /// Delegate bound to customAlertControl1.Show in the constructor, so it can only be created
        /// after InitializeComponent has built the alert control.
        /// </summary>
        private AlertControlShowtext alertDelegate;

        /// <summary>
        /// Startup options from the command line. Only the constructor that takes options sets this
        /// field, and it does so after the parameterless constructor has finished. It is therefore
        /// still null during that constructor and stays null when the program starts without
        /// arguments.
        /// </summary>
        private StartUpOption _option;

        /// <summary>
        /// Backing field for _Instance. Every constructor run overwrites it, so it refers to the
        /// most recently built form.
        /// </summary>
        private static FormViewer _instance;

        /// <summary>
        /// Screen position of the first alert seen by BeforeFormShow. FormClosing moves the
        /// remaining alert back here when the list shrinks to two.
        /// </summary>
        private System.Drawing.Point firstAlertLocation;

        /// <summary>
        /// Starts true in the constructor and is cleared once the first alert position has been
        /// captured, so later alerts never overwrite firstAlertLocation.
        /// </summary>
        private bool initFirstAlertLocation;

        internal EventHandler EditClosing;
        internal EventHandler EditSaving;

        /// <summary>
        /// Designer-managed controls. The constructor calls InitializeComponent before any other
        /// code touches them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Import;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_ImportPoints;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageCategory ribbonPageCategory_Digitalisation;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Point;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_PointNew;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Line;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_LineNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ImportPointFile;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Line_NewLine;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Line_EditLine;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Line_AddPoint;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_LineEdit;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Line_AddSegmentPoint;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Line_MovePoint;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Line_DeletePoint;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Line_DeleteLine;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_LineDeletion;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Point_NewPoint;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Point_MovePoint;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Point_DeletePoint;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_PointEdit;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_PointDeletion;
        private DevExpress.XtraBars.Docking.DockManager dockManagerMain;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel_CloudData;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel_Container_CloudData;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageStart;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Test_DeactivateGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupStart_Import_Baustellenmanager;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupStart_Point;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupStart_Line;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Graphic;
        private GraphicPanel3D graphicPanel_PointCloud;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Graphic;
        private DevExpress.XtraLayout.LayoutControlItem lci_graphic;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_Text;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AllPoints;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AddAxis;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel_AxisData;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel_Container_AxisData;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AllLines;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_MeasureDistance;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_View;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_zoomAll;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AllVisible;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_CropView;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_FillupPixel;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_vonOben;
        private DevExpress.XtraBars.BarButtonItem barButtonItem__vonLinks;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_vonRechts;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_vonVorne;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_vonHinten;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSW;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSO;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNW;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNO;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ColorByheight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ClearHeightColor;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_NewProject;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_OpenProject;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Save;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_PointCloudProject;
        /// <summary>
        /// Internal, so the rest of the assembly can reach it; InitializePointCloud replaces it
        /// with a manager built on WaitFormProgressIndicator.
        /// </summary>
        internal DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager_WaitIndicator;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_AusduennenBereich;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AusduennenBereichPolygon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageAusduennen;
        private DevExpress.XtraBars.BarEditItem barEditItem_AreaSelect;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AusduennenBearbeiten;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AusduennenMovePoints;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AusduennenBereichLoeschen;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AusduennenRemovePoints;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_VISIBILITY_POINTS;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_VISIBILITY_LINES;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_VISIBILITY_AREAS;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AusduennenBereichUmbenennen;
        private talneRa.CustomAlertControl customAlertControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Pointclouds;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ImportFile_Einpassen_Baustellenmanager;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Point_DeleteAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AusduennenBereichAlles;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AusduennenPolygonBearbeiten;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ImportFile_Einpassen_Punktwolke;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_querprofil_anlegen;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageProfile;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_AXIS;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage4;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxAreaSelect;
        private DevExpress.XtraBars.BarEditItem barEditItem_AxisSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_AxisSelect;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AchseBearbeiten;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AchseLoeschen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_ImportTriangles;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ImportTriangleFile;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Triangulieren;
        private DevExpress.XtraBars.Ribbon.RibbonPageCategory ribbonPageCategory1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_VISIBILITY_TRIANGLES;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHoehenVergleich;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageFunktionen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAbgleich;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;
        private DevExpress.XtraBars.BarButtonItem barButtonItemKontrollSchnitt;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupControlCut2D;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_VISIBILITY_RENDERING;
        private DevExpress.XtraBars.BarButtonItem barButtonItemKontrollSchnitt3D;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ANSICHTSFENSTER;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ColorByIntensity;
        private DevExpress.XtraBars.BarEditItem barEditItem_POINTDISPLAY;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_POINTDISPLAY;
        private DevExpress.XtraBars.BarEditItem barEditItem_POINTSELECTION;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_POINTSELECTION;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ResetFilter;
        private DevExpress.XtraBars.BarEditItem barEditItem_FILTEREDCOLOR;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_FILTEREDCOLOR;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_TEST_HISTINTENS;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_TEST;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_TEST_HISTOGRAMM;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_COLORTABLE;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_SETTINGS;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_COLORTABLE;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_FILTER_HISTOGRAMM;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_FILTER;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_ANWENDEN;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_COLORTABLE_ASSIGN;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_NewWindow;
        private DevExpress.XtraBars.BarEditItem barEditItem_ControlCutSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_ControlCutSelect;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ControlCutOpen;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ControlCutDelete;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupControlCut3D;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_LASEXPORTDIRECT;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_EXPORT;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_LASEXPORT;

        /// <summary>
        /// Returns the form most recently constructed, or null until a constructor has reached the
        /// assignment to _instance.
        /// </summary>
        public static FormViewer _Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Decides how the form starts. GetCommandLineArgs puts the executable path at index 0, so
        /// a length of one means there are no arguments, and the plain constructor runs. With any
        /// arguments, a valid "-file" pair is required; otherwise an error message is shown and no
        /// form runs.
        /// </summary>
        public static void CallMainForm()
        {
            string[] arguments = System.Environment.GetCommandLineArgs();
            if (arguments.Length > 1)
            {
                StartUpOption option = new StartUpOption();
                bool correctConfiguration = false;
                // The file argument is accepted only when index 1 is "-file", the file's directory
                // exists and the extension is exactly ".pcp". The string comparison is case
                // sensitive, so "a.PCP" is rejected. Only the directory is checked, not the file
                // itself. Example: app.exe -file C:\p\site.pcp passes when C:\p exists.
                if (arguments.Length > 2 && arguments[1] == "-file")
                {
                    string fileName = arguments[2];
                    bool correctDirectory = Directory.Exists(Path.GetDirectoryName(fileName));
                    string checkExtensionPCP = ".pcp";
                    string fileExtension = System.IO.Path.GetExtension(fileName);

                    if (correctDirectory && fileExtension == checkExtensionPCP)
                    {
                        option.Filename = fileName;
                        correctConfiguration = true;
                    }
                }
                // Bond arguments are read only when at least nine elements are present, with the
                // flags at the fixed indices 3, 5 and 7, that is, after a "-file" pair: app.exe
                // -file x.pcp -bond 1234 -serverBM A -serverPC B. Any other order is ignored
                // without a message.
                if (arguments.Length > 8 &&
                    arguments[3] == "-bond" &&
                    arguments[5] == "-serverBM" &&
                    arguments[7] == "-serverPC")
                {
                    int processID = 0;
                    // An unparsable id leaves processID at 0, because the result of TryParse is
                    // not checked.
                    Int32.TryParse(arguments[4],out processID);
                    string bauMgrServerName = arguments[6];
                    string pointCloudServerName = arguments[8];
                    bool isBondToBauMgr = false;
                    // GetProcessById throws when no process with that id is running, so the bond
                    // flag becomes true only when the lookup succeeds. The returned process name
                    // is not used beyond that.
                    try
                    {
                        string extractedProcessName = Process.GetProcessById(processID).ProcessName;
                        isBondToBauMgr = true; 
                    }
                    catch { 
                    }
                    // The id and both server names are stored even when the bond check failed, so
                    // the bond flag is the only sign of whether the bond is live.
                    option.IsBondToBaustellenmanager = isBondToBauMgr;
                    option.BaustellenmanagerProcessID = processID;
                    option.BaustellenmanagerServerName = bauMgrServerName;
                    option.PunktwolkenServerName = pointCloudServerName;
                }
                // Bond arguments alone never start the program; without a valid file pair the
                // error message below is shown instead.
                if (correctConfiguration)
                {
                    Application.Run(new FormViewer(option));
                    // Application.Run blocks until the form closes, so this return ends the method
                    // only after the window is gone.
                    return;
                }
                garvotorMessageBox.ShowMessage("Das Programm konnte nicht gestartet werden. Überprüfen Sie den Aufruf.", "Fehler");
                return;
            }
            // Without arguments the form starts with no startup options.
            Application.Run(new FormViewer());
        }

        /// <summary>
        /// The order of steps matters here. Controls are created first, then the splash is shown
        /// with this form as its owner, and the thread sleeps for one second, which blocks the UI
        /// thread. ForceInitialize makes the dock manager finish setting up its panels before both
        /// docked panels are hidden. The singleton and the alert delegate are assigned only after
        /// the controls exist.
        /// </summary>
        public FormViewer()
        {
            this.initFirstAlertLocation = true;
            this.InitializeComponent();
            lorsaTra.SplashScreenBaustellenManager.Start("wird gestartet, bitte warten...", "GARVOTOR Punktwolke", this);
            System.Threading.Thread.Sleep(1000);
            this.dockManagerMain.ForceInitialize();
            this.dockPanel_CloudData.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dockPanel_AxisData.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            _instance = this;
            this.alertDelegate = new AlertControlShowtext(this.customAlertControl1.Show);
            // Installs a new localDataSourceModule as StandardDataSourceModule each time a form is
            // constructed.
            lorlaZa.graphicDataSource.StandardDataSourceModule = new localDataSourceModule();
        }

        /// <summary>
        /// Called after imports, when the project name may have changed. The title is whatever
        /// ProjectDisplayName returns at that moment.
        /// </summary>
        public void SetFormText()
        {
            this.Text = PointCloudApplication.Instance.ProjectDisplayName;
        }

        /// <summary>
        /// Sets up project handling in a fixed order: the wait indicator, the icon set, the project
        /// management connection, and then one UIConnectionLocal shared by InputHandlerInteractive
        /// and PointCloudApplication, so both reach this form through the same object. It ends with
        /// the status unknown, which leaves the graphic panel disabled until a later call passes
        /// available.
        /// </summary>
        private void InitializePointCloud()
        {
            this.splashScreenManager_WaitIndicator = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(WaitFormProgressIndicator), false, false);
            garvotor_icons.Icons._Instance.initializeIcons();
            caltaBex.projectManagermentInterface.EstablishConnection();

            UIConnectionLocal interfaceConnection = new UIConnectionLocal();
            interfaceConnection.MainFormConnection = this;
            InputHandlerInteractive.ConnectionUI = interfaceConnection;
            PointCloudApplication.Instance.ConnectionUI = interfaceConnection;

            this.changeButtons(ProjectStatus.unknown);
            this.SetGraficAcessability(ProjectStatus.unknown);
        }

        /// <summary>
        /// Only available enables the graphic panel; every other status, including unknown,
        /// disables it.
        /// </summary>
        private void SetGraficAcessability(ProjectStatus status)
        {
            switch (status)
            {
                case ProjectStatus.available:
                    this.enableGrafic();
                    break;
                default:
                    this.disableGrafic();
                    break;
            }
        }

        private void disableGrafic()
        {
            bool enabled = false;
            this.setGraficPanelEnabledStatus(enabled);
        }

        /// <summary>
        /// The single place where the panel's Enabled flag is written, used by both enableGrafic
        /// and disableGrafic.
        /// </summary>
        private void setGraficPanelEnabledStatus(bool enabled)
        {
            this.graphicPanel_PointCloud.Enabled = enabled;
        }

        private void enableGrafic()
        {
            bool enable = true;
            this.setGraficPanelEnabledStatus(enable);
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the whole startup sequence, including the
        /// one-second pause, happens before the options are stored.
        /// </summary>
        public FormViewer(StartUpOption option) : this()
        {
            _option = option;
        }

        /// <summary>
        /// Shows the text as an info alert owned by this form. Before the alert appears it passes
        /// through customAlertControl1_BeforeFormShow, which disposes the oldest alert once three
        /// are listed.
        /// </summary>
        public void DisplayText(string text)
        {
            this.customAlertControl1.Show(this, text, "", talneRa.CustomAlertControl.NotificationType.Info);
        }

        /// <summary>
        /// Disposes every open alert. Disposing removes the alert from the control's own list, so
        /// the loop runs over a copy of it.
        /// </summary>
        public void ClearText()
        {
            foreach (DevExpress.XtraBars.Alerter.AlertForm alert in this.customAlertControl1.AlertFormList.ToArray())
            {
                alert.Dispose();
            }
        }

        /// <summary>
        /// Making the window topmost for a moment forces it above other applications. DoEvents lets
        /// the pending activation and paint messages run before TopMost is cleared, so the window
        /// comes to the front without staying above everything afterwards.
        /// </summary>
        public void BringMainWindowToFront()
        {
            base.TopMost = true;
            base.Activate();
            base.BringToFront();
            base.Show();
            System.Windows.Forms.Application.DoEvents();
            base.TopMost = false;
        }

        /// <summary>
        /// Rebuilds the reduce area combo box from the project. EditValue is cleared first so the
        /// editor holds no item while the list is emptied, and the items are refilled between
        /// BeginInit and EndInit. With no areas, nothing is selected. Otherwise the project's
        /// current area is shown, or the last area when none is current; for example, areas A, B
        /// and C with no current area show C.
        /// </summary>
        public void ReduceAreaFillCombobox()
        {
            this.barEditItem_AreaSelect.EditValue = null;

            this.repositoryItemComboBoxAreaSelect.BeginInit();
            this.repositoryItemComboBoxAreaSelect.Items.Clear();

            bool existsAreas = PointCloudApplication.Instance.Project.CloudReduceData.Any();
            if (!existsAreas)
            {
                this.repositoryItemComboBoxAreaSelect.EndInit();
                this.barEditItem_AreaSelect.EditValue = null;
                return;
            }

            foreach (var currentArea in PointCloudApplication.Instance.Project.CloudReduceData)
            {
                this.repositoryItemComboBoxAreaSelect.Items.Add(currentArea);
            }

            this.repositoryItemComboBoxAreaSelect.EndInit();

            // This fallback changes only what the editor shows; CurrentReduceData stays null until
            // ReduceAreaSetCurrent is called.
            if (PointCloudApplication.Instance.Project.CurrentReduceData == null)
            {
                this.barEditItem_AreaSelect.EditValue = PointCloudApplication.Instance.Project.CloudReduceData.Last();
                return;
            }

            this.barEditItem_AreaSelect.EditValue = PointCloudApplication.Instance.Project.CurrentReduceData;
        }

        /// <summary>
        /// Stores the selection in the project but does not touch the combo box;
        /// ReduceAreaFillCombobox has to run to display it.
        /// </summary>
        public void ReduceAreaSetCurrent(CloudReduceBase area)
        {
            PointCloudApplication.Instance.Project.CurrentReduceData = area;
        }

        /// <summary>
        /// Same pattern as ReduceAreaFillCombobox, applied to the project's axes. An empty list
        /// clears the selection; otherwise the current axis definition is shown, or the last axis
        /// when that is null. As with the areas, the fallback does not set CurrentAxisDefinition.
        /// </summary>
        public void AxisFillCombobox()
        {
            this.barEditItem_AxisSelect.EditValue = null;

            this.repositoryItemComboBox_AxisSelect.BeginInit();
            this.repositoryItemComboBox_AxisSelect.Items.Clear();

            bool existsAxis = PointCloudApplication.Instance.Project.CloudAxisData.Any();
            if (!existsAxis)
            {
                this.barEditItem_AxisSelect.EditValue = null;
                this.repositoryItemComboBox_AxisSelect.EndInit();
                return;
            }

            foreach (var currentAxis in PointCloudApplication.Instance.Project.CloudAxisData)
            {
                this.repositoryItemComboBox_AxisSelect.Items.Add(currentAxis);
            }

            this.repositoryItemComboBox_AxisSelect.EndInit();

            if (PointCloudApplication.Instance.Project.CurrentAxisDefinition == null)
            {
                this.barEditItem_AxisSelect.EditValue = PointCloudApplication.Instance.Project.CloudAxisData.Last();
                return;
            }

            this.barEditItem_AxisSelect.EditValue = PointCloudApplication.Instance.Project.CurrentAxisDefinition;
        }

        /// <summary>
        /// Caps the stack of alerts before a new one is shown. The guard reduces to "three or more
        /// alerts listed". In that case the second and third alerts are moved down by the first
        /// alert's height and the first is disposed. Example: with alerts 80 px high, the second
        /// moves from y 180 to 260 and the third from 260 to 340, while the first is removed.
        /// </summary>
        private void customAlertControl1_BeforeFormShow(object sender, DevExpress.XtraBars.Alerter.AlertFormEventArgs e)
        {
            talneRa.CustomAlertControl control = (talneRa.CustomAlertControl)sender;
            int SAVECOUNT = 3;
            if (control.AlertFormList.Count > 0 && control.AlertFormList.Count > (SAVECOUNT - 1))
            {
                // The first alert's height is used as the shift for all the others, so the alerts
                // are treated as equal in height.
                int alertHeight = control.AlertFormList[0].Height;
                if (control.AlertFormList.Count > 1)
                {
                    // Within this branch the list holds at least three alerts, so both index
                    // checks below always pass.
                    System.Drawing.Point newLocationAlert2 = new System.Drawing.Point(
                        ((Form)control.AlertFormList[1]).Location.X,
                        ((Form)control.AlertFormList[1]).Location.Y + alertHeight);
                    ((Form)control.AlertFormList[1]).Location = newLocationAlert2;
                }

                if (control.AlertFormList.Count > 2)
                {
                    System.Drawing.Point newLocationAlert3 = new System.Drawing.Point(
                        ((Form)control.AlertFormList[2]).Location.X,
                        ((Form)control.AlertFormList[2]).Location.Y + alertHeight);
                    ((Form)control.AlertFormList[2]).Location = newLocationAlert3;
                }
                ((Form)control.AlertFormList[0]).Dispose();
            }
            // Applied to every alert being shown, whether or not an older one was removed above.
            e.AlertForm.StickBorderLength = 0;
            // Captures the first listed alert's position once. The flag stops later calls from
            // overwriting it, and an empty list leaves the capture for a later call.
            if (this.initFirstAlertLocation && control.AlertFormList.Count > 0)
            {
                this.initFirstAlertLocation = false;
                this.firstAlertLocation = new System.Drawing.Point(((Form)control.AlertFormList[0]).Location.X,
                        ((Form)control.AlertFormList[0]).Location.Y);
            }
        }

        /// <summary>
        /// Every alert gets the same fixed width of 500 pixels.
        /// </summary>
        private void customAlertControl1_GetDesiredAlertFormWidth(object sender, DevExpress.XtraBars.Alerter.AlertFormWidthEventArgs e)
        {
             e.Width = 500;
        }

        /// <summary>
        /// When exactly two alerts are listed while one closes, the one at index 1 is moved back to
        /// the first-alert position captured in BeforeFormShow. The closing alert is then disposed
        /// here.
        /// </summary>
        private void customAlertControl1_FormClosing(object sender, DevExpress.XtraBars.Alerter.AlertFormClosingEventArgs e)
        {
            talneRa.CustomAlertControl control = (talneRa.CustomAlertControl)sender;
            int SAVECOUNT = 3;
            if (control.AlertFormList.Count > 0 && control.AlertFormList.Count == (SAVECOUNT - 1))
            {
                ((Form)control.AlertFormList[SAVECOUNT-2]).Location = firstAlertLocation;
            }
            e.AlertForm.Dispose();
        }

        /// <summary>
        /// After an alert loads, only the last alert in the list has its pin button pressed; the
        /// pin buttons of all earlier alerts are released.
        /// </summary>
        private void customAlertControl1_FormLoad(object sender, DevExpress.XtraBars.Alerter.AlertFormLoadEventArgs e)
        {
            talneRa.CustomAlertControl control = (talneRa.CustomAlertControl)sender;

            for (int indexAlerterForm = 0; indexAlerterForm < control.AlertFormList.Count; indexAlerterForm++)
            {
                bool setPin = false;
                if (indexAlerterForm == (control.AlertFormList.Count - 1))
                {
                    setPin = true;
                }
                control.AlertFormList[indexAlerterForm].Buttons.PinButton.SetDown( setPin);
            }
        }

        /// <summary>
        /// Plain import with both ImportFile_ALL flags false. The import runs first so the data and
        /// project name exist for the title, the panel and the saved file, and zooming last fits
        /// the view to the imported data. Any exception from these steps is shown with its message
        /// and stack trace.
        /// </summary>
        private void barButtonItem_ImportPointFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                PointCloudApplication.Instance.ImportFile_ALL(false, false);
                this.SetFormText();// setzt den Titel der MainForm wenn der Projektname bekannt ist.

                this.ShowCloudDataEdit();
                PointCloudApplication.Instance.SaveProjectFile();
                PointCloudApplication.Instance.ZoomAll();
            }
            catch (Exception exception)
            {
                garvotorMessageBox.ShowMessage("Der Import ist fehlerhaft." + System.Environment.NewLine + exception.Message + System.Environment.NewLine + exception.StackTrace, "Importfehler");
            }
        }

        /// <summary>
        /// Fitting import against the bonded process. It runs only while the bond connection
        /// reports a bond and passes true for both flags. Unlike the plain import it does not zoom
        /// afterwards, and without a bond only a notice is shown.
        /// </summary>
        private void barButtonItem_ImportFile_Einpassen_Baustellenmanager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (PointCloudApplication.Instance.ProcessBondConnection.isBondToProcess)
                {
                    PointCloudApplication.Instance.ImportFile_ALL(true, true);
                    this.SetFormText();// setzt den Titel der MainForm wenn der Projektname bekannt ist.
                    this.ShowCloudDataEdit();
                    PointCloudApplication.Instance.SaveProjectFile();
                }
                else
                {
                    garvotorMessageBox.ShowMessage("Punktwolke ist nicht mit einem Buastellenmanagerprojekt verbunden, einpassen nicht möglich!", "GARVOTOR Hinweis");
                }
            }
            catch (Exception exception)
            {
                garvotorMessageBox.ShowMessage("Der Import ist fehlerhaft." + System.Environment.NewLine + exception.Message + System.Environment.NewLine + exception.StackTrace, "Importfehler");
            }
        }

        /// <summary>
        /// Fitting import with flags true and false. The same title, panel and save steps follow as
        /// in the other imports, without zooming.
        /// </summary>
        private void barButtonItem_ImportFile_Einpassen_Punktwolke_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.ImportFile_ALL(true, false);
            this.SetFormText();// setzt den Titel der MainForm wenn der Projektname bekannt ist.

            this.ShowCloudDataEdit();
            PointCloudApplication.Instance.SaveProjectFile();
        }

        /// <summary>
        /// Line editing buttons. Each handler passes its command to the matching
        /// PointCloudApplication method and changes nothing on the form itself.
        /// </summary>
        private void barButtonItem_Line_NewLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.CreateNewLine();
        }

        private void barButtonItem_Line_EditLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.ChangeLine();
        }

        private void barButtonItem_Line_AddPoint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.AddPointLine();
        }

        private void barButtonItem_Line_AddSegmentPoint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.AddSegmentPointLine();
        }

        private void barButtonItem_Line_MovePoint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.MovePointLine();
        }

        private void barButtonItem_Line_DeletePoint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.DeletePointLine();
        }

        private void barButtonItem_Line_DeleteLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.DeleteLine();
        }

        /// <summary>
        /// Point editing buttons, forwarded to PointCloudApplication in the same way as the line
        /// buttons above.
        /// </summary>
        private void barButtonItem_Point_NewPoint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.CreateNewPoint();
        }

        private void barButtonItem_Point_MovePoint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.MovePoint();
        }

        private void barButtonItem_Point_DeletePoint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PointCloudApplication.Instance.DeletePoint();
        }
    }
}
