/*
 * Main ribbon window of an editor for a profile built from points, macros, pavements with layers,
 * stations and horizons. Ribbon, navigation-bar and key handlers change state held by the
 * dynamicCrossProfile, RQ and areaCalculation singletons, and most of them then pass the active
 * station to Graphic.Functions aktualisiereStation. Tool controls such as point editing, renaming
 * and point search are placed by OpenToolbox. Depending on the _IsOutsourced flag, OpenToolbox
 * puts them in the right-hand dialog dock panel or in the split container of the separate
 * outsourced window. The constructor stores the form in a static field that other code reads
 * through _Instance. MainForm_Load must create the navigation controls and their data sources
 * before the commands that use them run.
 */
using static AchsManager.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using TallaZo;
using WelvaNix;
using solsaBex;
using solvino;
using garvotor_Imagemanagement;
using fennoNor;
using fenreNo;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using static quaveNia.DisplayData;
using static quaveNia.Graphic;

namespace quaveNia
{
    public class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Points are drawn by default and the three label flags start off; these fields are only
        /// reached through the matching public properties.
        /// </summary>
        private bool isDrawPoints = true;
        private bool isDrawLabel;
        private bool isDrawLabelHorizon = false;
        private bool isDrawLabelSlope = false;
        /// <summary>
        /// Path of the project file. The save command, the closing handler and createBackup all
        /// write to or copy from it, and createBackup takes its directory, so it needs to be a full
        /// file path.
        /// </summary>
        private string currentRQName = "";
        private bool isNewProject;
        /// <summary>
        /// Set in the constructor and returned by _Instance; the static createBackup also reads the
        /// project path through it.
        /// </summary>
        private static MainForm _instance;
        private bool checkAllState = true;
        /// <summary>
        /// Axis that the 3D calculation commands work on: its IntAxisID, CalcStations and AidName
        /// are read there, so it must be assigned before those buttons are used.
        /// </summary>
        private AxisObject localAxis;
        /// <summary>
        /// Holds no two entries that are Equal, because appendMacroToMacroList checks before
        /// adding; the macro 3D export uses only the first entry.
        /// </summary>
        private List<componentMacroConnector> appendedMacroList = new List<componentMacroConnector>();

        public List<GARVOTOR_Horizon> alleUngecheckten = new List<GARVOTOR_Horizon>();
        public bool allVisible = true;

        /// <summary>
        /// These navigation-bar controls stay null until MainForm_Load creates them, so
        /// setDataSources and the group-change handler depend on Load having run.
        /// </summary>
        private XctrlStationen xctrlStationen;
        private xctrlBedingungen xctrlBedingung;
        private XctrlMakro xctrlDeckenmakro;
        /// <summary>
        /// Created by PerformOutsourcing and null until then; RefreshDockPanels and OpenToolbox in
        /// outsourced mode read its split container.
        /// </summary>
        public xfrmOutsourcedData outsourcedForm;
        public XctrlVariablen xctrlVariablen;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarButtonItem iExit;
        private DevExpress.XtraBars.Ribbon.RibbonPage homeRibbonPage;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu appMenu;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarStaticItem lbl_StatusInfo;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.BarButtonItem but_PunktAnlegen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupKonstruktion;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelDialogs_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelNavigation;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private garvotorNavbar navBarControlMain;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupStationen;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar zoomTrackBarStationen;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupVariablen;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraBars.BarButtonItem but_Optionen;
        public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditAktiveStation;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProviderMain;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupDeckenmakro;
        private DevExpress.XtraBars.BarButtonItem but_FunktionenAnzeigen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFunktionen;
        private DevExpress.XtraBars.BarButtonItem but_StationAktualisieren;
        private DevExpress.XtraBars.BarButtonItem but_Vollbild;
        private DevExpress.XtraBars.BarButtonItem but_PunktBearbeiten;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelObjects_Container;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3dCalculation;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBerechnung;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCalc3DMacro;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCalcVolumes;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxHorizonte;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSonsitges;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraBars.BarButtonItem but_ImportRQv5;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private xctrlRQObjekte xctrlRQObjekte1;
        private DevExpress.XtraBars.BarButtonItem but_PunktLöschen;
        private DevExpress.XtraBars.BarButtonItem but_PunktRename;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup importRibbonPageGroup;
        private DevExpress.XtraBars.BarButtonItem but_PunktKopieren;
        private DevExpress.XtraBars.BarButtonItem but_ErrorList;
        private xctrlGraphic2D xctrlGraphic2D1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveProject;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUndo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemImportAKG;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupUndoRedo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPDFPointList;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeckenbuchliste;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportQuavetix;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupExport;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAusgabe;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupExit;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportQP;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupBedingungen;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        public DevExpress.XtraBars.Docking.DockPanel dockPanelTop;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer4;
        private DevExpress.XtraBars.BarButtonItem but_PunktSuchen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteVolumes;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCalc3DObjects;
        private xctrlNavigation xctrlNavigation1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDatenBereinigen;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar ribbonMiniToolbar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHilfe;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAuslagern;
        public DevExpress.XtraBars.Docking.DockPanel dockPanelObjects;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
        public DevExpress.XtraBars.Docking.DockPanel dockPanelDialogs;
        private DevExpress.XtraBars.BarButtonItem barButtonProjektDurchrechnen;

        public MainForm()
        {
            // InitializeComponent must come first because setIcons assigns images to the ribbon
            // items it creates; _instance is set before Load runs so handlers can reach the form
            // through _Instance.
            InitializeComponent();
            _instance = this;
            setIcons();
        }

        public bool IsDrawLabelSlope
        {
            get { return isDrawLabelSlope; }
            set { isDrawLabelSlope = value; }
        }
        public bool IsDrawLabelHorizon
        {
            get { return isDrawLabelHorizon; }
            set { isDrawLabelHorizon = value; }
        }
        public bool IsDrawLabel
        {
            get { return isDrawLabel; }
            set { isDrawLabel = value; }
        }
        public bool IsDrawPoints
        {
            get { return isDrawPoints; }
            set { isDrawPoints = value; }
        }
        public string CurrentRQName
        {
            get { return currentRQName; }
            set { currentRQName = value; }
        }
        public bool IsNewProject
        {
            get { return isNewProject; }
            set { isNewProject = value; }
        }

        /// <summary>
        /// Adds the connector only if no entry already in the list is Equal to it, found by a
        /// linear scan that stops at the first match. Adding the same connector twice therefore
        /// leaves one entry.
        /// </summary>
        public void appendMacroToMacroList(componentMacroConnector newMacroConnector)
        {
            bool isMacroInList = false;
            foreach (componentMacroConnector item in appendedMacroList)
            {
                if (item.Equals(newMacroConnector))
                {
                    isMacroInList = true;
                    break;
                }
            }
            if (!isMacroInList)
            {
                appendedMacroList.Add(newMacroConnector);
            }
        }

        /// <summary>
        /// Returns the most recently constructed MainForm, or null before any has been constructed.
        /// </summary>
        public static MainForm _Instance
        {
            get { return _instance; }
        }

        private List<DevExpress.XtraBars.Ribbon.GalleryItemGroup> listGalleryItemGroupsMakros = new List<DevExpress.XtraBars.Ribbon.GalleryItemGroup>();

        public XctrlMakro currentControlDeckenmakro
        {
            get { return this.xctrlDeckenmakro; }
            set { this.xctrlDeckenmakro = value; }
        }

        public XctrlStationen currentControlStationen
        {
            get { return this.xctrlStationen; }
        }

        public xctrlGraphic2D currentControlGraphic
        {
            get { return this.xctrlGraphic2D1; }
        }

        /// <summary>
        /// In outsourced mode with an outsourced window, returns the first child of Panel1 or of
        /// Panel2, whichever is an xctrlRQObjekte, checking Panel1 first. In every other case it
        /// returns the control docked in this form.
        /// </summary>
        public xctrlRQObjekte currentControlRQObjekte
        {
            get
            {
                if (dynamicCrossProfile._Instance._IsOutsourced)
                {
                    if (this.outsourcedForm != null)
                    {
                        if (this.outsourcedForm.splitContainerControlData.Panel1.Controls[0] is xctrlRQObjekte)
                        {
                            return (xctrlRQObjekte)this.outsourcedForm.splitContainerControlData.Panel1.Controls[0];
                        }
                        else if (this.outsourcedForm.splitContainerControlData.Panel2.Controls[0] is xctrlRQObjekte)
                        {
                            return (xctrlRQObjekte)this.outsourcedForm.splitContainerControlData.Panel2.Controls[0];
                        }
                    }
                }
                return this.xctrlRQObjekte1;
            }
            // When outsourced and Panel1 of the outsourced window starts with an objects control,
            // the setter only sets the new value to fill its parent and returns without storing
            // it; otherwise it replaces the docked field.
            set
            {
                if (dynamicCrossProfile._Instance._IsOutsourced)
                {
                    if (this.outsourcedForm != null)
                    {
                        if (this.outsourcedForm.splitContainerControlData.Panel1.Controls[0] is xctrlRQObjekte)
                        {
                            xctrlRQObjekte temp = (xctrlRQObjekte)this.outsourcedForm.splitContainerControlData.Panel1.Controls[0];
                            value.Dock = DockStyle.Fill;
                            return;
                        }
                    }
                }
                this.xctrlRQObjekte1 = value;
            }
        }

        public xctrlNavigation currentControlNavigation
        {
            get { return this.xctrlNavigation1; }
        }

        /// <summary>
        /// First child of the dialog dock container, or null when no tool is open there.
        /// </summary>
        public Control currentDockPanelControl
        {
            get
            {
                if (dockPanelDialogs.ControlContainer.Controls.Count > 0)
                {
                    return dockPanelDialogs.ControlContainer.Controls[0];
                }
                else
                {
                    return null;
                }
            }
        }

        public AxisObject LocalAxis
        {
            get { return this.localAxis; }
            set { this.localAxis = value; }
        }
        public bool CheckAllState
        {
            get
            {
                return this.checkAllState;
            }

            set
            {
                this.checkAllState = value;
            }
        }

        /// <summary>
        /// Refreshes all five data-bound controls; must run only after MainForm_Load has created
        /// the station, macro, variable and condition controls, or the first calls meet null
        /// fields.
        /// </summary>
        void setDataSources()
        {
            xctrlStationen.setDataSources();
            xctrlDeckenmakro.setDataSource();
            xctrlVariablen.initializeData();
            xctrlBedingung.setDataSource();
            xctrlRQObjekte1.setDataSource();
        }

