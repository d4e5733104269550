/*
 * A singleton DevExpress user control that collects the settings for a new line and then starts
 * creating it: name, style, height mode, construction type and point list. SetData(mode) picks a
 * CreateMode, which decides which accordion sections are visible and which creation call
 * createLine makes later. While the control is active, it installs an application-wide message
 * filter and registers Escape through KeyHandler. A hotkey message or a right click then runs
 * HandleHotkey. The filter and the hotkey are removed when the control leaves its parent and added
 * again when it returns. A static isRunning flag keeps createLine from running twice at the same
 * time.
 */
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout.ViewInfo;
using lorsaTra.Basis.Linienspeicher;
using lorsaTra.Common;
using torvaRel;
using veltaNia.garvotor_commonUI;

using garvotor_Imagemanagement;
using brisaVia;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;



namespace lorsaTra.Basis
{        
    public class xctrlKonstruktionLinienzugAnlegenStart : DevExpress.XtraEditors.XtraUserControl, IMessageFilter, IStyleControl, garvotor_interface_LineCreationControl
    {
        #region Fields

        /// <summary>
        /// Backing field for _Instance. The constructor assigns it before InitializeComponent, so
        /// handlers that run during construction and read _Instance get this object instead of
        /// building a second one.
        /// </summary>
        static xctrlKonstruktionLinienzugAnlegenStart _instance;
        /// <summary>
        /// Set only by SetPipeData and passed to CreatePipe. It stays an empty string until
        /// SetPipeData is called.
        /// </summary>
        private string pipeName = "";
        private string typeID = "";
        /// <summary>
        /// Defaults to Standard, the first enum member, until SetData stores another mode.
        /// SetModeVisibility, SetControlVisibility, both click handlers and createLine all branch
        /// on it.
        /// </summary>
        private CreateMode _createMode;       
        /// <summary>
        /// Filled in the constructor with the two mode buttons, so resetCheckButtonsMode can
        /// uncheck both in one loop.
        /// </summary>
        private List<CheckButton> checkButtonsMode = new List<CheckButton>();
        /// <summary>
        /// Default depth for CreatePipe. It is 0 until SetPipeData is called.
        /// </summary>
        private double defaultDepth;
        /// <summary>
        /// Created once by RegisterKeyHandler in the constructor. Every later Register, Unregister
        /// and _Registered access relies on it being set.
        /// </summary>
        private KeyHandler ghk;
        /// <summary>
        /// True only between the control losing its parent and being parented again. It tells
        /// ParentChanged that the filter and hotkey must be reinstalled.
        /// </summary>
        private bool filterRemoved = false;
        /// <summary>
        /// Public and static, so it is shared by every instance and visible to outside code.
        /// createLine returns at once while it is true.
        /// </summary>
        public static bool isRunning = false;

        // Erweiterte 'normal Bereich' allgemeine Linienkonstruktion
        MelreRen.xctrlLineEnter stilVerwaltungControl = new MelreRen.xctrlLineEnter { Dock = DockStyle.Fill };
        /// <summary>
        /// Public height control. IF_GetLineHeight and IF_GetCurrentHeightMode read it, and
        /// VisibleChanged resets its Z-mode dialog each time the control is shown.
        /// </summary>
        public Linienspeicher.xctrlHeightMode hoehenControl = new Linienspeicher.xctrlHeightMode { Dock = DockStyle.Fill };
        xctrlKonstruktionLinienzugAnlegenModus konstruktionstypControl = new xctrlKonstruktionLinienzugAnlegenModus { Dock = DockStyle.Fill };
        xctrlEasyGMLinienzugErstellen xctrlEasyGMLinienzugErstellen1 = new xctrlEasyGMLinienzugErstellen { Dock = DockStyle.Fill };

        #endregion

        #region Constructors

        /// <summary>
        /// Private, so instances come only from the _Instance getter. The designer fields must
        /// exist before setIcons, the button list and LoadContentContainers touch them. Filter and
        /// hotkey setup run last, once the control is complete.
        /// </summary>
        private xctrlKonstruktionLinienzugAnlegenStart()
        {
            // Under Mono reading Handle (RegisterKeyHandler) raises Load, which asks for _Instance.
            _instance = this;
            InitializeComponent();
            UiExtensions.SetCheckButtonStyles(this);
            setIcons();
            checkButtonsMode.Add(checkButtonFrei);
            checkButtonsMode.Add(checkButtonPunktfolge);
            // Places the style, height, construction-type and point-list child controls into their
            // accordion elements.
            LoadContentContainers();
            xctrlEasyGMLinienzugErstellen1.LoadData();

            // MessageFilter einrichten zur globalen Tastaturnachverfolgung
            Application.AddMessageFilter(this);
            // Registered after the filter is added. PreFilterMessage consults ghk._Registered
            // before reacting to right clicks.
            RegisterKeyHandler();
        }

        #endregion

        #region Public Enums

        public enum CreateMode
        {
            Standard,
            Versorgungsleitung,
            Linien_Sammeln,
            Other
        }

        #endregion

        #region Properties

