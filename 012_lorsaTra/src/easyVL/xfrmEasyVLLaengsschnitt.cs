/*
 * Shows and edits one profile pipe in a DevExpress ribbon form that hosts an inner section
 * control. The pipe is stored by the constructor, and the inner control is built from it on Load
 * and drawn on Shown. Save and Zoom go to the inner control, and the other ribbon buttons go to
 * the edit tool. Through isl_interface_LaengsschnittForm, other code can place user controls in
 * the left and right dock panels, and station queries are forwarded to whichever control sits on
 * the right. Closing asks to save unsaved line changes and then re-enables the tool's functions.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using ixderen.LineDataFunctions;
using solsaBex;
using fennoNor.fenreNo;
using fenreNo;
using brisaVia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace lorsaTra.easyVL
{
    public class xfrmEasyVLLaengsschnitt : XtraForm, isl_interface_LaengsschnittForm
    {
        //############################################
        //### Variables
        //############################################
        private xctrlEasyVLLaengsschnitt _controlEasyVLLaengsschnitt;
        /// <summary>
        /// Set by the constructor and read only in the Load handler, which tolerates null here.
        /// </summary>
        private ProfileSupplyPipe _currentProfilePipe;

        /// <summary>
        /// Most recent user control passed to AddControlToDockPanel for each side; the station
        /// methods below read only the right one.
        /// </summary>
        public XtraUserControl _LeftUserControl;
        public XtraUserControl _RightUserControl;

        private System.ComponentModel.IContainer components;
        private RibbonControl ribbonControl1;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonPageGroup ribbonPageGroup2;
        private RibbonPageGroup ribbonPageGroup3;
        private RibbonPageGroup ribbonPageGroup4;
        private BarButtonItem iSave;
        private BarButtonItem iZoom;
        private BarButtonItem iClose;
        private PanelControl panelControl1;
        private DockManager dockManager1;
        private DockPanel dockPanelRight;
        private DockPanel _dockPanelLeft;
        private ControlContainer dockPanelRight_Container;
        private BarButtonItem barButtonItemEtageDuekerEinbauen;
        private BarButtonItem iSelectStation;
        private BarButtonItem barButtonItemEtageDuekerBearbeiten;
        private BarButtonItem barButtonItemEtageDuekerLoeschen;
        private BarButtonItem iCalculateHeights;
        private BarButtonItem iDXFExport;
        private BarButtonItem barButtonItemSmooth;

        /// <summary>
        /// Resolved by the field initializer, so it is available before the constructor body and
        /// InitializeComponent run.
        /// </summary>
        private ProfilePipeEditTool _profileLineTool = ImplementationContainer<ProfilePipeEditTool>.Instance.Implementation;

        //############################################
        //### Constructor
        //############################################
        public xfrmEasyVLLaengsschnitt(ProfileSupplyPipe pipe)
        {
            // Must come before setIcons, because the ribbon button fields stay null until
            // InitializeComponent creates them.
            InitializeComponent();
            this.setIcons();
            // The inner control is not built yet; that waits for Load, so the pipe is only stored
            // here.
            this._currentProfilePipe = pipe;
        }

        private void setIcons()
        {
            // The window icon is made by loading the image at 24x24, converting it to an HICON
            // handle and wrapping that handle in an Icon.
            var icon = new Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage(Properties.Resources.vlLongProfile, true, 24, 24));
            var hIcon = icon.GetHicon();
            this.Icon = Icon.FromHandle(hIcon);

            this.iSelectStation.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Properties.Resources.select20, true, 24, 24);
            this.iZoom.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Properties.Resources.zoomInSection, true, 24, 24);
            this.iSave.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Properties.Resources.save, true, 24, 24);
            this.iClose.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Properties.Resources.cancel, true, 24, 24);
            this.iCalculateHeights.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Properties.Resources.calcHeights, true, 24, 24);
            this.barButtonItemSmooth.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Properties.Resources.vlLineGeneralize, true, 24, 24);
            this.iDXFExport.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Properties.Resources.vlDxfExport, true, 24, 24);
        }

        //############################################
        //### Form-Events
        //############################################
        private void xfrmEasyVLLaengsschnitt_Load(object sender, EventArgs e)
        {
            // Yields null when the pipe is null or its original object is not a SupplyPipe, and
            // the title is then left unchanged.
            var profileLine = this._currentProfilePipe?.OriginalLink.GetOriginal() as SupplyPipe;
            if (profileLine != null)
            {
                this.Text += Properties.Resources.CrossSection + profileLine.SupplyName;
            }

            // Storm-water channels get their data initialised before the inner control is
            // constructed, so the control sees the prepared data.
            if (this._currentProfilePipe is ProfileStormWaterChannel)
            {
                ((ProfileStormWaterChannel)this._currentProfilePipe).InitData(false);
            }

            // Created here rather than in the constructor, so _controlEasyVLLaengsschnitt is null
            // until Load has run. Fill docking places it in panelControl1 below the ribbon.
            this._controlEasyVLLaengsschnitt = new xctrlEasyVLLaengsschnitt(_currentProfilePipe);
            this.panelControl1.Controls.Add(this._controlEasyVLLaengsschnitt);
            this._controlEasyVLLaengsschnitt.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        private void xfrmEasyVLLaengsschnitt_Shown(object sender, EventArgs e)
        {
            // Drawing waits until the form is visible, after Load has inserted the control and
            // layout has run.
            this._controlEasyVLLaengsschnitt.DrawCurrentData();
        }

        private void iSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._controlEasyVLLaengsschnitt.Save();
        }

        /// <summary>
        /// This and the following ribbon handlers each start one function on the edit tool, with no
        /// extra state kept on the form.
        /// </summary>
        private void iSelectStation_ItemClick(object sender, ItemClickEventArgs e)
        {
            _profileLineTool.MarkStationsLocal();
        }

        private void barButtonItemEtageDuekerEinbauen_ItemClick(object sender, ItemClickEventArgs e)
        {
            _profileLineTool.CreatePipeCulvert();
        }



        private void barButtonItemEtageDuekerBearbeiten_ItemClick(object sender, ItemClickEventArgs e)
        {
            _profileLineTool.EditPipeCulvert();
        }

        private void barButtonItemEtageDuekerLoeschen_ItemClick(object sender, ItemClickEventArgs e)
        {
            _profileLineTool.RemovePipeCulvert();
        }

        private void iCalculateHeights_ItemClick(object sender, ItemClickEventArgs e)
        {
            _profileLineTool.EditStationHeights();
        }

        private void barButtonItemSmooth_ItemClick(object sender, ItemClickEventArgs e)
        {
            _profileLineTool.SimplifyProfileLine();
        }

        private void iDXFExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            _profileLineTool.CallExportDXF();
        }
        private void iZoom_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._controlEasyVLLaengsschnitt.Zoom();
        }

        private void iClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The prompt appears only when the line has changed. Cancel keeps the form open, Yes saves
        /// and then closes, and No closes and discards the changes.
        /// </summary>
        private void xfrmEasyVLLaengsschnitt_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_controlEasyVLLaengsschnitt.HasLineChanged())
            {
                System.Windows.Forms.DialogResult dlgRes = garvotorMessageBox.ShowMessage(
                    Properties.Resources.FormEasyVLLaengsschnitt_Save,
                    Properties.Resources.simplySQL,
                    new System.Windows.Forms.DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel },
                    IconTypes.Frage,
                    null);
                if (dlgRes == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (dlgRes == DialogResult.Yes)
                {
                    _controlEasyVLLaengsschnitt.Save();
                }
            }
            // The tool is refreshed and its functions re-enabled only when the close actually
            // proceeds, so a cancelled close leaves the tool state as it was.
            if (e.Cancel == false)
            {
                _profileLineTool.RefreshEditFunction();
                _profileLineTool.CheckAndSetFunctionsEnabled(true);
            }
        }

        /// <summary>
        /// Closing the right panel, which hosts a tool function's control, ends that function.
        /// </summary>
        private void dockPanelRight_ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {
            _profileLineTool.CloseFunction();
        }

        #region isl_interface_LaengsschnittForm-Member

        /// <summary>
        /// Returns null if called before Load or if the inner control does not implement the
        /// interface.
        /// </summary>
        public isl_interface_LaengsschnittControl GetInternalControl()
        {
            return _controlEasyVLLaengsschnitt as isl_interface_LaengsschnittControl;
        }

        /// <summary>
        /// Shorthand that hides earlier controls and fills the panel with the new one.
        /// </summary>
        public void AddControlToDockPanel(string title, bool isLeft, XtraUserControl UserControl) { AddControlToDockPanel(title, isLeft, true, true, UserControl); }

        /// <summary>
        /// On the right, the panel is sized to the new control's width plus 5; for a 290-wide
        /// control that gives a 290 container in a 295 panel. The left panel is created on first
        /// use and reused, with no size change. clearControls only hides earlier controls, so they
        /// stay in the container and can be shown again. The Contains check stops the same control
        /// from being added twice.
        /// </summary>
        public void AddControlToDockPanel(string title, bool isLeft, bool clearControls, bool fillMode, XtraUserControl UserControl)
        {
            if (isLeft == false)
            {
                _RightUserControl = UserControl;
                int width = UserControl.Width + 5;
                dockPanelRight.ControlContainer.Width = UserControl.Width;
                dockPanelRight.Width = width;
                if (fillMode == true) _RightUserControl.Dock = DockStyle.Fill;
                dockPanelRight.Text = title;
                if (clearControls == true)
                {
                    foreach (Control crlD in dockPanelRight.ControlContainer.Controls)
                    {
                        crlD.Hide();
                    }
                }
                if (dockPanelRight.ControlContainer.Controls.Contains(_RightUserControl) == false)
                    dockPanelRight.ControlContainer.Controls.Add(_RightUserControl);
                // The control is located again by index so that the instance now inside the
                // container is the one made visible.
                int index = dockPanelRight.ControlContainer.Controls.IndexOf(_RightUserControl);
                dockPanelRight.ControlContainer.Controls[index].Show();
                this.dockPanelRight.Show();
            }
            else
            {
                if (_dockPanelLeft == null) _dockPanelLeft = dockManager1.AddPanel(DockingStyle.Left);
                DockPanel dockPanelLeft = _dockPanelLeft;
                _LeftUserControl = UserControl;
                if (fillMode == true) _LeftUserControl.Dock = DockStyle.Fill;
                dockPanelLeft.Text = title;
                if (clearControls == true)
                {
                    foreach (Control crlD in dockPanelLeft.ControlContainer.Controls)
                    {
                        crlD.Hide();
                    }
                }
                if (dockPanelLeft.ControlContainer.Controls.Contains(_LeftUserControl) == false)
                    dockPanelLeft.ControlContainer.Controls.Add(_LeftUserControl);
                int index = dockPanelLeft.ControlContainer.Controls.IndexOf(_LeftUserControl);
                dockPanelLeft.ControlContainer.Controls[index].Show();
                dockPanelLeft.Show();
            }
        }

        public void ClearControlsDockPanel(bool isLeft)
        {
            if (isLeft)
            {
                DockPanel dockPanelLeft = new DockPanel();
                dockPanelLeft.ControlContainer.Controls.Clear();
            }
            else
            {
                // The right panel loses every hosted control and is hidden without animation. The
                // next AddControlToDockPanel call re-adds the control and shows the panel.
                this.dockPanelRight.ControlContainer.Controls.Clear();
                this.dockPanelRight.HideImmediately();
            }
        }

        /// <summary>
        /// Returns 0 when the right panel holds no control that implements
        /// isl_interface_LaengsschnittFunctionControl. GetEndStation follows the same rule.
        /// </summary>
        public double GetStartStation()
        {
            isl_interface_LaengsschnittFunctionControl control1 = this._RightUserControl as isl_interface_LaengsschnittFunctionControl;
            if (control1 != null)
            {
                return control1.GetStartStation();
            }
            return 0;
        }

        public double GetEndStation()
        {
            isl_interface_LaengsschnittFunctionControl control1 = this._RightUserControl as isl_interface_LaengsschnittFunctionControl;
            if (control1 != null)
            {
                return control1.GetEndStation();
            }
            return 0;
        }

        /// <summary>
        /// Does nothing when the right control does not implement the function-control interface;
        /// the same applies to ApplySelectedEndStation.
        /// </summary>
        public void ApplySelectedStartStation(bool result, IStation station)
        {
            isl_interface_LaengsschnittFunctionControl control1 = this._RightUserControl as isl_interface_LaengsschnittFunctionControl;
            if (control1 != null)
            {
                control1.ApplySelectedStartStation(result, station);
            }
        }
        
        public void ApplySelectedEndStation(bool result, IStation station)
        {
            isl_interface_LaengsschnittFunctionControl control1 = this._RightUserControl as isl_interface_LaengsschnittFunctionControl;
            if (control1 != null)
            {
                control1.ApplySelectedEndStation(result, station);
            }
        }

        public void ShowForm()
        {
            this.Show();
        }

        public void CloseForm()
        {
            this.Close();
        }

        /// <summary>
        /// Control.Focused is true only when the form itself holds input focus, not when one of its
        /// child controls does.
        /// </summary>
        public bool IsFocused()
        {
            return this.Focused;
        }
        #endregion isl_interface_LaengsschnittForm-Member

        #region Designer

        /// <summary>
        /// components owns dockManager1, which was created with it, so disposing it also releases
        /// the dock manager.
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
        /// Builds the ribbon with item ids 1 to 10 and MaxItemId set to 11, and groups the buttons
        /// into File, Edit, View and Close. The right dock panel starts hidden until
        /// AddControlToDockPanel shows it. The form is set TopMost, and the Load, Shown and
        /// FormClosing handlers above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.iSave = new DevExpress.XtraBars.BarButtonItem();
            this.iZoom = new DevExpress.XtraBars.BarButtonItem();
            this.iClose = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEtageDuekerEinbauen = new DevExpress.XtraBars.BarButtonItem();
            this.iSelectStation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEtageDuekerBearbeiten = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEtageDuekerLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.iCalculateHeights = new DevExpress.XtraBars.BarButtonItem();
            this.iDXFExport = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanelRight = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelRight_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.barButtonItemSmooth = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanelRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.iSave,
            this.iZoom,
            this.iClose,
            this.barButtonItemEtageDuekerEinbauen,
            this.iSelectStation,
            this.barButtonItemEtageDuekerBearbeiten,
            this.barButtonItemEtageDuekerLoeschen,
            this.iCalculateHeights,
            this.iDXFExport,
            this.barButtonItemSmooth});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 11;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1424, 150);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // iSave
            // 
            this.iSave.Caption = "Save";
            this.iSave.Id = 1;
            this.iSave.Name = "iSave";
            this.iSave.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSave_ItemClick);
            // 
            // iZoom
            // 
            this.iZoom.Caption = "Zoom";
            this.iZoom.Id = 2;
            this.iZoom.Name = "iZoom";
            this.iZoom.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iZoom_ItemClick);
            // 
            // iClose
            // 
            this.iClose.Caption = "Close";
            this.iClose.Id = 3;
            this.iClose.Name = "iClose";
            this.iClose.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iClose_ItemClick);
            // 
            // barButtonItemEtageDuekerEinbauen
            // 
            this.barButtonItemEtageDuekerEinbauen.Caption = "Insert culvert";
            this.barButtonItemEtageDuekerEinbauen.Id = 4;
            this.barButtonItemEtageDuekerEinbauen.Name = "barButtonItemEtageDuekerEinbauen";
            this.barButtonItemEtageDuekerEinbauen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEtageDuekerEinbauen_ItemClick);
            // 
            // iSelectStation
            // 
            this.iSelectStation.Caption = "Select stations";
            this.iSelectStation.Id = 5;
            this.iSelectStation.Name = "iSelectStation";
            this.iSelectStation.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iSelectStation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSelectStation_ItemClick);
            // 
            // barButtonItemEtageDuekerBearbeiten
            // 
            this.barButtonItemEtageDuekerBearbeiten.Caption = "Edit culvert";
            this.barButtonItemEtageDuekerBearbeiten.Id = 6;
            this.barButtonItemEtageDuekerBearbeiten.Name = "barButtonItemEtageDuekerBearbeiten";
            this.barButtonItemEtageDuekerBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEtageDuekerBearbeiten_ItemClick);
            // 
            // barButtonItemEtageDuekerLoeschen
            // 
            this.barButtonItemEtageDuekerLoeschen.Caption = "Remove culvert";
            this.barButtonItemEtageDuekerLoeschen.Id = 7;
            this.barButtonItemEtageDuekerLoeschen.Name = "barButtonItemEtageDuekerLoeschen";
            this.barButtonItemEtageDuekerLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEtageDuekerLoeschen_ItemClick);
            // 
            // iCalculateHeights
            // 
            this.iCalculateHeights.Caption = "Calculate heights";
            this.iCalculateHeights.Id = 8;
            this.iCalculateHeights.Name = "iCalculateHeights";
            this.iCalculateHeights.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iCalculateHeights.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iCalculateHeights_ItemClick);
            // 
            // iDXFExport
            // 
            this.iDXFExport.Caption = "DXF export";
            this.iDXFExport.Id = 9;
            this.iDXFExport.Name = "iDXFExport";
            this.iDXFExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iDXFExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDXFExport_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "ribbonPage1";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.iSave);
            this.ribbonPageGroup1.ItemLinks.Add(this.iDXFExport);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "File";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.iSelectStation);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemEtageDuekerEinbauen);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemEtageDuekerBearbeiten);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemEtageDuekerLoeschen);
            this.ribbonPageGroup2.ItemLinks.Add(this.iCalculateHeights);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemSmooth);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Edit";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.AllowTextClipping = false;
            this.ribbonPageGroup3.ItemLinks.Add(this.iZoom);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "View";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.AllowTextClipping = false;
            this.ribbonPageGroup4.ItemLinks.Add(this.iClose);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Close";
            // 
            // panelControl1
            // 
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 150);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1424, 621);
            this.panelControl1.TabIndex = 1;
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelRight});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl"});
            // 
            // dockPanelRight
            // 
            this.dockPanelRight.Controls.Add(this.dockPanelRight_Container);
            this.dockPanelRight.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelRight.FloatSize = new System.Drawing.Size(300, 200);
            this.dockPanelRight.ID = new System.Guid("3f2a6c1e-0000-4000-8000-000000000001");
            this.dockPanelRight.Location = new System.Drawing.Point(1124, 120);
            this.dockPanelRight.Name = "dockPanelRight";
            this.dockPanelRight.OriginalSize = new System.Drawing.Size(300, 200);
            this.dockPanelRight.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelRight.SavedIndex = 0;
            this.dockPanelRight.Size = new System.Drawing.Size(300, 651);
            this.dockPanelRight.Text = "dockPanelRight";
            this.dockPanelRight.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dockPanelRight.ClosingPanel += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.dockPanelRight_ClosingPanel);
            // 
            // dockPanelRight_Container
            // 
            this.dockPanelRight_Container.Location = new System.Drawing.Point(5, 23);
            this.dockPanelRight_Container.Name = "dockPanelRight_Container";
            this.dockPanelRight_Container.Size = new System.Drawing.Size(291, 624);
            this.dockPanelRight_Container.TabIndex = 0;
            // 
            // barButtonItemSmooth
            // 
            this.barButtonItemSmooth.Caption = "Smooth";
            this.barButtonItemSmooth.Id = 10;
            this.barButtonItemSmooth.Name = "barButtonItemSmooth";
            this.barButtonItemSmooth.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemSmooth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSmooth_ItemClick);
            // 
            // xfrmEasyVLLaengsschnitt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1424, 771);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "xfrmEasyVLLaengsschnitt";
            this.Text = "Longitudinal section";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xfrmEasyVLLaengsschnitt_FormClosing);
            this.Load += new System.EventHandler(this.xfrmEasyVLLaengsschnitt_Load);
            this.Shown += new System.EventHandler(this.xfrmEasyVLLaengsschnitt_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanelRight.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