        /// <summary>
        /// Looks up each ribbon button and navigation group image from Management by its IconIndex
        /// value, always requesting 48 by 48 pixels.
        /// </summary>
        void setIcons()
        {
            barButtonItemExportQP.ImageOptions.Image = Management._Instance.GetImage(((int)IconIndex.exportQP), true, 48, 48);
            barButtonItemPDFPointList.ImageOptions.Image = Management._Instance.GetImage(((int)IconIndex.PDF_punktliste), true, 48, 48);
            barButtonItemDeckenbuchliste.ImageOptions.Image = Management._Instance.GetImage(((int)IconIndex.Deckenbuch), true, 48, 48);
            but_FunktionenAnzeigen.ImageOptions.Image = Management._Instance.GetImage(((int)IconIndex.Punktlsite), true, 48, 48);
            but_ErrorList.ImageOptions.Image = Management._Instance.GetImage(((int)IconIndex.FehlerMeldung), true, 48, 48);
            but_StationAktualisieren.ImageOptions.Image = Management._Instance.GetImage(((int)IconIndex.Refresh), true, 48, 48);
            but_PunktAnlegen.ImageOptions.Image = Management._Instance.GetImage(((int)IconIndex.New_Points), true, 48, 48);
            but_PunktBearbeiten.ImageOptions.Image = Management._Instance.GetImage(((int)IconIndex.Edit_Points), true, 48, 48);
            but_PunktLöschen.ImageOptions.Image = Management._Instance.GetImage(((int)IconIndex.Trash_Points), true, 48, 48);
            but_PunktRename.ImageOptions.Image = Management._Instance.GetImage(((int)IconIndex.Rename_Points), true, 48, 48);
            but_PunktKopieren.ImageOptions.Image = Management._Instance.GetImage(((int)IconIndex.Copy_Points), true, 48, 48);
            but_PunktSuchen.ImageOptions.Image = Management._Instance.GetImage(((int)IconIndex.FindPoints), true, 48, 48);
            barButtonItemUndo.ImageOptions.Image = Management._Instance.GetImage(((int)IconIndex.Undo), true, 48, 48);
            barButtonItemCalcVolumes.Glyph = Management._Instance.GetImage(((int)IconIndex.AreaCalculate), true, 48, 48);
            barButtonItemDeleteVolumes.Glyph = Management._Instance.GetImage(((int)IconIndex.RemoveArea), true, 48, 48);
            but_Optionen.Glyph = Management._Instance.GetImage(((int)IconIndex.Optionen), true, 48, 48);
            barButtonItemDatenBereinigen.Glyph = Management._Instance.GetImage(((int)IconIndex.Database), true, 48, 48);
            barButtonItemAuslagern.Glyph = Management._Instance.GetImage(((int)IconIndex.Auslagern), true, 48, 48);
            barButtonProjektDurchrechnen.Glyph = Management._Instance.GetImage(((int)IconIndex.Durchrechnen), true, 48, 48);
            barButtonItemSaveProject.Glyph = Management._Instance.GetImage(((int)IconIndex.Save), true, 48, 48);
            iExit.Glyph = Management._Instance.GetImage(((int)IconIndex.Exit), true, 48, 48);
            navBarGroupVariablen.ImageOptions.Image = Management._Instance.GetImage(((int)IconIndex.Variablen), true, 48, 48);
            navBarGroupBedingungen.ImageOptions.Image = Management._Instance.GetImage(((int)IconIndex.Bedingungen), true, 48, 48);
            navBarGroupStationen.ImageOptions.Image = Management._Instance.GetImage(((int)IconIndex.Stationen), true, 48, 48);
            navBarGroupDeckenmakro.ImageOptions.Image = Management._Instance.GetImage(((int)IconIndex.Deckenmakro), true, 48, 48);
        }

        /// <summary>
        /// Clearing fires the container's ControlRemoved handler, which hides and slides in the
        /// dialog panel.
        /// </summary>
        public void clearControlPointDockPanel()
        {
            this.dockPanelDialogs.ControlContainer.Controls.Clear();
        }

        /// <summary>
        /// Runs the startup sequence in order; any exception ends it silently, and the remaining
        /// steps are skipped.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The graphic is loaded into the 2D window before any station is drawn by the
                // steps below.
                Graphic.Functions._Instance.LoadGraphic(xctrlGraphic2D._Instance.GetWindow2D());

                // The new-project assistant runs before the data sources are bound, so the
                // controls created below see the stations and pavements it adds.
                if (this.isNewProject)
                {
                    this.showRQNewAssistantDialog();
                }
                dynamicCrossProfile._Instance.iniSpecialHorizons();
                // Each navigation control is created, stored in its field and placed into its
                // group's container in one expression.
                navBarGroupStationen.ControlContainer.Controls.Add(this.xctrlStationen = new XctrlStationen(false));
                navBarGroupVariablen.ControlContainer.Controls.Add(this.xctrlVariablen = new XctrlVariablen());
                
                navBarGroupDeckenmakro.ControlContainer.Controls.Add(this.xctrlDeckenmakro = new XctrlMakro());
                this.xctrlBedingung = new xctrlBedingungen();
                this.xctrlBedingung.Dock = DockStyle.Fill;
                navBarGroupBedingungen.ControlContainer.Controls.Add(this.xctrlBedingung);
                // Only now are all five controls that setDataSources touches present.
                this.setDataSources();
                // Shows the first station of the profile and then zooms the graphic to its full
                // extent.
                Graphic.Functions._Instance.aktualisiereStation(dynamicCrossProfile._Instance.getFirstStation()._Station, false);
                Components._Instance.GI.ZoomAll();

                // The two 3D buttons are set to Never visible in InitializeComponent and appear
                // only when this file exists.
                if (fennoNor.fenreNo.BetaINI.FileExists())
                {
                    barButtonItem3dCalculation.Visibility = BarItemVisibility.Always;
                    barButtonItemCalc3DMacro.Visibility = BarItemVisibility.Always;
                }