        /// <summary>
        /// Creates the control on first read. The setter can replace the stored instance or set it
        /// to null, in which case the next read builds a new control.
        /// </summary>
        public static xctrlKonstruktionLinienzugAnlegenStart _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new xctrlKonstruktionLinienzugAnlegenStart();
                }
                return xctrlKonstruktionLinienzugAnlegenStart._instance;
            }
            set { xctrlKonstruktionLinienzugAnlegenStart._instance = value; }
        }

        #endregion

        #region Methods

        private void RegisterKeyHandler()
        {
            // on Escape Hotkey is needed to stop the line created online
            ghk = new KeyHandler(Keys.Escape, this);
            // The result is discarded. Whether registration succeeded is visible later only
            // through ghk._Registered.
            var result = ghk.Register();
        }

        /// <summary>
        /// Each call binds one child control to one accordion element with the same two numeric
        /// arguments.
        /// </summary>
        private void LoadContentContainers()
        {
            lorsaTra.Common.AccordionControlHelper.LoadContentContainer(aceStil,stilVerwaltungControl, 0, 8);
            lorsaTra.Common.AccordionControlHelper.LoadContentContainer(aceHeight,hoehenControl, 0, 8);
            lorsaTra.Common.AccordionControlHelper.LoadContentContainer(aceKonstruktion,konstruktionstypControl, 0, 8);
            lorsaTra.Common.AccordionControlHelper.LoadContentContainer(acePunktfolge,xctrlEasyGMLinienzugErstellen1, 0, 8);
        }

        public void setIcons()
        {
            // The images are requested at 38 by 38, while the designer fixes both buttons at 36 by
            // 36.
            int iconsize = 38;
            checkButtonFrei.ImageOptions.Image = Management._Instance.GetImage("93"/*icon_ribbon_linie_karte_anlegen*/, true, iconsize, iconsize);
            checkButtonPunktfolge.ImageOptions.Image = Management._Instance.GetImage("126"/*punktfolge_160x141*/, true, iconsize, iconsize);
        }

        /// <summary>
        /// Runs once when the control first loads. isPointlistCreation is called here because it
        /// also puts the point-list control into LineStorage mode when the point-sequence button is
        /// unchecked. The starting layout then unchecks both mode buttons, and the
        /// construction-type control is prepared for Linienspeicher.
        /// </summary>
        private void xctrlKonstruktionLinienzugAnlegenStart_Load(object sender, EventArgs e)
        {
            xctrlEasyGMLinienzugErstellen1.disableButtonClose();
            xctrlEasyGMLinienzugErstellen1.disableAreaMode();

            // when loaded first: pointlist creation ?
            bool isPointlist = isPointlistCreation();
            showAccordionElements(accordionMode.startingPosition);
            
            konstruktionstypControl.prepareControl(xctrlKonstruktionLinienzugAnlegenModus.mode.Linienspeicher);
        }

        /// <summary>
        /// Creates a pipe based on the pipe_name, pipe_ID and standard_depth attributes set previously
        /// </summary>
        public void createSupplyPipe()
        {
            // The hotkey is released while CreatePipe runs and registered again afterwards.
            // HandleHotkey is then called directly, the same routine that Escape and a right click
            // trigger.
            ghk.Unregister();
            Fachkonzept._Instance.CreatePipe(pipeName, typeID, defaultDepth);
            ghk.Register();
            HandleHotkey();
        }

        /// <summary>
        /// Returns true exactly when the point-sequence button is checked. When it is not checked,
        /// it also switches the point-list control to LineStorage, so calling it changes state.
        /// </summary>
        private bool isPointlistCreation()
        {
            bool isPointlist;
            if (checkButtonPunktfolge.Checked)
            {
                isPointlist = true;
            }
            else
            {
                isPointlist = false;
                xctrlEasyGMLinienzugErstellen1.CreationMode = xctrlEasyGMLinienzugErstellen.creationMode.LineStorage;
            }

            return isPointlist;
        }

        public void SetData()
        {
            SetData(CreateMode.Standard);
        }

        /// <summary>
        /// The mode is stored first because SetModeVisibility reads it. A fresh default name and a
        /// reload of the point-list control follow.
        /// </summary>
        public void SetData(CreateMode createMode)
        {
            _createMode = createMode;
            SetModeVisibility();
            SetDefaultLineName();
            LoadData();
        }

        public void LoadData()
        {        
            xctrlEasyGMLinienzugErstellen1.LoadData();
        }

        /// <summary>
        /// Called after a successful createLine, so the next line gets a new proposed name.
        /// </summary>
        private void ResetData()
        {          
            SetDefaultLineName();           
        }

        /// <summary>
        /// Maps the stored mode to a layout. Versorgungsleitung hides settings and mode and shows
        /// height. Linien_Sammeln shows settings, style and mode, hides height and offers the
        /// delete-origin checkbox. Other keeps style and the construction group. Standard shows
        /// everything. Only the Standard branch makes the point-sequence button visible.
        /// </summary>
        private void SetModeVisibility()
        {
            bool isPointlist = false;

            if (_createMode == CreateMode.Versorgungsleitung)
            {
                // Alle für die Erstellung der Linien unerheblichen ausblenden
                acgSettings.Visible = false;
                aceModus.Visible =  false;
                acgHeight.Visible = true;
                //Werte anpassen
                layoutControlItemFrei.Text = "Freie Versorgungsleitung";
                isPointlist = false;
                // PerformClick raises checkButtonFrei_Click. Because the mode is not Standard,
                // that handler calls createLine, which creates the pipe immediately. SetPipeData
                // must therefore run before SetData(CreateMode.Versorgungsleitung).
                checkButtonFrei.PerformClick();
                lc_checkEditUrsprungslinienLoeschen.Visibility = LayoutVisibility.Never;
            }
            else if (_createMode == CreateMode.Linien_Sammeln)
            {
                // Linien_Sammeln mit erweiterter Überschrift "Allgemeine Linienkonstruktion im normalen Bereich"
                layoutControlItemFrei.Text = "Allgemeine Linienkonstruktion";
                acgSettings.Visible = true;
                // Alle anzeigen
                aceStil.Visible = true;
                aceModus.Visible = true;
                acgHeight.Visible = false;
                isPointlist = false;
                lc_checkEditUrsprungslinienLoeschen.Visibility = LayoutVisibility.Always;
               
            }
            else if (_createMode == CreateMode.Other)
            {
                acgSettings.Visible = false;
                aceModus.Visible =  false;
                acgHeight.Visible = false;
                layoutControlItemFrei.Text = "Fahrspurdefinition";
                isPointlist = false;
                lc_checkEditUrsprungslinienLoeschen.Visibility = LayoutVisibility.Never;
                // Arguments in order: settings, style, mode, height, construction group,
                // construction type, point sequence. Here only style, the construction group and
                // the construction-type element stay visible.
                setAccordionElementVisibility(false, true, false, false, true,true, false);
                konstruktionstypControl.prepareControl(xctrlKonstruktionLinienzugAnlegenModus.mode.Allgemein);
            }
            else
            {
                // Alle anzeigen
                acgSettings.Visible = true;
                aceModus.Visible = true;
                acgHeight.Visible = true;
                isPointlist = true;
                layoutControlItemFrei.Text = "Freie Linienkonstruktion";
                lc_checkEditUrsprungslinienLoeschen.Visibility = LayoutVisibility.Never;
            }

            // isPointlist is true only in the Standard branch, so the point-sequence item is
            // hidden in all other modes.
            layoutControlItemPunktfolge.Visibility = isPointlist ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        private void SetDefaultLineName()
        {
            // Overwrites whatever the user typed with the next name the line edit module proposes
            // for the base "Neu".
            textEditLinienname.Text = ixderen.LineDataFunctions.baseModuleLineEdit._Instance.GetNextLineName("Neu");
        }

        /// <summary>
        /// Abhängig von der neuen oder bestehenden Linie: Auswahl und Verwaltung muss unsichtbar sein, 
        /// Anlegen ausgeblendet, i.e. Neu erstellen
        /// </summary>
        /// <param name="useStyle"></param>
        public void SetControlVisibility(bool useStyle)
        {
            // Shorthand call with fromBackgroundLayer false, allowCloseMode false, withHeight true
            // and inputLineName left at its default of true.
            SetControlVisibility(useStyle, false, false, true);
        }

        /// <summary>
        ///  von der neuen oder bestehenden Linie: Auswahl und Verwaltung muss unsichtbar sein, 
        /// </summary>
        /// <param name="useStyle"></param>
        /// <param name="fromBackgroundLayer"></param>
        /// <param name="withHeight"></param>
        public void SetControlVisibility(bool useStyle, bool fromBackgroundLayer,bool allowCloseMode = false, bool withHeight = true, bool inputLineName = true)
        {
           

            // The style element is hidden only when useStyle is false and the mode is
            // Linien_Sammeln, because the check on _createMode below turns it back on in every
            // other mode. For example, in Standard mode with useStyle false, aceStil stays
            // visible. The height and settings flags override what SetModeVisibility set, so
            // whichever call comes last wins.
            if (!useStyle)
            {
                aceStil.Visible = false;
            }
            else
            {
                aceStil.Visible = true;
            }

            // needed for Linien_Sammeln element visibility
            if (_createMode != CreateMode.Linien_Sammeln) aceStil.Visible = true;

            if (withHeight)
            {
                acgHeight.Visible = true;
                aceHeight.Visible = true;
            }
            else
            {
                acgHeight.Visible = false;
                aceHeight.Visible = false;
            }

            if (inputLineName)
            {
                this.aceName.Visible = true;
                this.acgSettings.Visible = true;
            }
            else
            {
                this.aceName.Visible = false;
                this.acgSettings.Visible = false;
            }

        }

        public void SetStyleVisibility(bool allowLabeling, bool allowLinegroupEditing)
        {
            // Passes both flags straight to the style control.
            stilVerwaltungControl.SetControlVisibility(allowLabeling, allowLinegroupEditing);
        }

        /// <summary>
        /// Stores the values unchecked for the next CreatePipe call, from either createSupplyPipe
        /// or createLine.
        /// </summary>
        public void SetPipeData(string name, string typID, double standardTiefe)
        {
            pipeName = name;
            typeID = typID;
            defaultDepth = standardTiefe;
        }


        /// <summary>
        /// SubModul 2 Linie aus Flächenrand: suchmode 
        /// </summary>
        /// <returns></returns>
        public bool getRemoveOriginLines()
        {
            // Returns the same checkbox value that createLine passes to
            // CreateNewLineByConnectingPolylines in Linien_Sammeln mode.
            return checkEditUrsprungslinienLoeschen.Checked;

        }

        /// <summary>
        /// Enabling the button also hides and collapses the point-list element until the
        /// point-sequence button is clicked. Disabling it leaves that element unchanged.
        /// </summary>
        public void enablePointSequence(bool enable)
        {
            this.checkButtonPunktfolge.Enabled = enable;

            // Grid active weiter unten konfiguriert
            if (enable)
            {
                this.acePunktfolge.Visible = false;
                this.acePunktfolge.Expanded = false;
            
            }


        }

        public AccordionControlElement GetAccordionControlElementHeightMode()
        {
            // Returns the group element acgHeight, not the inner aceHeight item.
            return acgHeight;
        }

        private void but_LinieAnlegen_Click(object sender, EventArgs e)
        {         
            // In Standard mode this click does nothing. Other modes create the line at once.
            if (_createMode != CreateMode.Standard)
                createLine();
        }


        public void createLine()
        {
            // Guard against a second, overlapping call. Such a call returns without doing
            // anything.
            if (isRunning == true) return;
            try
            {
                isRunning = true;
                // The Escape hotkey is released during creation, so ghk._Registered is false and
                // PreFilterMessage lets right clicks through to the creation code.
                ghk.Unregister();
                BaseModuleLineEditUI.MyPanelMode = BaseModuleLineEditUI.panelMode.Start;
                // Checked in this order: pipe mode, then Linien_Sammeln, then the point-sequence
                // button, then plain line source. Standard and Other both fall through to the
                // button check.
                if (_createMode == CreateMode.Versorgungsleitung)
                {
                    Fachkonzept._Instance.CreatePipe(pipeName, typeID, defaultDepth);
                }
                else if (_createMode == CreateMode.Linien_Sammeln)
                {
                    // The name is trimmed first; for example " Linie 1 " becomes "Linie 1".
                    ixderen.LineDataFunctions.baseModuleLineEdit._Instance.CreateNewLineByConnectingPolylines(textEditLinienname.Text.Trim(), checkEditUrsprungslinienLoeschen.Checked, true);
                }
                else if (isPointlistCreation() == true)
                {
                    ixderen.LineDataFunctions.baseModuleLineEdit._Instance.CreateNewLineByPointlist(textEditLinienname.Text.Trim(), xctrlEasyGMLinienzugErstellen1.GetSelectedPointList(), true);
                }
                else
                {
                    ixderen.LineDataFunctions.baseModuleLineEdit._Instance.CreateNewLineForLineSource(textEditLinienname.Text.Trim(), true);
                }
                // Runs after whichever creation branch was taken, before the name is reset and the
                // hotkey is registered again.
                xctrlLinienspeicher._Instance.SelectRow();
                this.ResetData();
                ghk.Register();
            }
            catch (Exception)
            {               

            }
            // Cleared after the try/catch, whether or not creation threw, so the next call can
            // run.
            isRunning = false;
        }

        public string getCurrentLineName()
        {
            // Returns the raw text, without the trimming that createLine applies.
            return textEditLinienname.Text;
        }

        /// <summary>
        /// The height flag drives both the height group and its inner element, so they always show
        /// or hide together.
        /// </summary>
        private void setAccordionElementVisibility(bool settings, bool style,bool mode, bool height, bool construction, bool constructionType, bool pointSequence)
        {
            acgSettings.Visible = settings;
            aceStil.Visible = style;
            aceModus.Visible = mode;
            aceHeight.Visible = height;
            acgHeight.Visible = height;
            acgKonstruktion.Visible = construction;
            aceKonstruktion.Visible = constructionType;
            acePunktfolge.Visible = pointSequence;
        }

        public enum accordionMode
        {
            startingPosition,
            free,
            pointSequence
        }

        /// <summary>
        /// startingPosition unchecks both buttons and shows settings, style, mode and height, with
        /// the construction group hidden. pointSequence adds the construction group with the point
        /// list. free hides the mode element and shows the construction type instead. Any other
        /// value changes nothing.
        /// </summary>
        public void showAccordionElements(accordionMode accMode)
        {
            if (accMode == accordionMode.startingPosition)
            {
                resetCheckButtonsMode();
                this.setAccordionElementVisibility(true, true, true,true,false, false,false);
            }
            else if(accMode == accordionMode.pointSequence)
            {
               this.setAccordionElementVisibility(true, true,true, true, true, false,true);
            }
            else if (accMode == accordionMode.free)
            {
                this.setAccordionElementVisibility(true, true,false, true, true, true, false);
            }

        }

        private void resetCheckButtonsMode()
        {
            foreach (CheckButton checkButton in checkButtonsMode)
            {
                checkButton.ResetCheck();
            }
        }

        /// <summary>
        /// Shared target of the Escape hotkey, a filtered right click and createSupplyPipe.
        /// </summary>
        private void HandleHotkey()
        {
            MainForm._Instance.clearControlsDockPanel(false);
        }

        #endregion

        #region Eventhandlers

        protected override void WndProc(ref Message m)
        {
            // WM_HOTKEY is the Windows message posted for a registered hotkey. Any such message
            // reaching this window runs HandleHotkey before normal processing continues.
            const int WM_HOTKEY = 0x0312;
            if (m.Msg == WM_HOTKEY)
            {
                HandleHotkey();
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Sees every message the application dispatches. A right-button press anywhere runs
        /// HandleHotkey and is swallowed by returning true, but only while the hotkey is
        /// registered. Every other message passes on unchanged.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            const int WM_RBUTTONDOWN = 0x0204;
            if (m.Msg == WM_RBUTTONDOWN)
            {
                if (ghk._Registered)
                {
                    HandleHotkey();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Removing the control from its parent is the only place the filter and hotkey are
        /// released. Re-adding the same singleton later installs them again.
        /// </summary>
        private void xctrlKonstruktionLinienzugAnlegenStart_ParentChanged(object sender, EventArgs e)
        {
            // filterRemoved makes the re-add happen only after a real removal. The first parenting
            // after the constructor therefore does not install a second filter or register the
            // hotkey again.
            if (this.Parent == null)
            {
                ghk.Unregister();
                Application.RemoveMessageFilter(this);
                filterRemoved = true;
            }
            else if (filterRemoved)
            {
                Application.AddMessageFilter(this);
                ghk.Register();
                filterRemoved = false;
            }
        }

        /// <summary>
        /// Also reached through PerformClick in SetModeVisibility. In Standard mode it shows the
        /// free layout, switches drawing to normal and prepares the construction-type control for
        /// Linienspeicher. In every other mode it starts createLine.
        /// </summary>
        private void checkButtonFrei_Click(object sender, EventArgs e)
        {
            // if standgard create mode;normal construction mode skip to line construction menu
            if (_createMode == CreateMode.Standard) 
            {             
                showAccordionElements(accordionMode.free) ;
                ixderen.LineDataFunctions.baseModuleLineEdit._Instance.SetUserDrawModeNormal();
                konstruktionstypControl.prepareControl(xctrlKonstruktionLinienzugAnlegenModus.mode.Linienspeicher);
            }
            else createLine();
        }

        private void checkButtonPunktfolge_Click(object sender, EventArgs e)
        {
            // Shows the construction group with the point list and loads that list from the point
            // group.
            showAccordionElements(accordionMode.pointSequence);
            xctrlEasyGMLinienzugErstellen1.loadDataFromPointgroup();
        }

        /// <summary>
        /// Only showing the control does work here; hiding does nothing. Layout is suspended while
        /// the shared panel mode and current construction-type control are set. The DGM button is
        /// enabled per checkDGMHorizons, and the Z-mode dialog is reset.
        /// </summary>
        private void xctrlKonstruktionLinienzugAnlegenStart_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.accordionControlLinienzugAnlegen.SuspendLayout();
                BaseModuleLineEditUI.MyPanelMode = BaseModuleLineEditUI.panelMode.Start;
                BaseModuleLineEditUI.currentConstructionTypeControl = konstruktionstypControl;
                hoehenControl.enableDGMButton(xctrlHeightMode.checkDGMHorizons());
                hoehenControl.ResetZModeDialog();
                this.accordionControlLinienzugAnlegen.ResumeLayout();
            }
        }

        #endregion













        public ObreDex.GARVOTORStyleLine GetCurrentLineStyle()
        {
            // Delegates to the style control, which returns an existing style or creates one.
            return stilVerwaltungControl.GetOrCreateLineStyle();          
        }

        public ObreDex.GARVOTORStyleSurface GetCurrentSurfaceStyle()
        {
            // This control offers no surface style, so callers always get null.
            return null;
        }

        public bool GetCurrentLabelingFlag()
        {
            // Reads the labeling flag from the style control.
            return stilVerwaltungControl.LabelingFlag;
        }



        /// <summary>
        /// Interface wrapper for enablePointSequence, with the same hide-and-collapse effect.
        /// </summary>
        public void IF_EnableFromPointSequence(bool enabled)
        {
            this.enablePointSequence(enabled);
        }

        public DevExpress.XtraBars.Navigation.AccordionControlElement IF_GetAccordionControlElementHeightMode()
        {
            // Interface wrapper that returns the height group element.
            return this.GetAccordionControlElementHeightMode();
        }

        public double IF_GetLineHeight()
        {
            // Forwards to the height control.
            return this.hoehenControl.GetLineHeight();
        }

        public ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef IF_GetCurrentHeightMode()
        {
            // Forwards the height control's current Z mode.
            return this.hoehenControl.getCurrentHeightMode();
        }

       

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer cleanup of the components container before base disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.accordionControlLinienzugAnlegen = new global::garvotorAccordionControl();
            this.contentContainerSettings = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditUrsprungslinienLoeschen = new DevExpress.XtraEditors.CheckEdit();
            this.textEditLinienname = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditUrsprungslinienLoeschen = new DevExpress.XtraLayout.LayoutControlItem();
            this.accordionContentContainer2 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.checkButtonPunktfolge = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonFrei = new DevExpress.XtraEditors.CheckButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemFrei = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPunktfolge = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.acgSettings = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceName = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement2 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement6 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceStil = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acgHeight = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceHeight = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceModus = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acgKonstruktion = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.aceKonstruktion = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acePunktfolge = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControlLinienzugAnlegen)).BeginInit();
            this.accordionControlLinienzugAnlegen.SuspendLayout();
            this.contentContainerSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUrsprungslinienLoeschen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLinienname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUrsprungslinienLoeschen)).BeginInit();
            this.accordionContentContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFrei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPunktfolge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.accordionControlLinienzugAnlegen);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(360, -712, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(448, 1083);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // accordionControlLinienzugAnlegen
            // 
            this.accordionControlLinienzugAnlegen.Controls.Add(this.contentContainerSettings);
            this.accordionControlLinienzugAnlegen.Controls.Add(this.accordionContentContainer2);
            this.accordionControlLinienzugAnlegen.DistanceBetweenRootGroups = 0;
            this.accordionControlLinienzugAnlegen.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acgSettings,
            this.accordionControlElement6,
            this.acgHeight,
            this.aceModus,
            this.acgKonstruktion});
            this.accordionControlLinienzugAnlegen.ExpandElementMode = DevExpress.XtraBars.Navigation.ExpandElementMode.Single;
            this.accordionControlLinienzugAnlegen.GroupHeight = 10;
            this.accordionControlLinienzugAnlegen.ItemHeight = 10;
            this.accordionControlLinienzugAnlegen.Location = new System.Drawing.Point(2, 2);
            this.accordionControlLinienzugAnlegen.Margin = new System.Windows.Forms.Padding(4);
            this.accordionControlLinienzugAnlegen.Name = "accordionControlLinienzugAnlegen";
            this.accordionControlLinienzugAnlegen.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hidden;
            this.accordionControlLinienzugAnlegen.Size = new System.Drawing.Size(444, 1079);
            this.accordionControlLinienzugAnlegen.StyleController = this.layoutControl1;
            this.accordionControlLinienzugAnlegen.TabIndex = 13;
            // 
            // contentContainerSettings
            // 
            this.contentContainerSettings.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.contentContainerSettings.Appearance.Options.UseBackColor = true;
            this.contentContainerSettings.Controls.Add(this.layoutControl3);
            this.contentContainerSettings.Margin = new System.Windows.Forms.Padding(4);
            this.contentContainerSettings.Name = "contentContainerSettings";
            this.contentContainerSettings.Size = new System.Drawing.Size(421, 60);
            this.contentContainerSettings.TabIndex = 5;
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.checkEditUrsprungslinienLoeschen);
            this.layoutControl3.Controls.Add(this.textEditLinienname);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Margin = new System.Windows.Forms.Padding(4);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1390, 279, 812, 500);
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(421, 60);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // checkEditUrsprungslinienLoeschen
            // 
            this.checkEditUrsprungslinienLoeschen.Location = new System.Drawing.Point(42, 34);
            this.checkEditUrsprungslinienLoeschen.Margin = new System.Windows.Forms.Padding(4);
            this.checkEditUrsprungslinienLoeschen.Name = "checkEditUrsprungslinienLoeschen";
            this.checkEditUrsprungslinienLoeschen.Properties.Caption = "Ursprungslinien nach Verarbeitung verwerfen";
            this.checkEditUrsprungslinienLoeschen.Size = new System.Drawing.Size(377, 24);
            this.checkEditUrsprungslinienLoeschen.StyleController = this.layoutControl3;
            this.checkEditUrsprungslinienLoeschen.TabIndex = 5;
            // 
            // textEditLinienname
            // 
            this.textEditLinienname.Location = new System.Drawing.Point(52, 0);
            this.textEditLinienname.Margin = new System.Windows.Forms.Padding(0);
            this.textEditLinienname.Name = "textEditLinienname";
            this.textEditLinienname.Properties.AutoHeight = false;
            this.textEditLinienname.Size = new System.Drawing.Size(369, 32);
            this.textEditLinienname.StyleController = this.layoutControl3;
            this.textEditLinienname.TabIndex = 4;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_Name,
            this.lc_checkEditUrsprungslinienLoeschen});
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(421, 60);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // lc_Name
            // 
            this.lc_Name.Control = this.textEditLinienname;
            this.lc_Name.Location = new System.Drawing.Point(0, 0);
            this.lc_Name.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_Name.MinSize = new System.Drawing.Size(114, 32);
            this.lc_Name.Name = "lc_Name";
            this.lc_Name.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.lc_Name.Size = new System.Drawing.Size(421, 32);
            this.lc_Name.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_Name.Text = "Name";
            this.lc_Name.TextSize = new System.Drawing.Size(38, 16);
            // 
            // lc_checkEditUrsprungslinienLoeschen
            // 
            this.lc_checkEditUrsprungslinienLoeschen.Control = this.checkEditUrsprungslinienLoeschen;
            this.lc_checkEditUrsprungslinienLoeschen.Location = new System.Drawing.Point(0, 32);
            this.lc_checkEditUrsprungslinienLoeschen.MaxSize = new System.Drawing.Size(0, 28);
            this.lc_checkEditUrsprungslinienLoeschen.MinSize = new System.Drawing.Size(219, 28);
            this.lc_checkEditUrsprungslinienLoeschen.Name = "lc_checkEditUrsprungslinienLoeschen";
            this.lc_checkEditUrsprungslinienLoeschen.Size = new System.Drawing.Size(421, 28);
            this.lc_checkEditUrsprungslinienLoeschen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEditUrsprungslinienLoeschen.Spacing = new DevExpress.XtraLayout.Utils.Padding(40, 0, 0, 0);
            this.lc_checkEditUrsprungslinienLoeschen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditUrsprungslinienLoeschen.TextVisible = false;
            // 
            // accordionContentContainer2
            // 
            this.accordionContentContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.accordionContentContainer2.Appearance.Options.UseBackColor = true;
            this.accordionContentContainer2.Controls.Add(this.layoutControl2);
            this.accordionContentContainer2.Margin = new System.Windows.Forms.Padding(4);
            this.accordionContentContainer2.Name = "accordionContentContainer2";
            this.accordionContentContainer2.Size = new System.Drawing.Size(421, 112);
            this.accordionContentContainer2.TabIndex = 3;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.checkButtonPunktfolge);
            this.layoutControl2.Controls.Add(this.checkButtonFrei);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1445, 279, 812, 500);
            this.layoutControl2.Root = this.Root;
            this.layoutControl2.Size = new System.Drawing.Size(421, 104);
            this.layoutControl2.TabIndex = 17;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // checkButtonPunktfolge
            // 
            this.checkButtonPunktfolge.GroupIndex = 1;
            this.checkButtonPunktfolge.Location = new System.Drawing.Point(12, 52);
            this.checkButtonPunktfolge.Margin = new System.Windows.Forms.Padding(4);
            this.checkButtonPunktfolge.MaximumSize = new System.Drawing.Size(36, 36);
            this.checkButtonPunktfolge.MinimumSize = new System.Drawing.Size(36, 36);
            this.checkButtonPunktfolge.Name = "checkButtonPunktfolge";
            this.checkButtonPunktfolge.Size = new System.Drawing.Size(36, 36);
            this.checkButtonPunktfolge.StyleController = this.layoutControl2;
            this.checkButtonPunktfolge.TabIndex = 1;
            this.checkButtonPunktfolge.TabStop = false;
            this.checkButtonPunktfolge.Click += new System.EventHandler(this.checkButtonPunktfolge_Click);
            // 
            // checkButtonFrei
            // 
            this.checkButtonFrei.AllowAllUnchecked = true;
            this.checkButtonFrei.GroupIndex = 1;
            this.checkButtonFrei.Location = new System.Drawing.Point(12, 12);
            this.checkButtonFrei.Margin = new System.Windows.Forms.Padding(4);
            this.checkButtonFrei.MaximumSize = new System.Drawing.Size(36, 36);
            this.checkButtonFrei.MinimumSize = new System.Drawing.Size(36, 36);
            this.checkButtonFrei.Name = "checkButtonFrei";
            this.checkButtonFrei.Size = new System.Drawing.Size(36, 36);
            this.checkButtonFrei.StyleController = this.layoutControl2;
            this.checkButtonFrei.TabIndex = 0;
            this.checkButtonFrei.TabStop = false;
            this.checkButtonFrei.Click += new System.EventHandler(this.checkButtonFrei_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemFrei,
            this.layoutControlItemPunktfolge,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(421, 104);
            this.Root.TextVisible = false;
            // 
            // layoutControlItemFrei
            // 
            this.layoutControlItemFrei.Control = this.checkButtonFrei;
            this.layoutControlItemFrei.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemFrei.MinSize = new System.Drawing.Size(136, 40);
            this.layoutControlItemFrei.Name = "layoutControlItemFrei";
            this.layoutControlItemFrei.Size = new System.Drawing.Size(167, 40);
            this.layoutControlItemFrei.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemFrei.Text = "Freie Linienkonstruktion";
            this.layoutControlItemFrei.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItemFrei.TextSize = new System.Drawing.Size(84, 16);
            // 
            // layoutControlItemPunktfolge
            // 
            this.layoutControlItemPunktfolge.Control = this.checkButtonPunktfolge;
            this.layoutControlItemPunktfolge.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItemPunktfolge.MinSize = new System.Drawing.Size(136, 40);
            this.layoutControlItemPunktfolge.Name = "layoutControlItemPunktfolge";
            this.layoutControlItemPunktfolge.Size = new System.Drawing.Size(167, 44);
            this.layoutControlItemPunktfolge.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemPunktfolge.Text = "Freie Punktfolgekonstruktion";
            this.layoutControlItemPunktfolge.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItemPunktfolge.TextSize = new System.Drawing.Size(84, 16);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(167, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(234, 84);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // acgSettings
            // 
            this.acgSettings.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceName,
            this.accordionControlElement2});
            this.acgSettings.Expanded = true;
            this.acgSettings.Name = "acgSettings";
            this.acgSettings.Text = "Optionen";
            // 
            // aceName
            // 
            this.aceName.ContentContainer = this.contentContainerSettings;
            this.aceName.Expanded = true;
            this.aceName.HeaderVisible = false;
            this.aceName.Name = "aceName";
            this.aceName.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceName.Text = "Linienname";
            // 
            // accordionControlElement2
            // 
            this.accordionControlElement2.Expanded = true;
            this.accordionControlElement2.HeaderVisible = false;
            this.accordionControlElement2.Name = "accordionControlElement2";
            this.accordionControlElement2.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement2.Text = "Ursprungslinien loeschen";
            // 
            // accordionControlElement6
            // 
            this.accordionControlElement6.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceStil});
            this.accordionControlElement6.Expanded = true;
            this.accordionControlElement6.Name = "accordionControlElement6";
            this.accordionControlElement6.Text = "Stil";
            // 
            // aceStil
            // 
            this.aceStil.Expanded = true;
            this.aceStil.HeaderVisible = false;
            this.aceStil.Name = "aceStil";
            this.aceStil.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceStil.Text = "aceStil";
            // 
            // acgHeight
            // 
            this.acgHeight.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceHeight});
            this.acgHeight.Expanded = true;
            this.acgHeight.Name = "acgHeight";
            this.acgHeight.Text = "Hoehe";
            this.acgHeight.Visible = false;
            // 
            // aceHeight
            // 
            this.aceHeight.Expanded = true;
            this.aceHeight.HeaderVisible = false;
            this.aceHeight.Name = "aceHeight";
            this.aceHeight.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceHeight.Text = "aceHeight";
            // 
            // aceModus
            // 
            this.aceModus.ContentContainer = this.accordionContentContainer2;
            this.aceModus.Expanded = true;
            this.aceModus.Name = "aceModus";
            this.aceModus.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceModus.Text = "Modus";
            // 
            // acgKonstruktion
            // 
            this.acgKonstruktion.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.aceKonstruktion,
            this.acePunktfolge});
            this.acgKonstruktion.Expanded = true;
            this.acgKonstruktion.Name = "acgKonstruktion";
            this.acgKonstruktion.Text = "Konstruktion";
            this.acgKonstruktion.Visible = false;
            // 
            // aceKonstruktion
            // 
            this.aceKonstruktion.Expanded = true;
            this.aceKonstruktion.HeaderVisible = false;
            this.aceKonstruktion.Name = "aceKonstruktion";
            this.aceKonstruktion.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.aceKonstruktion.Text = "aceKonstruktion";
            this.aceKonstruktion.Visible = false;
            // 
            // acePunktfolge
            // 
            this.acePunktfolge.Expanded = true;
            this.acePunktfolge.HeaderVisible = false;
            this.acePunktfolge.Name = "acePunktfolge";
            this.acePunktfolge.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acePunktfolge.Text = "acePunktfolge";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(448, 1083);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.accordionControlLinienzugAnlegen;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(448, 1083);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlKonstruktionLinienzugAnlegenStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "xctrlKonstruktionLinienzugAnlegenStart";
            this.Size = new System.Drawing.Size(448, 1083);
            this.Load += new System.EventHandler(this.xctrlKonstruktionLinienzugAnlegenStart_Load);
            this.VisibleChanged += new System.EventHandler(this.xctrlKonstruktionLinienzugAnlegenStart_VisibleChanged);
            this.ParentChanged += new System.EventHandler(this.xctrlKonstruktionLinienzugAnlegenStart_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControlLinienzugAnlegen)).EndInit();
            this.accordionControlLinienzugAnlegen.ResumeLayout(false);
            this.contentContainerSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUrsprungslinienLoeschen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLinienname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUrsprungslinienLoeschen)).EndInit();
            this.accordionContentContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFrei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPunktfolge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private global::garvotorAccordionControl accordionControlLinienzugAnlegen;
        private DevExpress.XtraEditors.TextEdit textEditLinienname;
        /// <summary>
        /// Holds the line-name and delete-origin elements. SetModeVisibility, SetControlVisibility
        /// and setAccordionElementVisibility each set its visibility, so the last call wins.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControlElement acgSettings;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement6;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acgHeight;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceHeight;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceStil;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acgKonstruktion;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceKonstruktion;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceModus;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer2;
        /// <summary>
        /// The designer gives both mode buttons GroupIndex 1, so checking one unchecks the other.
        /// Only the free-construction button may leave both unchecked.
        /// </summary>
        private DevExpress.XtraEditors.CheckButton checkButtonPunktfolge;
        private DevExpress.XtraEditors.CheckButton checkButtonFrei;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acePunktfolge;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer contentContainerSettings;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem lc_Name;
        private DevExpress.XtraBars.Navigation.AccordionControlElement aceName;
        private DevExpress.XtraEditors.CheckEdit checkEditUrsprungslinienLoeschen;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditUrsprungslinienLoeschen;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFrei;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPunktfolge;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        #endregion
    }
}