                // A profile flagged as outsourced reopens its separate window on load.
                if (TallaZo.dynamicCrossProfile._Instance._IsOutsourced)
                {
                    PerformOutsourcing();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Puts the docked objects control back into the objects dock panel. Then it moves the tool
        /// control from the outsourced window into the dialog dock container. Assumes
        /// outsourcedForm has been created.
        /// </summary>
        public void RefreshDockPanels()
        {
            dockPanelObjects.ControlContainer.Controls.Clear();
            this.dockPanelObjects.ControlContainer.Controls.Add(xctrlRQObjekte1);
            // Whichever split panel does not begin with the objects control holds the tool; if
            // Panel2 starts with the objects control, Panel1's first child is moved, otherwise
            // Panel2's first child. Adding a control to a new parent removes it from the old one
            // in WinForms.
            if (this.outsourcedForm.splitContainerControlData.Panel2.Controls.Count > 0)
            {
                if (this.outsourcedForm.splitContainerControlData.Panel2.Controls[0] is xctrlRQObjekte)
                {
                    dockPanelDialogs_Container.Controls.Clear();
                    dockPanelDialogs_Container.Controls.Add(this.outsourcedForm.splitContainerControlData.Panel1.Controls[0]);
                }
                else
                {
                    dockPanelDialogs_Container.Controls.Clear();
                    dockPanelDialogs_Container.Controls.Add(this.outsourcedForm.splitContainerControlData.Panel2.Controls[0]);
                }
            }
            xctrlRQObjekte1.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The gallery item's Tag is passed as a string to loadOldMacro. On success station 0 is
        /// passed to aktualisiereStation with true. On failure the returned message and title are
        /// shown as an error box.
        /// </summary>
        private void galleryControlGallery1_ItemDoubleClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            string title = string.Empty;
            string message = string.Empty;
            if (TallaZo.dynamicCrossProfile._Instance.loadOldMacro(e.Item.Tag.ToString(), out message, out title))
            {
                Graphic.Functions._Instance.aktualisiereStation(0, true);
            }
            else
            { 
                DialogResult dr = MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
                
        /// <summary>
        /// The tree's BeginUpdate and EndUpdate bracket creation and placement of the new-point
        /// editor, which may first ask about a macro.
        /// </summary>
        private void but_PunktAnlegen_ItemClick(object sender, ItemClickEventArgs e)
        {
            _Instance.currentControlRQObjekte.treeListObjekte.BeginUpdate();
            XctrlEditPoint edit = CreateAndGetPointEditControl();
            edit.Dock = DockStyle.Fill;
            this.OpenToolbox(edit);
            _Instance.currentControlRQObjekte.treeListObjekte.EndUpdate();
        }

        /// <summary>
        /// In outsourced mode, if Panel1 holds only the objects control, the tool replaces Panel2's
        /// content. Otherwise Panel1 is cleared and the tool goes there. In docked mode the dialog
        /// container is cleared first, so its removed and added handlers hide and then show the
        /// dialog panel.
        /// </summary>
        private void OpenToolbox(Control control)
        {
            if (TallaZo.dynamicCrossProfile._Instance._IsOutsourced)
            {
                Control panelDialogControl;
                // Only the first child of Panel1 is checked, and the count test then requires it
                // to be the only one before Panel2 is used.
                if (this.outsourcedForm.splitContainerControlData.Panel1.Controls[0] is xctrlRQObjekte)
                {
                    if (this.outsourcedForm.splitContainerControlData.Panel1.Controls.Count == 1)
                    {
                        this.outsourcedForm.splitContainerControlData.Panel2.Controls.Clear();
                        panelDialogControl = (Control)control;
                        panelDialogControl.Dock = DockStyle.Fill;
                        this.outsourcedForm.splitContainerControlData.Panel2.Controls.Add(panelDialogControl);
                        return;
                    }
                }
                this.outsourcedForm.splitContainerControlData.Panel1.Controls.Clear();
                panelDialogControl = (Control)control;
                panelDialogControl.Dock = DockStyle.Fill;
                this.outsourcedForm.splitContainerControlData.Panel1.Controls.Add(panelDialogControl);
            }
            else
            {
                // Only one tool is shown at a time: the previous control is removed before the new
                // one is added.
                this.dockPanelDialogs_Container.Controls.Clear();
                control.Dock = DockStyle.Fill;
                this.dockPanelDialogs_Container.Controls.Add(control);
                dockPanelDialogs_Container.Focus();
            }            
        }

        /// <summary>
        /// Returns an editor in creation mode. If the profile has no point object yet, the user is
        /// asked about a macro. Yes passes a null macro and No passes the current macro. If a point
        /// already exists, the current macro is passed without asking.
        /// </summary>
        private XctrlEditPoint CreateAndGetPointEditControl()
        {
            bool isFirstPointInList = false;
            XctrlEditPoint edit;

            // The whole collection is scanned; the flag becomes true as soon as any entry is a
            // GARVOTOR_ProfilePoint.
            foreach (GARVOTOR_ProfileObject item in dynamicCrossProfile._Instance._ListConstructionObjects.Values)
            {
                if (item is GARVOTOR_ProfilePoint)
                {
                    isFirstPointInList = true;
                }
            }
            edit = new XctrlEditPoint();
            edit.Dock = DockStyle.Fill;

            if (!isFirstPointInList)
            {
                if (MessageBox.Show("Wollen sie für diesen Punkt auch ein Makro anlegen?", "Makro Anlegen?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    edit = new XctrlEditPoint(true, null, null);
                }
                else
                {
                    edit = new XctrlEditPoint(true, null, currentControlRQObjekte.CurrentMacro);
                }
            }
            else
            {
                edit = new XctrlEditPoint(true, null, currentControlRQObjekte.CurrentMacro);
            }
            edit.Dock = DockStyle.Fill;
            return edit;
        }

        /// <summary>
        /// Saves to a path picked in a save dialog; a cancelled dialog does nothing, and a failure
        /// shows the returned message appended directly to the fixed error text.
        /// </summary>
        private void iSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string message = "";
                if (!dynamicCrossProfile._Instance.saveDynamicCrossProfileToFile(sfd.FileName, out message))
                {
                    DialogResult dr = MessageBox.Show("Fehler beim Speichern aufgetreten" + message);
                }

            }
        }

        private void iExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs the start assistant modally. Unless it is cancelled, every construction object is
        /// removed. For any type other than freierRQ a station is added and made active, and the
        /// defined pavement with its layers is created.
        /// </summary>
        public void showRQNewAssistantDialog()
        {
            try
            {
                xfrmStartAssistent xfrmStarter = new xfrmStartAssistent();
                DialogResult dialogResult = xfrmStarter.ShowDialog();
                if (!xfrmStarter._IsCancel)
                {
                    TallaZo.dynamicCrossProfile._Instance._ListConstructionObjects.Clear();
                    // Adds a station with both arguments 0, then activates and calculates the
                    // first entry of RQ's active station list.
                    if (xfrmStarter._SelectedRQType != xfrmStartAssistent.RQType.freierRQ)
                    {
                        dynamicCrossProfile._Instance.AddStation(0, 0);
                        dynamicCrossProfile._Instance.setActiveStationAndCalculate(RQ._Instance._ActiveStationenList[0]._Station);
                    }

                    if (xfrmStarter._SelectedRQType != xfrmStartAssistent.RQType.freierRQ)
                    {
                        if (xfrmStarter._PropertyGridDefinedPavement != null)
                        {

                            DisplayData.DisplayPavement dp = xfrmStarter._PropertyGridDefinedPavement;
                            // The main pavement is created with layer 0 and the left and right
                            // widths chosen in the assistant, so the pavement's layer list must
                            // have at least one entry.
                            TallaZo.dynamicCrossProfile._Instance.addMainPavement(dp._Name, dp._Achspunkt, dp._Startpunkt, dp._Endpunkt,
                                dp._Layer[0]._Name, dp._Layer[0]._Dicke, dp._Layer[0]._KZ, dp._Planumstyp, dp._Mindestneigung, dp._Knickneigung,
                                dp._Knickabstand, dp._Planumsdicke, true,
                                xfrmStarter.selectedFahrbahnBreiteLinks(), xfrmStarter.selectedFahrbahnBreiteRechts(), true);

                            // Remaining layers from index 1 are appended by pavement name in list
                            // order; a layer list of one entry skips the loop.
                            for (int i = 1; i < dp._Layer.Count; i++)
                            {
                                bool resultLayerAppend = TallaZo.dynamicCrossProfile._Instance.addLayerToPavementByName(dp._Name, dp._Layer[i]._Name,
                            dp._Layer[i]._Dicke, dp._Layer[i]._KZ);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception raised anywhere in the assistant flow ends with the same
                // information box.
                DialogResult res = garvotorMessageBox.ShowMessage("An error occured while importing the data!","",SystemIcons.Information);
            }
        }

        /// <summary>
        /// The options dialog is modal and has no control box; after it closes, the active station
        /// is redrawn whatever the dialog result.
        /// </summary>
        private void but_Optionen_ItemClick(object sender, ItemClickEventArgs e)
        {
            XctrlOptionen op = new XctrlOptionen();
            op.Dock = DockStyle.Fill;
            frmDialog fd = new frmDialog(R.OptionsTitle, true, op);
            fd.ControlBox = false;
            DialogResult result = fd.ShowDialog();
            Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
        }

        /// <summary>
        /// Switching to the stations group clears RQ's 3D-station flag and rebinds the station
        /// list. Switching to conditions rebinds that control. Other groups are not refreshed here.
        /// </summary>
        private void navBarControlMain_ActiveGroupChanged(object sender, NavBarGroupEventArgs e)
        {
            if (e.Group == navBarGroupStationen)
            {
                RQ._Instance._3DStationenActive = false;
                this.xctrlStationen.setDataSources();
            }
            if (e.Group == this.navBarGroupBedingungen)
            {
                this.xctrlBedingung.setDataSource();
            }

        }

        /// <summary>
        /// Resets the ribbon to the base state, with creation and calculation enabled and the
        /// point-specific commands disabled. Indicator 1 then enables edit, delete, rename and
        /// copy. Any other value, including 0, keeps the base state.
        /// </summary>
        public void setRibbonBarButtons(int indicator)
        {   
            but_ImportRQv5.Enabled = true;
            but_FunktionenAnzeigen.Enabled = true;
            but_StationAktualisieren.Enabled = true;
            but_PunktAnlegen.Enabled = true;
            but_PunktBearbeiten.Enabled = false;
            but_PunktLöschen.Enabled = false;
            but_PunktRename.Enabled = false;
            but_PunktKopieren.Enabled = false;

            barButtonItemCalcVolumes.Enabled = true;
            barButtonItem3dCalculation.Enabled = true;
            barButtonItemCalc3DMacro.Enabled = true;

            switch (indicator)
            {
                case 0:
                    break;

                case 1:
                    but_PunktBearbeiten.Enabled = true;
                    but_PunktLöschen.Enabled = true;
                    but_PunktRename.Enabled = true;
                    but_PunktKopieren.Enabled = true;
                    break;
            }
            but_Optionen.Enabled = true;

            iExit.Enabled = true;

        }

        private void but_DeckenmakroEntfernen_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void ribbonControl_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The dialog is modeless and receives the list of all horizon points as it is at the
        /// moment of the click.
        /// </summary>
        private void but_FunktionenAnzeigen_ItemClick(object sender, ItemClickEventArgs e)
        {
            
            xctrlPunktdatenAnzeigen funktionen = new xctrlPunktdatenAnzeigen(dynamicCrossProfile._Instance.listOfAllHorizonPoints());
            funktionen.Dock = DockStyle.Fill;
            
            frmDialog fd = new frmDialog(R.PointDataTitle, true);
            fd.AddControl(funktionen);
            fd.Show();
        }

        private void but_StationAktualisieren_ItemClick(object sender, ItemClickEventArgs e)
        {
            Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);

        }

        private void but_Vollbild_ItemClick(object sender, ItemClickEventArgs e)
        {
            Components._Instance.GI.ZoomAll();
        }

        /// <summary>
        /// Opens the editor only when a profile point or a macro point is selected in the objects
        /// control.
        /// </summary>
        private void but_PunktBearbeiten_ItemClick(object sender, ItemClickEventArgs e)
        {

            _Instance.currentControlRQObjekte.treeListObjekte.BeginUpdate();
            if (currentControlRQObjekte.CurrentPoint != null || currentControlRQObjekte.CurrentMacroPoint != null)
            {
                this.openPointEditDockControl();
            }
            _Instance.currentControlRQObjekte.treeListObjekte.EndUpdate();
        }

        /// <summary>
        /// A selected profile point takes precedence over a selected macro point; both are edited
        /// in non-creation mode together with the current macro.
        /// </summary>
        public void openPointEditDockControl()
        {
            XctrlEditPoint edit = new XctrlEditPoint();
            if (currentControlRQObjekte.CurrentPoint != null)
            {
                edit = new XctrlEditPoint(false, this.currentControlRQObjekte.CurrentPoint, this.currentControlRQObjekte.CurrentMacro);
            }
            else if (currentControlRQObjekte.CurrentMacroPoint != null)
            {
                edit = new XctrlEditPoint(false, this.currentControlRQObjekte.CurrentMacroPoint, this.currentControlRQObjekte.CurrentMacro);
            }
            edit.Dock = DockStyle.Fill;
            this.OpenToolbox(edit);
            
        }

        /// <summary>
        /// Needs at least one pavement. It shows a progress bar and builds the 3D model for the
        /// axis in LocalAxis. It then asks the current master project to refresh its nodes and
        /// graphics before stopping the bar.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {

            if (dynamicCrossProfile._Instance._Pavements.Count == 0)
            {
                DialogResult dr = MessageBox.Show("Es sind keine Abschnitte definiert. Exportvorgang kann nicht durchgeführt werden.");
                return;
            }

            Components._Instance.GI.StartProgressBar("Berechne 3D-Modell", null, null, null);

            AchsManager.Fachkonzept._Instance.calculate3DModel(MainForm._Instance.LocalAxis.IntAxisID);
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();

            Components._Instance.GI.StopProgressBar();
        }

        /// <summary>
        /// Exports only the first connector in appendedMacroList, then reports success.
        /// </summary>
        private void barButtonItemDrawMacros_ItemClick(object sender, ItemClickEventArgs e)
        {
            AchsManager.Fachkonzept._Instance.calculate3DMacroObjects(this.appendedMacroList[0]);
            DialogResult dlgRes = MessageBox.Show("Export ins Endmodell erfolgreich");
        }      
        
        /// <summary>
        /// Loads a macro file from the configured macro folder, gives it a fixed reference point
        /// name and attaches it to its point. It then records it in appendedMacroList and redraws
        /// the active station.
        /// </summary>
        private void barButtonItemAppendMacro_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = garvotor_FileDialogFilter.RQProfileMakro.FilterString;
            ofd.InitialDirectory = Pfade._Instance._KonfigurationspfadMakros;
            DialogResult diares = ofd.ShowDialog();
            componentMacroConnector newMacroConnector = null;
            // A cancelled dialog leaves FileName empty, so nothing is loaded.
            if (ofd.FileName != "")
            {
                newMacroConnector = TallaZo.dynamicCrossProfile._Instance.loadProfileMakro(ofd.FileName);
                // The connector is recorded in appendedMacroList even when setMacroOnPoint reports
                // failure.
                newMacroConnector._RefPointName = "REF Punkt";
                if (!dynamicCrossProfile._Instance.setMacroOnPoint(newMacroConnector))
                {
                    DialogResult result = MessageBox.Show("Fehler beim Anhängen des Makros.");
                }
                appendMacroToMacroList(newMacroConnector);

                Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
            }
        }

        private void barButtonItemCalcVolumes_ItemClick(object sender, ItemClickEventArgs e)
        {
            string ResultString = "";
            areaCalculation._Instance.calculateAllAreasInternalStations(out ResultString);
        }

        /// <summary>
        /// Imports the older file format and asks first whether entries with identical names should
        /// be overwritten. A failure shows the returned message, and the controls are rebound
        /// afterwards.
        /// </summary>
        private void barButtonItem1_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = garvotor_FileDialogFilter.RQProfileOld.FilterString;
            ofd.Title = "Alte Schnittstellendaten öffnen";
            DialogResult diares = ofd.ShowDialog();
            string message = "";
            if (ofd.FileName!="")
            {
                bool overWrite = false;
                if (MessageBox.Show("Importieren unter identischem Namen überschreiben?","",MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    overWrite = true;
                }
                if (!TallaZo.oldDataFormat._Instance.loadRQ_V5fromFile(ofd.FileName, overWrite, out message))
                {
                    DialogResult dr = MessageBox.Show("Fehler beim Öffnen aufgetreten" + message);
                }
                this.setDataSources();
            }
            // The first station is redrawn even when the file dialog was cancelled.
            Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._ErsteStation._Station, false);
        }

        /// <summary>
        /// Deletes the selected profile point by name, or else the selected macro point from its
        /// macro. It redraws and clears the selection, then enables Undo; the tree is held in
        /// update mode for the whole operation.
        /// </summary>
        private void but_PunktLöschen_ItemClick(object sender, ItemClickEventArgs e)
        {
            _Instance.currentControlRQObjekte.treeListObjekte.BeginUpdate();
            if (currentControlRQObjekte.CurrentPoint != null || currentControlRQObjekte.CurrentMacroPoint != null)
            {

                if (currentControlRQObjekte.CurrentPoint != null)
                {
                    // When the last construction object is gone, every selection reference in the
                    // objects control is cleared and its info field refreshed.
                    dynamicCrossProfile._Instance.deleteProfileObjectByName(currentControlRQObjekte.CurrentPoint._Name);
                    if (dynamicCrossProfile._Instance._ListConstructionObjects.Count == 0)
                    {
                        _Instance.currentControlRQObjekte.focusedObject = null;
                        this.currentControlRQObjekte.CurrentObject = null;
                        this.currentControlRQObjekte.CurrentMacroPoint = null;
                        this.currentControlRQObjekte.updateInfoField();
                    }
                }
                else
                {
                    // The macro point is removed from the point dictionary of the macro object
                    // whose key equals the current macro's name; the loop stops at that match.
                    foreach (KeyValuePair<string, GARVOTOR_ProfileObject> item in dynamicCrossProfile._Instance._ListConstructionObjects)
                    {
                        if (item.Value.GetType()== typeof(GARVOTOR_ProfileMacro))
                        {
                            if (currentControlRQObjekte.CurrentMacro != null)
                            {
                                if (currentControlRQObjekte.CurrentMacro._Name == item.Key)
                                {
                                    bool resul2 = ((GARVOTOR_ProfileMacro)item.Value)._DictPoints.Remove(currentControlRQObjekte.CurrentMacroPoint._Name);
                                    break;
                                }
                            }
                        }
                    }
                }
                Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
                // A null focused object means nothing is selected any more, so the point selection
                // is cleared and the point commands are disabled through indicator 0.
                if (_Instance.currentControlRQObjekte.focusedObject == null)
                {
                    this.currentControlRQObjekte.CurrentPoint = null;
                    this.currentControlRQObjekte.CurrentMacroPoint = null;
                    _Instance.setRibbonBarButtons(0);
                }
                _Instance.currentControlRQObjekte.focusedObject = null;
                
                // Each deletion gives the undo list an entry, so Undo becomes available.
                barButtonItemUndo.Enabled = true;
            }
            _Instance.currentControlRQObjekte.treeListObjekte.EndUpdate();
        }

        /// <summary>
        /// Saves to the current project path; only a successful save makes a backup and shows the
        /// confirmation. Any exception, including one from the backup, ends the handler with no
        /// message.
        /// </summary>
        private void barButtonItemSaveProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                string message = "";
                if (!dynamicCrossProfile._Instance.saveDynamicCrossProfileToFile(_instance.CurrentRQName, out message))
                {
                    DialogResult dr = MessageBox.Show(message);
                }
                else
                {
                    // The backup copies the file just written, so it matches the saved state.
                    createBackup();
                    DialogResult dr = MessageBox.Show("Projekt gespeichert");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the project file into a backup folder beside it. The name is year-month-day
        /// joined with hyphens, without zero padding, then an underscore. Next comes the short time
        /// with colons removed, an underscore and the original file name. So month 3 appears as 3,
        /// not 03.
        /// </summary>
        private static void createBackup()
        {
            string backupPath = Path.GetDirectoryName(_instance.CurrentRQName) + @"\backup\" + DateTime.Now.Year.ToString() +
                "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + "_" +
                DateTime.Now.ToShortTimeString().Replace(":", "") + "_" + Path.GetFileName(_instance.CurrentRQName);
            // Two saves within the same minute give the same name; the older copy is deleted first
            // because File.Copy without overwrite throws when the target exists.
            if (File.Exists(backupPath))
            {
                File.Delete(backupPath);
            }
            if (!Directory.Exists(Path.GetDirectoryName(_instance.CurrentRQName) + @"\backup"))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_instance.CurrentRQName) + @"\backup");
            }
            File.Copy(_instance.CurrentRQName, backupPath);
        }

        /// <summary>
        /// Modeless dialog showing the error list control.
        /// </summary>
        private void but_ErrorList_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlErrorList control = new xctrlErrorList();
            control.Dock = DockStyle.Fill;
            frmDialog fd = new frmDialog(R.ErrorListTitle, true);
            fd.AddControl(control);
            fd.Show();
        }

        /// <summary>
        /// Renames the selected profile point with no macro, or the selected macro point together
        /// with its macro, in the tool area.
        /// </summary>
        private void but_PunktRename_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (currentControlRQObjekte.CurrentPoint != null || currentControlRQObjekte.CurrentMacroPoint != null)
            {
                XctrlRenamePoint1 rename;
                if (currentControlRQObjekte.CurrentPoint != null)
                {
                    rename = new XctrlRenamePoint1(this.currentControlRQObjekte.CurrentPoint, null);
                }
                else
                {
                    rename = new XctrlRenamePoint1(this.currentControlRQObjekte.CurrentMacroPoint, this.currentControlRQObjekte.CurrentMacro);
                }
                rename.Dock = DockStyle.Fill;
                OpenToolbox(rename);
            }
        }

        /// <summary>
        /// Refuses any resize that would make the dialog panel narrower than 350 pixels, the width
        /// given as its OriginalSize in InitializeComponent.
        /// </summary>
        private void dockManager1_Sizing(object sender, DevExpress.XtraBars.Docking.SizingEventArgs e)
        {
            if (e.Panel.Name== "dockPanelDialogs")
            {
                if (e.NewSize.Width<350)
                {
                    e.Cancel = true;
                }
            }
        }

        private void dockPanelDialogs_ControlAdded(object sender, ControlEventArgs e)
        {
        }

        private void dockPanelDialogs_ControlRemoved(object sender, ControlEventArgs e)
        {
        }

        /// <summary>
        /// Adding a tool to the dialog container makes the panel visible and slides it out; the
        /// docking changes are batched between BeginUpdate and EndUpdate.
        /// </summary>
        private void dockPanelDialogs_Container_ControlAdded(object sender, ControlEventArgs e)
        {
            dockManager1.BeginUpdate();
            this.dockPanelDialogs.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            this.dockPanelDialogs.ShowSliding();
            dockPanelDialogs_Container.Focus();
            dockManager1.EndUpdate();
            dockPanelDialogs_Container.Focus();
        }

        /// <summary>
        /// Emptying the container hides the dialog panel again, so the panel is shown only while a
        /// tool is open.
        /// </summary>
        private void dockPanelDialogs_Container_ControlRemoved(object sender, ControlEventArgs e)
        {
            dockManager1.BeginUpdate();
            this.dockPanelDialogs.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dockPanelDialogs.HideSliding();
            dockManager1.EndUpdate();
        }

        /// <summary>
        /// The objects panel follows the same show-on-add rule as the dialog panel.
        /// </summary>
        private void dockPanelObjects_Container_ControlAdded(object sender, ControlEventArgs e)
        {
            dockManager1.BeginUpdate();
            this.dockPanelObjects.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            this.dockPanelObjects.ShowSliding();
            dockManager1.EndUpdate();
        }

        /// <summary>
        /// PerformOutsourcing clears this container, which hides the objects panel while the
        /// objects control lives in the outsourced window.
        /// </summary>
        private void dockPanelObjects_Container_ControlRemoved(object sender, ControlEventArgs e)
        {
            dockManager1.BeginUpdate();
            this.dockPanelObjects.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dockPanelObjects.HideSliding();
            dockManager1.EndUpdate();
        }

        /// <summary>
        /// Asks for horizons in a modal dialog and prints the point list only when it was not
        /// cancelled and returned a non-null list.
        /// </summary>
        private void barButtonItemPDFPointList_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlSelectHorizon selectHorizons = new xctrlSelectHorizon();
            selectHorizons.setDataSource();
            selectHorizons.Dock = DockStyle.Fill;
            frmDialog fd = new frmDialog(R.HorizonSelection, true);
            fd.AddControl(selectHorizons);
            fd.ShowDialog();
            if (!selectHorizons.IsCancelled)
            {
                if (selectHorizons.SelectedHorizonList != null)
                {
                    exportTools._Instance.printPointList(selectHorizons.SelectedHorizonList);
                }
            }
        }

        private void MainForm_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Yes saves and then closes, No closes without saving, and Cancel aborts the close. A
        /// failed save shows its message and aborts the close. Afterwards the outsourced window is
        /// closed and all profile data is cleared.
        /// </summary>
        private void MainForm_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            // Yes, No and Cancel map to save-and-close, close-without-saving and stay open.
            DialogResult result = garvotorMessageBox.ShowMessage(R.strCloseWithOrWithoutSave, R.strCloseProject,
            new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }, IconTypes.Frage, null);
            if (DialogResult.Yes == result)
            {
                try
                {
                    string message = "";
                    bool answer = TallaZo.dynamicCrossProfile._Instance.saveDynamicCrossProfileToFile(_instance.CurrentRQName, out message);
                    if (!answer)
                    {
                        DialogResult dr = MessageBox.Show(message);
                        e.Cancel = true;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    DialogResult dr = MessageBox.Show(ex.Message);
                    e.Cancel = true;
                    return;
                }
            }
            else if (DialogResult.Cancel == result)
            {
                e.Cancel = true;
                return;
            }
            // The outsourced window is closed together with the main form only when the profile is
            // flagged as outsourced.
            if (TallaZo.dynamicCrossProfile._Instance._IsOutsourced)
            {
                outsourcedForm.Close();
            }
            // Runs after both Yes and No, so the profile singleton starts empty for the next
            // project.
            TallaZo.dynamicCrossProfile._Instance.clearAllData();
        }

        /// <summary>
        /// Opens the report control in a modal dialog.
        /// </summary>
        private void barButtonItemDeckenbuchliste_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlPrintDeckenbuch printControl = new xctrlPrintDeckenbuch();
            printControl.Dock = DockStyle.Fill;
            frmDialog fd = new frmDialog(R.AuditReport, true);
            fd.AddControl(printControl);
            fd.ShowDialog();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form even when a child
        /// control has focus. F5 to F8 and the page keys change shared display or station state and
        /// then redraw the active station once. F9 is handled by the graphic control with no redraw
        /// here.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            bool redraw = false;
            if (e.KeyCode == Keys.F9)
            {
                currentControlGraphic.checkDrawLabel();
            }
            else if (e.KeyCode == Keys.F6)
            {
                dynamicCrossProfile._Instance._TextSizeGrafic = dynamicCrossProfile._Instance._TextSizeGraficSaved;
                redraw = true;
            }
            else if (e.KeyCode == Keys.F7)
            {
                // F7 lowers the text size by 0.01 only while it is above 0.01; for example 0.05
                // becomes 0.04, but 0.01 stays unchanged. F8 has no upper limit.
                if (dynamicCrossProfile._Instance._TextSizeGrafic > 0.01)
                {
                    dynamicCrossProfile._Instance._TextSizeGrafic = dynamicCrossProfile._Instance._TextSizeGrafic - 0.01;
                    redraw = true;
                }
            }
            else if (e.KeyCode == Keys.F8)
            {
                dynamicCrossProfile._Instance._TextSizeGrafic = dynamicCrossProfile._Instance._TextSizeGrafic + 0.01;
                redraw = true;
            }
            else if (e.KeyCode == Keys.F5)
            {
                // Cycles the label angle 0, then 45, then 90, then back to 0; any angle below 0.1
                // counts as 0. A value outside these, such as 30, is left as it is but still
                // redrawn.
                if (dynamicCrossProfile._Instance._TextAngleGrafic < 0.1)
                {
                    dynamicCrossProfile._Instance._TextAngleGrafic = 45;
                }
                else if (dynamicCrossProfile._Instance._TextAngleGrafic == 45)
                {
                    dynamicCrossProfile._Instance._TextAngleGrafic = 90;
                }
                else if (dynamicCrossProfile._Instance._TextAngleGrafic == 90)
                {
                    dynamicCrossProfile._Instance._TextAngleGrafic = 0;
                }
                redraw = true;
            }
            else if (e.KeyCode == Keys.PageUp)
            {
                // Moves to the next station when there is one, otherwise stays put. The stored old
                // station and the track bar are updated in both cases, and PageDown mirrors this
                // with the previous station.
                if (RQ._Instance._NaechsteStation != null)
                {
                    RQ._Instance._AktiveStation = RQ._Instance._NaechsteStation._Station;
                }
                RQ._Instance._tempOldActiveStation = RQ._Instance._AktiveStation;
                _Instance.currentControlNavigation.calculateTrackBar(true);
                redraw = true;
            }
            else if (e.KeyCode == Keys.PageDown)
            {
                if (RQ._Instance._VorherigeStation != null)
                {
                    RQ._Instance._AktiveStation = RQ._Instance._VorherigeStation._Station;
                }
                RQ._Instance._tempOldActiveStation = RQ._Instance._AktiveStation;
                _Instance.currentControlNavigation.calculateTrackBar(true);
                redraw = true;
            }
            if (redraw)
            {
                Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
            }
        }

        /// <summary>
        /// Undoes the last change and redraws; when the reported remaining count is 0 the Undo
        /// button is disabled until a delete enables it again. Exceptions are swallowed.
        /// </summary>
        private void barButtonItemUndo_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            try
            {
                int lastProOption;
                string message = "";
                dynamicCrossProfile._Instance.undoLastChange(out message, out lastProOption);
                if (lastProOption == 0)
                {
                    barButtonItemUndo.Enabled = false;
                }
                Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Opens the export control in the tool area through OpenToolbox.
        /// </summary>
        private void barButtonItemExportEasyQP_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlExportToQP exportQP = new xctrlExportToQP();
            exportQP.Dock = DockStyle.Fill;
            OpenToolbox(exportQP);
        }

        /// <summary>
        /// Opens the point search control in the tool area.
        /// </summary>
        private void but_PunktSuchen_ItemClick(object sender, ItemClickEventArgs e)
        {
            xCtrlFindPoint fp = new xCtrlFindPoint();
            fp.Dock = DockStyle.Fill;
            OpenToolbox(fp);
        }

        /// <summary>
        /// Clears every list held by the area calculation.
        /// </summary>
        private void barButtonItemDeleteVolumes_ItemClick(object sender, ItemClickEventArgs e)
        {
            areaCalculation._Instance.clearAllLists();
        }

        /// <summary>
        /// Requires calculated stations on LocalAxis; otherwise it names the axis in a message and
        /// stops before opening the export dialog.
        /// </summary>
        private void barButtonItemCalc3DObjects_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (localAxis.CalcStations.Count == 0)
            {
                DialogResult dr = MessageBox.Show("Für die Achse " + localAxis.AidName + " wurden noch keine Stationen berechnet.\nBitte berechnen Sie diese zuerst.");
                return;
            }
            xFormExportDGM export = new xFormExportDGM(localAxis);
            export.ShowDialog();
        }

        /// <summary>
        /// Looks for a horizon whose Kennziffer equals KZ and whose Herkunft equals origin. If the
        /// user declines to overwrite it, false is returned and nothing changes. Otherwise the
        /// first such horizon is removed and true is returned. With no match, true is returned at
        /// once.
        /// </summary>
        private bool testAndDeleteHorizonByName(string KZ, string origin)
        {
            foreach (isl_interface_dgmHorizon item in InterfaceModuleDGM._Instance.IF_GetHorizonList())
            {
                if (item.IF_GetPropertyKennziffer() == KZ)
                {
                    if (item.IF_GetPropertyHerkunft() == origin)
                    {
                        if (MessageBox.Show("Ein Horizon mit der Kennziffer " + KZ + " und der Herkunft " + origin + " existiert bereits.\nSoll dieser überschrieben werden?","",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return false;
                        }
                        KZ = item.IF_GetPropertyKennziffer();
                        InterfaceModuleDGM._Instance.IF_RemoveHorizon(item);
                        
                        break;
                    }
                }
            }
            return true;
        }

        private void barButtonItemDatenBereinigen_ItemClick(object sender, ItemClickEventArgs e)
        {
            dynamicCrossProfile._Instance.checkForMultipleTableEntries();
        }

        /// <summary>
        /// Opens the HTML manual below the application folder through the shell, and only if the
        /// file exists.
        /// </summary>
        private void barButtonItemHilfe_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (File.Exists(Application.StartupPath + @"\doc\manual\index.html"))
            {
                Process.Start(Application.StartupPath + @"\doc\manual\index.html");
            }
        }

        /// <summary>
        /// The outsourced flag guards against opening a second outsourced window.
        /// </summary>
        private void barButtonItemAuslagern_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!dynamicCrossProfile._Instance._IsOutsourced)
            {
                PerformOutsourcing();
            }
        }

        /// <summary>
        /// Moves editing into a separate window. A new objects control goes into Panel1 and a point
        /// editor into Panel2, and the window is shown and placed on screen. The docked objects
        /// panel is emptied, and the outsourced flag is set last.
        /// </summary>
        public void PerformOutsourcing()
        {
            this.outsourcedForm = new xfrmOutsourcedData();

            xctrlRQObjekte xctrlrqobjekte = new xctrlRQObjekte();
            xctrlrqobjekte.Dock = DockStyle.Fill;
            this.outsourcedForm.splitContainerControlData.Panel1.Controls.Add(xctrlrqobjekte);
            xctrlrqobjekte.setGaugeState();
            xctrlrqobjekte.setDataSource();
            xctrlrqobjekte.barButtonTauschen.Visibility = BarItemVisibility.Always;

            // A fresh point editor is built first, which may ask about a macro. If a tool is
            // already open in the dialog dock, that tool replaces it and moving it empties the
            // dock, which hides the dialog panel.
            Control pointEdit = CreateAndGetPointEditControl();
            if (this.dockPanelDialogs_Container.Controls.Count > 0)
            {
                pointEdit = this.dockPanelDialogs_Container.Controls[0];
            }
            pointEdit.Dock = DockStyle.Fill;
            this.outsourcedForm.splitContainerControlData.Panel2.Controls.Add(pointEdit);

            // The window is shown before placement because calculateOutsourcedLocation reads and
            // may shrink its current width and height.
            outsourcedForm.Show();
            Screen currentScreen = getNextScreen();
            // If the stored location is on no screen, it is centred horizontally on the chosen
            // screen. If it is still off-screen after that, it is centred vertically too.
            if (!isPointInScreen(new Point(dynamicCrossProfile._Instance._OutsourcedLocationX, dynamicCrossProfile._Instance._OutsourcedLocationY)))
            {
                calculateOutsourcedLocation(currentScreen, false);
            }
            if (!isPointInScreen(new Point(dynamicCrossProfile._Instance._OutsourcedLocationX, dynamicCrossProfile._Instance._OutsourcedLocationY)))
            {
                calculateOutsourcedLocation(currentScreen, true);
            }
            outsourcedForm.Location = new Point(dynamicCrossProfile._Instance._OutsourcedLocationX, dynamicCrossProfile._Instance._OutsourcedLocationY);
            // The objects panel is emptied because the objects control now lives in the outsourced
            // window; the removed handler hides the panel.
            dockPanelObjects.ControlContainer.Controls.Clear();

            dynamicCrossProfile._Instance._IsOutsourced = true;
        }

        /// <summary>
        /// Returns the first screen whose device name differs from the one showing this form; with
        /// a single monitor it returns that monitor.
        /// </summary>
        private Screen getNextScreen()
        {
            Screen currentScreen = Screen.FromControl(this);
            Screen nextScreen = null;
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.DeviceName != currentScreen.DeviceName)
                {
                    nextScreen = screen;
                    break;
                }
            }
            if (nextScreen == null)
            {
                nextScreen = currentScreen;
            }
            return nextScreen;
        }

        /// <summary>
        /// True when the point lies inside the working area of any screen, with all four edges
        /// inclusive, so a point exactly on the right or bottom edge still counts.
        /// </summary>
        private bool isPointInScreen(Point point)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (point.X >= screen.WorkingArea.X)
                {
                    if (point.Y >= screen.WorkingArea.Y)
                    {
                        if (point.X <= screen.WorkingArea.X + screen.WorkingArea.Width)
                        {
                            if (point.Y <= screen.WorkingArea.Y + screen.WorkingArea.Height)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Centres the outsourced window in one dimension of the screen's working area, or fits it.
        /// For example, a working area 1920 wide at X 0 and a window 800 wide give a difference of
        /// 1120, so X becomes 560. A window wider than the area is moved to the area's left edge
        /// and shrunk to its width. The height branch works the same way on Y.
        /// </summary>
        private void calculateOutsourcedLocation(Screen currentScreen, bool height)
        {
            int xDif;
            if (height)
            {
                xDif = currentScreen.WorkingArea.Height - outsourcedForm.Height;
                if (xDif >= 0)
                {
                    dynamicCrossProfile._Instance._OutsourcedLocationY = currentScreen.WorkingArea.Y + xDif / 2;
                }
                else
                {
                    dynamicCrossProfile._Instance._OutsourcedLocationY = currentScreen.WorkingArea.Y;
                    outsourcedForm.Height = currentScreen.WorkingArea.Height;
                }
            }
            else
            {
                xDif = currentScreen.WorkingArea.Width - outsourcedForm.Width;
                if (xDif >= 0)
                {
                    dynamicCrossProfile._Instance._OutsourcedLocationX = currentScreen.WorkingArea.X + xDif / 2;

                }
                else
                {
                    dynamicCrossProfile._Instance._OutsourcedLocationX = currentScreen.WorkingArea.X;
                    outsourcedForm.Width = currentScreen.WorkingArea.Width;
                }
            }
        }

        private void dockPanelDialogs_Click(object sender, EventArgs e)
        {

        }

        private void hideContainerRight_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the wait cursor while all stations are recalculated, then redraws the active
        /// station.
        /// </summary>
        private void barButtonProjektDurchrechnen_ItemClick(object sender, ItemClickEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            reCalcAllStations();
            Graphic.Functions._Instance.aktualisiereStation(RQ._Instance._AktiveStation, false);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Recalculates all stations through the profile. When ResultSuccess is greater than zero,
        /// both counts are shown in a message and false is returned; zero returns true with no
        /// message.
        /// </summary>
        private bool reCalcAllStations()
        {
            int ResultSuccess;
            int ResultCodeCalculation;
            this.Cursor = Cursors.WaitCursor;
            dynamicCrossProfile._Instance.calcAllStations(out ResultSuccess, out ResultCodeCalculation);
            this.Cursor = Cursors.Default;
            if (ResultSuccess > 0)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Es wurden " + ResultCodeCalculation.ToString() + " Stationen angelegt und " + ResultSuccess.ToString() +
                " Stationen erfolgreich berechnet. Es wird empfohlen, diese Fehler zu korrigieren, da andernfalls Probleme beim Exportvorgang auftreten können.", "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Disposes the designer component container when called from Dispose, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: ribbon page groups, the status bar, left navigation, top and
        /// bottom dock panels, and the right auto-hide dialog panel around the 2D graphic. It also
        /// wires every handler above. The dialog panel starts hidden, both 3D calculation buttons
        /// start Never visible, and KeyPreview is switched on for MainForm_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.appMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu();
            this.iExit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveProject = new DevExpress.XtraBars.BarButtonItem();
            this.lbl_StatusInfo = new DevExpress.XtraBars.BarStaticItem();
            this.but_PunktAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.but_Optionen = new DevExpress.XtraBars.BarButtonItem();
            this.but_FunktionenAnzeigen = new DevExpress.XtraBars.BarButtonItem();
            this.but_StationAktualisieren = new DevExpress.XtraBars.BarButtonItem();
            this.but_Vollbild = new DevExpress.XtraBars.BarButtonItem();
            this.but_PunktBearbeiten = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3dCalculation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCalc3DMacro = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCalcVolumes = new DevExpress.XtraBars.BarButtonItem();
            this.but_ImportRQv5 = new DevExpress.XtraBars.BarButtonItem();
            this.but_PunktLöschen = new DevExpress.XtraBars.BarButtonItem();
            this.but_PunktRename = new DevExpress.XtraBars.BarButtonItem();
            this.but_PunktKopieren = new DevExpress.XtraBars.BarButtonItem();
            this.but_ErrorList = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemUndo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemImportAKG = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPDFPointList = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeckenbuchliste = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExportQuavetix = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExportQP = new DevExpress.XtraBars.BarButtonItem();
            this.but_PunktSuchen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteVolumes = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCalc3DObjects = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDatenBereinigen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHilfe = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAuslagern = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonProjektDurchrechnen = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonMiniToolbar1 = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar();
            this.homeRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.importRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupAusgabe = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupFunktionen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupKonstruktion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupUndoRedo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupBerechnung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSonsitges = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupExit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.zoomTrackBarStationen = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.repositoryItemTextEditAktiveStation = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBoxHorizonte = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager();
            this.hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.dockPanelDialogs = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelDialogs_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelNavigation = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.navBarControlMain = new garvotorNavbar();
            this.navBarGroupStationen = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupVariablen = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupDeckenmakro = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupBedingungen = new DevExpress.XtraNavBar.NavBarGroup();
            this.dockPanelObjects = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelObjects_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xctrlRQObjekte1 = new xctrlRQObjekte();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dockPanelTop = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.xctrlNavigation1 = new xctrlNavigation();
            this.dxErrorProviderMain = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.xctrlGraphic2D1 = new xctrlGraphic2D();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarStationen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditAktiveStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxHorizonte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.hideContainerRight.SuspendLayout();
            this.dockPanelDialogs.SuspendLayout();
            this.dockPanelNavigation.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControlMain)).BeginInit();
            this.navBarControlMain.SuspendLayout();
            this.dockPanelObjects.SuspendLayout();
            this.dockPanelObjects_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.dockPanelTop.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonDropDownControl = this.appMenu;
            this.ribbonControl.ApplicationButtonText = null;
            this.ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this.ribbonControl.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(50, 58, 50, 58);
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.iExit,
            this.lbl_StatusInfo,
            this.but_PunktAnlegen,
            this.but_Optionen,
            this.but_FunktionenAnzeigen,
            this.but_StationAktualisieren,
            this.but_Vollbild,
            this.but_PunktBearbeiten,
            this.barButtonItem3dCalculation,
            this.barButtonItemCalc3DMacro,
            this.barButtonItemCalcVolumes,
            this.but_ImportRQv5,
            this.but_PunktLöschen,
            this.but_PunktRename,
            this.but_PunktKopieren,
            this.but_ErrorList,
            this.barButtonItemSaveProject,
            this.barButtonItemUndo,
            this.barButtonItemImportAKG,
            this.barButtonItemPDFPointList,
            this.barButtonItemDeckenbuchliste,
            this.barButtonItemExportQuavetix,
            this.barButtonItemExportQP,
            this.but_PunktSuchen,
            this.barButtonItemDeleteVolumes,
            this.barButtonItemCalc3DObjects,
            this.barButtonItemDatenBereinigen,
            this.barButtonItemHilfe,
            this.barButtonItemAuslagern,
            this.barButtonProjektDurchrechnen});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.ribbonControl.MaxItemId = 145;
            this.ribbonControl.MiniToolbars.Add(this.ribbonMiniToolbar1);
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.OptionsMenuMinWidth = 472;
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.homeRibbonPage});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.zoomTrackBarStationen,
            this.repositoryItemTextEditAktiveStation,
            this.repositoryItemComboBoxHorizonte,
            this.repositoryItemComboBox1});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(1817, 289);
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.Click += new System.EventHandler(this.ribbonControl_Click);
            // 
            // appMenu
            // 
            this.appMenu.ItemLinks.Add(this.iExit);
            this.appMenu.ItemLinks.Add(this.barButtonItemSaveProject);
            this.appMenu.Name = "appMenu";
            this.appMenu.Ribbon = this.ribbonControl;
            this.appMenu.ShowRightPane = true;
            // 
            // iExit
            // 
            this.iExit.Caption = "";
            this.iExit.Description = "";
            this.iExit.Hint = "";
            this.iExit.Id = 20;
            this.iExit.Name = "iExit";
            this.iExit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExit_ItemClick);
            // 
            // barButtonItemSaveProject
            // 
            this.barButtonItemSaveProject.Caption = "";
            this.barButtonItemSaveProject.Id = 95;
            this.barButtonItemSaveProject.Name = "barButtonItemSaveProject";
            this.barButtonItemSaveProject.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemSaveProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveProject_ItemClick);
            // 
            // lbl_StatusInfo
            // 
            this.lbl_StatusInfo.Caption = "-";
            this.lbl_StatusInfo.Id = 62;
            this.lbl_StatusInfo.Name = "lbl_StatusInfo";
            // 
            // but_PunktAnlegen
            // 
            this.but_PunktAnlegen.Caption = "";
            this.but_PunktAnlegen.Id = 67;
            this.but_PunktAnlegen.Name = "but_PunktAnlegen";
            this.but_PunktAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_PunktAnlegen_ItemClick);
            // 
            // but_Optionen
            // 
            this.but_Optionen.Caption = R.OptionsTitle;
            this.but_Optionen.Id = 70;
            this.but_Optionen.Name = "but_Optionen";
            this.but_Optionen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Optionen_ItemClick);
            // 
            // but_FunktionenAnzeigen
            // 
            this.but_FunktionenAnzeigen.Caption = "";
            this.but_FunktionenAnzeigen.Id = 75;
            this.but_FunktionenAnzeigen.Name = "but_FunktionenAnzeigen";
            this.but_FunktionenAnzeigen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_FunktionenAnzeigen_ItemClick);
            // 
            // but_StationAktualisieren
            // 
            this.but_StationAktualisieren.Caption = "";
            this.but_StationAktualisieren.Id = 76;
            this.but_StationAktualisieren.Name = "but_StationAktualisieren";
            this.but_StationAktualisieren.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_StationAktualisieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_StationAktualisieren_ItemClick);
            // 
            // but_Vollbild
            // 
            this.but_Vollbild.Caption = "";
            this.but_Vollbild.Id = 77;
            this.but_Vollbild.Name = "but_Vollbild";
            this.but_Vollbild.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Vollbild_ItemClick);
            // 
            // but_PunktBearbeiten
            // 
            this.but_PunktBearbeiten.Caption = "";
            this.but_PunktBearbeiten.Id = 78;
            this.but_PunktBearbeiten.Name = "but_PunktBearbeiten";
            this.but_PunktBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_PunktBearbeiten_ItemClick);
            // 
            // barButtonItem3dCalculation
            // 
            this.barButtonItem3dCalculation.Caption = "";
            this.barButtonItem3dCalculation.Hint = "";
            this.barButtonItem3dCalculation.Id = 79;
            this.barButtonItem3dCalculation.Name = "barButtonItem3dCalculation";
            this.barButtonItem3dCalculation.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem3dCalculation.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem3dCalculation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItemCalc3DMacro
            // 
            this.barButtonItemCalc3DMacro.Caption = "";
            this.barButtonItemCalc3DMacro.Id = 80;
            this.barButtonItemCalc3DMacro.Name = "barButtonItemCalc3DMacro";
            this.barButtonItemCalc3DMacro.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemCalc3DMacro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDrawMacros_ItemClick);
            // 
            // barButtonItemCalcVolumes
            // 
            this.barButtonItemCalcVolumes.Caption = "";
            this.barButtonItemCalcVolumes.Id = 82;
            this.barButtonItemCalcVolumes.Name = "barButtonItemCalcVolumes";
            this.barButtonItemCalcVolumes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCalcVolumes_ItemClick);
            // 
            // but_ImportRQv5
            // 
            this.but_ImportRQv5.Caption = "";
            this.but_ImportRQv5.Id = 85;
            this.but_ImportRQv5.Name = "but_ImportRQv5";
            this.but_ImportRQv5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick_1);
            // 
            // but_PunktLöschen
            // 
            this.but_PunktLöschen.Caption = "";
            this.but_PunktLöschen.Id = 91;
            this.but_PunktLöschen.Name = "but_PunktLöschen";
            this.but_PunktLöschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_PunktLöschen_ItemClick);
            // 
            // but_PunktRename
            // 
            this.but_PunktRename.Caption = "";
            this.but_PunktRename.Id = 92;
            this.but_PunktRename.Name = "but_PunktRename";
            this.but_PunktRename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_PunktRename_ItemClick);
            // 
            // but_PunktKopieren
            // 
            this.but_PunktKopieren.Caption = "";
            this.but_PunktKopieren.Id = 93;
            this.but_PunktKopieren.Name = "but_PunktKopieren";
            this.but_PunktKopieren.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // but_ErrorList
            // 
            this.but_ErrorList.Caption = "";
            this.but_ErrorList.Id = 94;
            this.but_ErrorList.Name = "but_ErrorList";
            this.but_ErrorList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_ErrorList_ItemClick);
            // 
            // barButtonItemUndo
            // 
            this.barButtonItemUndo.Caption = "";
            this.barButtonItemUndo.Enabled = false;
            this.barButtonItemUndo.Id = 96;
            this.barButtonItemUndo.Name = "barButtonItemUndo";
            this.barButtonItemUndo.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUndo_ItemClick_1);
            // 
            // barButtonItemImportAKG
            // 
            this.barButtonItemImportAKG.Caption = "";
            this.barButtonItemImportAKG.Enabled = false;
            this.barButtonItemImportAKG.Id = 97;
            this.barButtonItemImportAKG.Name = "barButtonItemImportAKG";
            // 
            // barButtonItemPDFPointList
            // 
            this.barButtonItemPDFPointList.Caption = "";
            this.barButtonItemPDFPointList.Id = 98;
            this.barButtonItemPDFPointList.Name = "barButtonItemPDFPointList";
            this.barButtonItemPDFPointList.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItemPDFPointList.SuperTip = superToolTip1;
            this.barButtonItemPDFPointList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPDFPointList_ItemClick);
            // 
            // barButtonItemDeckenbuchliste
            // 
            this.barButtonItemDeckenbuchliste.Caption = "";
            this.barButtonItemDeckenbuchliste.Id = 99;
            this.barButtonItemDeckenbuchliste.Name = "barButtonItemDeckenbuchliste";
            this.barButtonItemDeckenbuchliste.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItemDeckenbuchliste.SuperTip = superToolTip2;
            this.barButtonItemDeckenbuchliste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeckenbuchliste_ItemClick);
            // 
            // barButtonItemExportQuavetix
            // 
            this.barButtonItemExportQuavetix.Caption = "";
            this.barButtonItemExportQuavetix.Enabled = false;
            this.barButtonItemExportQuavetix.Id = 100;
            this.barButtonItemExportQuavetix.Name = "barButtonItemExportQuavetix";
            this.barButtonItemExportQuavetix.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItemExportQP
            // 
            this.barButtonItemExportQP.Caption = "";
            this.barButtonItemExportQP.Id = 101;
            this.barButtonItemExportQP.Name = "barButtonItemExportQP";
            this.barButtonItemExportQP.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemExportQP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportEasyQP_ItemClick);
            // 
            // but_PunktSuchen
            // 
            this.but_PunktSuchen.Caption = "";
            this.but_PunktSuchen.Id = 102;
            this.but_PunktSuchen.Name = "but_PunktSuchen";
            this.but_PunktSuchen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_PunktSuchen_ItemClick);
            // 
            // barButtonItemDeleteVolumes
            // 
            this.barButtonItemDeleteVolumes.Caption = "";
            this.barButtonItemDeleteVolumes.Id = 103;
            this.barButtonItemDeleteVolumes.Name = "barButtonItemDeleteVolumes";
            this.barButtonItemDeleteVolumes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteVolumes_ItemClick);
            // 
            // barButtonItemCalc3DObjects
            // 
            this.barButtonItemCalc3DObjects.Caption = "";
            this.barButtonItemCalc3DObjects.Hint = "";
            this.barButtonItemCalc3DObjects.Id = 104;
            this.barButtonItemCalc3DObjects.Name = "barButtonItemCalc3DObjects";
            this.barButtonItemCalc3DObjects.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemCalc3DObjects.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCalc3DObjects_ItemClick);
            // 
            // barButtonItemDatenBereinigen
            // 
            this.barButtonItemDatenBereinigen.Caption = "";
            this.barButtonItemDatenBereinigen.Id = 113;
            this.barButtonItemDatenBereinigen.Name = "barButtonItemDatenBereinigen";
            this.barButtonItemDatenBereinigen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDatenBereinigen_ItemClick);
            // 
            // barButtonItemHilfe
            // 
            this.barButtonItemHilfe.Caption = "";
            this.barButtonItemHilfe.Id = 136;
            this.barButtonItemHilfe.Name = "barButtonItemHilfe";
            this.barButtonItemHilfe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHilfe_ItemClick);
            // 
            // barButtonItemAuslagern
            // 
            this.barButtonItemAuslagern.Caption = "";
            this.barButtonItemAuslagern.Id = 142;
            this.barButtonItemAuslagern.Name = "barButtonItemAuslagern";
            toolTipItem3.Text = "";
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItemAuslagern.SuperTip = superToolTip3;
            this.barButtonItemAuslagern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAuslagern_ItemClick);
            // 
            // barButtonProjektDurchrechnen
            // 
            this.barButtonProjektDurchrechnen.Caption = "";
            this.barButtonProjektDurchrechnen.Id = 143;
            this.barButtonProjektDurchrechnen.Name = "barButtonProjektDurchrechnen";
            this.barButtonProjektDurchrechnen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonProjektDurchrechnen_ItemClick);
            // 
            // homeRibbonPage
            // 
            this.homeRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.importRibbonPageGroup,
            this.ribbonPageGroupExport,
            this.ribbonPageGroupAusgabe,
            this.ribbonPageGroupFunktionen,
            this.ribbonPageGroupKonstruktion,
            this.ribbonPageGroupUndoRedo,
            this.ribbonPageGroupBerechnung,
            this.ribbonPageGroupSonsitges,
            this.ribbonPageGroupExit});
            this.homeRibbonPage.Name = "homeRibbonPage";
            this.homeRibbonPage.Text = "";
            // 
            // importRibbonPageGroup
            // 
            this.importRibbonPageGroup.ItemLinks.Add(this.but_ImportRQv5);
            this.importRibbonPageGroup.ItemLinks.Add(this.barButtonItemImportAKG);
            this.importRibbonPageGroup.Name = "importRibbonPageGroup";
            this.importRibbonPageGroup.Text = "";
            this.importRibbonPageGroup.Visible = false;
            // 
            // ribbonPageGroupExport
            // 
            this.ribbonPageGroupExport.AllowTextClipping = false;
            this.ribbonPageGroupExport.ItemLinks.Add(this.barButtonItemExportQuavetix);
            this.ribbonPageGroupExport.ItemLinks.Add(this.barButtonItemExportQP);
            this.ribbonPageGroupExport.Name = "ribbonPageGroupExport";
            this.ribbonPageGroupExport.Text = "";
            // 
            // ribbonPageGroupAusgabe
            // 
            this.ribbonPageGroupAusgabe.AllowTextClipping = false;
            this.ribbonPageGroupAusgabe.ItemLinks.Add(this.barButtonItemPDFPointList);
            this.ribbonPageGroupAusgabe.ItemLinks.Add(this.barButtonItemDeckenbuchliste);
            this.ribbonPageGroupAusgabe.ItemLinks.Add(this.but_FunktionenAnzeigen, true);
            this.ribbonPageGroupAusgabe.ItemLinks.Add(this.but_ErrorList);
            this.ribbonPageGroupAusgabe.Name = "ribbonPageGroupAusgabe";
            this.ribbonPageGroupAusgabe.Text = "";
            // 
            // ribbonPageGroupFunktionen
            // 
            this.ribbonPageGroupFunktionen.AllowTextClipping = false;
            this.ribbonPageGroupFunktionen.ItemLinks.Add(this.but_StationAktualisieren);
            this.ribbonPageGroupFunktionen.Name = "ribbonPageGroupFunktionen";
            this.ribbonPageGroupFunktionen.Text = "";
            // 
            // ribbonPageGroupKonstruktion
            // 
            this.ribbonPageGroupKonstruktion.ItemLinks.Add(this.but_PunktAnlegen);
            this.ribbonPageGroupKonstruktion.ItemLinks.Add(this.but_PunktBearbeiten);
            this.ribbonPageGroupKonstruktion.ItemLinks.Add(this.but_PunktLöschen);
            this.ribbonPageGroupKonstruktion.ItemLinks.Add(this.but_PunktRename, true);
            this.ribbonPageGroupKonstruktion.ItemLinks.Add(this.but_PunktKopieren);
            this.ribbonPageGroupKonstruktion.ItemLinks.Add(this.but_PunktSuchen);
            this.ribbonPageGroupKonstruktion.Name = "ribbonPageGroupKonstruktion";
            this.ribbonPageGroupKonstruktion.Text = "";
            // 
            // ribbonPageGroupUndoRedo
            // 
            this.ribbonPageGroupUndoRedo.AllowTextClipping = false;
            this.ribbonPageGroupUndoRedo.ItemLinks.Add(this.barButtonItemUndo);
            this.ribbonPageGroupUndoRedo.Name = "ribbonPageGroupUndoRedo";
            this.ribbonPageGroupUndoRedo.Text = "";
            // 
            // ribbonPageGroupBerechnung
            // 
            this.ribbonPageGroupBerechnung.ItemLinks.Add(this.barButtonItemCalcVolumes);
            this.ribbonPageGroupBerechnung.ItemLinks.Add(this.barButtonItemDeleteVolumes);
            this.ribbonPageGroupBerechnung.ItemLinks.Add(this.barButtonItemCalc3DObjects);
            this.ribbonPageGroupBerechnung.ItemLinks.Add(this.barButtonItem3dCalculation);
            this.ribbonPageGroupBerechnung.ItemLinks.Add(this.barButtonItemCalc3DMacro);
            this.ribbonPageGroupBerechnung.Name = "ribbonPageGroupBerechnung";
            this.ribbonPageGroupBerechnung.Text = "";
            // 
            // ribbonPageGroupSonsitges
            // 
            this.ribbonPageGroupSonsitges.AllowTextClipping = false;
            this.ribbonPageGroupSonsitges.ItemLinks.Add(this.but_Optionen);
            this.ribbonPageGroupSonsitges.ItemLinks.Add(this.barButtonItemDatenBereinigen);
            this.ribbonPageGroupSonsitges.ItemLinks.Add(this.barButtonItemAuslagern);
            this.ribbonPageGroupSonsitges.ItemLinks.Add(this.barButtonProjektDurchrechnen);
            this.ribbonPageGroupSonsitges.Name = "ribbonPageGroupSonsitges";
            this.ribbonPageGroupSonsitges.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.ribbonPageGroupSonsitges.Text = "";
            // 
            // ribbonPageGroupExit
            // 
            this.ribbonPageGroupExit.AllowTextClipping = false;
            this.ribbonPageGroupExit.ItemLinks.Add(this.barButtonItemSaveProject);
            this.ribbonPageGroupExit.ItemLinks.Add(this.iExit);
            this.ribbonPageGroupExit.Name = "ribbonPageGroupExit";
            this.ribbonPageGroupExit.Text = "";
            // 
            // zoomTrackBarStationen
            // 
            this.zoomTrackBarStationen.AllowFocused = false;
            this.zoomTrackBarStationen.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.zoomTrackBarStationen.LargeChange = 1;
            this.zoomTrackBarStationen.Maximum = 0;
            this.zoomTrackBarStationen.Middle = 0;
            this.zoomTrackBarStationen.Name = "zoomTrackBarStationen";
            this.zoomTrackBarStationen.ShowValueToolTip = true;
            // 
            // repositoryItemTextEditAktiveStation
            // 
            this.repositoryItemTextEditAktiveStation.AutoHeight = false;
            this.repositoryItemTextEditAktiveStation.Name = "repositoryItemTextEditAktiveStation";
            // 
            // repositoryItemComboBoxHorizonte
            // 
            this.repositoryItemComboBoxHorizonte.AutoHeight = false;
            this.repositoryItemComboBoxHorizonte.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxHorizonte.Name = "repositoryItemComboBoxHorizonte";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.lbl_StatusInfo);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 1247);
            this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1817, 55);
            // 
            // dockManager1
            // 
            this.dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerRight});
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelNavigation,
            this.dockPanelObjects,
            this.dockPanelTop});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            this.dockManager1.Sizing += new DevExpress.XtraBars.Docking.SizingEventHandler(this.dockManager1_Sizing);
            // 
            // hideContainerRight
            // 
            this.hideContainerRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.hideContainerRight.Controls.Add(this.dockPanelDialogs);
            this.hideContainerRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.hideContainerRight.Location = new System.Drawing.Point(1763, 289);
            this.hideContainerRight.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.hideContainerRight.Name = "hideContainerRight";
            this.hideContainerRight.Size = new System.Drawing.Size(54, 958);
            this.hideContainerRight.Click += new System.EventHandler(this.hideContainerRight_Click);
            // 
            // dockPanelDialogs
            // 
            this.dockPanelDialogs.AutoScroll = true;
            this.dockPanelDialogs.Controls.Add(this.dockPanelDialogs_Container);
            this.dockPanelDialogs.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelDialogs.ID = new System.Guid("5f3a2c1e-8b4d-4e6f-9a7b-1c2d3e4f5a61");
            this.dockPanelDialogs.Location = new System.Drawing.Point(1325, 289);
            this.dockPanelDialogs.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.dockPanelDialogs.Name = "dockPanelDialogs";
            this.dockPanelDialogs.Options.ShowCloseButton = false;
            this.dockPanelDialogs.Options.ShowMaximizeButton = false;
            this.dockPanelDialogs.OriginalSize = new System.Drawing.Size(350, 200);
            this.dockPanelDialogs.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelDialogs.SavedIndex = 1;
            this.dockPanelDialogs.Size = new System.Drawing.Size(438, 958);
            this.dockPanelDialogs.Text = "";
            this.dockPanelDialogs.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dockPanelDialogs.Click += new System.EventHandler(this.dockPanelDialogs_Click);
            this.dockPanelDialogs.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.dockPanelDialogs_ControlAdded);
            this.dockPanelDialogs.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.dockPanelDialogs_ControlRemoved);
            // 
            // dockPanelDialogs_Container
            // 
            this.dockPanelDialogs_Container.AutoScroll = true;
            this.dockPanelDialogs_Container.Location = new System.Drawing.Point(6, 49);
            this.dockPanelDialogs_Container.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.dockPanelDialogs_Container.Name = "dockPanelDialogs_Container";
            this.dockPanelDialogs_Container.Size = new System.Drawing.Size(428, 905);
            this.dockPanelDialogs_Container.TabIndex = 0;
            this.dockPanelDialogs_Container.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.dockPanelDialogs_Container_ControlAdded);
            this.dockPanelDialogs_Container.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.dockPanelDialogs_Container_ControlRemoved);
            // 
            // dockPanelNavigation
            // 
            this.dockPanelNavigation.AutoScroll = true;
            this.dockPanelNavigation.Controls.Add(this.dockPanel2_Container);
            this.dockPanelNavigation.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanelNavigation.ID = new System.Guid("7b6c5d4e-3f2a-4b1c-8d9e-0a1b2c3d4e72");
            this.dockPanelNavigation.Location = new System.Drawing.Point(0, 289);
            this.dockPanelNavigation.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.dockPanelNavigation.Name = "dockPanelNavigation";
            this.dockPanelNavigation.Options.ShowCloseButton = false;
            this.dockPanelNavigation.Options.ShowMaximizeButton = false;
            this.dockPanelNavigation.OriginalSize = new System.Drawing.Size(242, 200);
            this.dockPanelNavigation.Size = new System.Drawing.Size(302, 958);
            this.dockPanelNavigation.Text = "";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.navBarControlMain);
            this.dockPanel2_Container.Location = new System.Drawing.Point(4, 49);
            this.dockPanel2_Container.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(292, 905);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // navBarControlMain
            // 
            this.navBarControlMain.ActiveGroup = this.navBarGroupStationen;
            this.navBarControlMain.Appearance.NavigationPaneHeader.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.navBarControlMain.Appearance.NavigationPaneHeader.Options.UseFont = true;
            this.navBarControlMain.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControlMain.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarControlMain.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControlMain.Controls.Add(this.navBarGroupControlContainer4);
            this.navBarControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControlMain.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroupStationen,
            this.navBarGroupVariablen,
            this.navBarGroupDeckenmakro,
            this.navBarGroupBedingungen});
            this.navBarControlMain.Location = new System.Drawing.Point(0, 0);
            this.navBarControlMain.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.navBarControlMain.Name = "navBarControlMain";
            this.navBarControlMain.NavigationPaneGroupClientHeight = 80;
            this.navBarControlMain.OptionsNavPane.ExpandedWidth = 292;
            this.navBarControlMain.OptionsNavPane.ShowExpandButton = false;
            this.navBarControlMain.OptionsNavPane.ShowOverflowButton = false;
            this.navBarControlMain.OptionsNavPane.ShowOverflowPanel = false;
            this.navBarControlMain.Size = new System.Drawing.Size(292, 905);
            this.navBarControlMain.TabIndex = 0;
            this.navBarControlMain.Text = "";
            this.navBarControlMain.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
            this.navBarControlMain.ActiveGroupChanged += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarControlMain_ActiveGroupChanged);
            // 
            // navBarGroupStationen
            // 
            this.navBarGroupStationen.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.navBarGroupStationen.Appearance.Options.UseFont = true;
            this.navBarGroupStationen.Caption = "";
            this.navBarGroupStationen.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroupStationen.Expanded = true;
            this.navBarGroupStationen.GroupClientHeight = 815;
            this.navBarGroupStationen.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupStationen.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarGroupStationen.ImageOptions.LargeImage")));
            this.navBarGroupStationen.Name = "navBarGroupStationen";
            this.navBarGroupStationen.NavigationPaneVisible = false;
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(254, 840);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(390, 623);
            this.navBarGroupControlContainer3.TabIndex = 2;
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(390, 698);
            this.navBarGroupControlContainer2.TabIndex = 4;
            // 
            // navBarGroupControlContainer4
            // 
            this.navBarGroupControlContainer4.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
            this.navBarGroupControlContainer4.Size = new System.Drawing.Size(390, 617);
            this.navBarGroupControlContainer4.TabIndex = 3;
            // 
            // navBarGroupVariablen
            // 
            this.navBarGroupVariablen.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.navBarGroupVariablen.Appearance.Options.UseFont = true;
            this.navBarGroupVariablen.Caption = "";
            this.navBarGroupVariablen.ControlContainer = this.navBarGroupControlContainer3;
            this.navBarGroupVariablen.GroupClientHeight = 623;
            this.navBarGroupVariablen.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupVariablen.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarGroupVariablen.ImageOptions.LargeImage")));
            this.navBarGroupVariablen.Name = "navBarGroupVariablen";
            // 
            // navBarGroupDeckenmakro
            // 
            this.navBarGroupDeckenmakro.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.navBarGroupDeckenmakro.Appearance.Options.UseFont = true;
            this.navBarGroupDeckenmakro.Caption = "";
            this.navBarGroupDeckenmakro.ControlContainer = this.navBarGroupControlContainer4;
            this.navBarGroupDeckenmakro.GroupClientHeight = 617;
            this.navBarGroupDeckenmakro.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupDeckenmakro.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarGroupDeckenmakro.ImageOptions.LargeImage")));
            this.navBarGroupDeckenmakro.Name = "navBarGroupDeckenmakro";
            // 
            // navBarGroupBedingungen
            // 
            this.navBarGroupBedingungen.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.navBarGroupBedingungen.Appearance.Options.UseFont = true;
            this.navBarGroupBedingungen.Caption = "";
            this.navBarGroupBedingungen.ControlContainer = this.navBarGroupControlContainer2;
            this.navBarGroupBedingungen.GroupClientHeight = 698;
            this.navBarGroupBedingungen.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupBedingungen.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarGroupBedingungen.ImageOptions.LargeImage")));
            this.navBarGroupBedingungen.Name = "navBarGroupBedingungen";
            // 
            // dockPanelObjects
            // 
            this.dockPanelObjects.Controls.Add(this.dockPanelObjects_Container);
            this.dockPanelObjects.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockPanelObjects.FloatVertical = true;
            this.dockPanelObjects.ID = new System.Guid("9d8e7f6a-5b4c-4d3e-a2f1-0b1c2d3e4f83");
            this.dockPanelObjects.ImageOptions.AllowCustomHeaderButtonsGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.dockPanelObjects.Location = new System.Drawing.Point(302, 761);
            this.dockPanelObjects.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.dockPanelObjects.Name = "dockPanelObjects";
            this.dockPanelObjects.Options.ShowCloseButton = false;
            this.dockPanelObjects.Options.ShowMaximizeButton = false;
            this.dockPanelObjects.OriginalSize = new System.Drawing.Size(200, 389);
            this.dockPanelObjects.Size = new System.Drawing.Size(1461, 486);
            this.dockPanelObjects.Text = "";
            // 
            // dockPanelObjects_Container
            // 
            this.dockPanelObjects_Container.Controls.Add(this.layoutControl1);
            this.dockPanelObjects_Container.Location = new System.Drawing.Point(4, 51);
            this.dockPanelObjects_Container.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.dockPanelObjects_Container.Name = "dockPanelObjects_Container";
            this.dockPanelObjects_Container.Size = new System.Drawing.Size(1453, 431);
            this.dockPanelObjects_Container.TabIndex = 0;
            this.dockPanelObjects_Container.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.dockPanelObjects_Container_ControlAdded);
            this.dockPanelObjects_Container.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.dockPanelObjects_Container_ControlRemoved);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.xctrlRQObjekte1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(910, 233, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1453, 431);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // xctrlRQObjekte1
            // 
            this.xctrlRQObjekte1.CurrentMacro = null;
            this.xctrlRQObjekte1.CurrentMacroPoint = null;
            this.xctrlRQObjekte1.CurrentObject = null;
            this.xctrlRQObjekte1.CurrentPoint = null;
            this.xctrlRQObjekte1.Location = new System.Drawing.Point(5, 6);
            this.xctrlRQObjekte1.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.xctrlRQObjekte1.Name = "xctrlRQObjekte1";
            this.xctrlRQObjekte1.Size = new System.Drawing.Size(1443, 419);
            this.xctrlRQObjekte1.TabIndex = 4;
            this.xctrlRQObjekte1.TauschenClicked = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AllowCustomizeChildren = false;
            this.layoutControlGroup1.CustomizationFormText = "";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.ShowInCustomizationForm = false;
            this.layoutControlGroup1.Size = new System.Drawing.Size(1453, 431);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xctrlRQObjekte1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1453, 431);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // dockPanelTop
            // 
            this.dockPanelTop.Controls.Add(this.dockPanel1_Container);
            this.dockPanelTop.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanelTop.ID = new System.Guid("b1c2d3e4-f5a6-4b7c-9d8e-2f3a4b5c6d94");
            this.dockPanelTop.Location = new System.Drawing.Point(302, 289);
            this.dockPanelTop.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.dockPanelTop.Name = "dockPanelTop";
            this.dockPanelTop.Options.ShowCloseButton = false;
            this.dockPanelTop.Options.ShowMaximizeButton = false;
            this.dockPanelTop.OriginalSize = new System.Drawing.Size(200, 119);
            this.dockPanelTop.Size = new System.Drawing.Size(1461, 149);
            this.dockPanelTop.Text = "";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.xctrlNavigation1);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 49);
            this.dockPanel1_Container.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(1453, 94);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // xctrlNavigation1
            // 
            this.xctrlNavigation1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlNavigation1.Location = new System.Drawing.Point(0, 0);
            this.xctrlNavigation1.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.xctrlNavigation1.Name = "xctrlNavigation1";
            this.xctrlNavigation1.Size = new System.Drawing.Size(1453, 94);
            this.xctrlNavigation1.TabIndex = 0;
            // 
            // dxErrorProviderMain
            // 
            this.dxErrorProviderMain.ContainerControl = this;
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Location = new System.Drawing.Point(82, 39);
            this.comboBoxEdit1.MenuManager = this.ribbonControl;
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEdit1.TabIndex = 0;
            // 
            // xctrlGraphic2D1
            // 
            this.xctrlGraphic2D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlGraphic2D1.Location = new System.Drawing.Point(302, 438);
            this.xctrlGraphic2D1.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.xctrlGraphic2D1.Name = "xctrlGraphic2D1";
            this.xctrlGraphic2D1.Size = new System.Drawing.Size(1461, 323);
            this.xctrlGraphic2D1.TabIndex = 5;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1817, 1302);
            this.Controls.Add(this.xctrlGraphic2D1);
            this.Controls.Add(this.dockPanelNavigation);
            this.Controls.Add(this.dockPanelTop);
            this.Controls.Add(this.dockPanelObjects);
            this.Controls.Add(this.hideContainerRight);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbonControl);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MainForm.IconOptions.Icon")));
            this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("MainForm.IconOptions.SvgImage")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "MainForm";
            this.Ribbon = this.ribbonControl;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing_1);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.VisibleChanged += new System.EventHandler(this.MainForm_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarStationen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditAktiveStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxHorizonte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.hideContainerRight.ResumeLayout(false);
            this.dockPanelDialogs.ResumeLayout(false);
            this.dockPanelNavigation.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControlMain)).EndInit();
            this.navBarControlMain.ResumeLayout(false);
            this.dockPanelObjects.ResumeLayout(false);
            this.dockPanelObjects_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.dockPanelTop.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
