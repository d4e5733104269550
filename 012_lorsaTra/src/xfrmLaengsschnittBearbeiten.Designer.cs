namespace lorsaTra
{
    partial class xfrmLaengsschnittBearbeiten
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem iSave;
        private DevExpress.XtraBars.BarButtonItem iZoom;
        private DevExpress.XtraBars.BarButtonItem iClose;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.BarButtonItem iCalculateHeights;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelRight;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelRight_Container;
        private DevExpress.XtraBars.PopupMenu popupMenuSelectStations;
        private DevExpress.XtraBars.BarButtonItem iMarkStation;
        private DevExpress.XtraBars.BarButtonItem iMarkFromToStation;
        private DevExpress.XtraBars.BarButtonItem iDemarkFromToStation;
        private DevExpress.XtraBars.BarButtonItem iReverseMarkFromToStation;
        private DevExpress.XtraBars.BarButtonItem iDXFExport;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSmooth;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.iSave = new DevExpress.XtraBars.BarButtonItem();
            this.iZoom = new DevExpress.XtraBars.BarButtonItem();
            this.iClose = new DevExpress.XtraBars.BarButtonItem();
            this.iCalculateHeights = new DevExpress.XtraBars.BarButtonItem();
            this.iMarkStation = new DevExpress.XtraBars.BarButtonItem();
            this.iMarkFromToStation = new DevExpress.XtraBars.BarButtonItem();
            this.iDemarkFromToStation = new DevExpress.XtraBars.BarButtonItem();
            this.iReverseMarkFromToStation = new DevExpress.XtraBars.BarButtonItem();
            this.iDXFExport = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.popupMenuSelectStations = new DevExpress.XtraBars.PopupMenu(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanelRight = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelRight_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.barButtonItemSmooth = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelectStations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanelRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this.ribbonControl1.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(26, 24, 26, 24);
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.iSave,
            this.iZoom,
            this.iClose,
            this.iCalculateHeights,
            this.iMarkStation,
            this.iMarkFromToStation,
            this.iDemarkFromToStation,
            this.iReverseMarkFromToStation,
            this.iDXFExport,
            this.barButtonItemSmooth});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 12;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(859, 150);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // iSave
            // 
            this.iSave.Id = 1;
            this.iSave.Name = "iSave";
            this.iSave.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSave_ItemClick);
            // 
            // iZoom
            // 
            this.iZoom.Id = 2;
            this.iZoom.Name = "iZoom";
            this.iZoom.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iZoom_ItemClick);
            // 
            // iClose
            // 
            this.iClose.Id = 3;
            this.iClose.Name = "iClose";
            this.iClose.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iClose_ItemClick);
            // 
            // iCalculateHeights
            // 
            this.iCalculateHeights.Id = 4;
            this.iCalculateHeights.Name = "iCalculateHeights";
            this.iCalculateHeights.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iCalculateHeights.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iCalculateHeights_ItemClick);
            // 
            // iMarkStation
            // 
            this.iMarkStation.Id = 6;
            this.iMarkStation.Name = "iMarkStation";
            this.iMarkStation.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iMarkStation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iMarkStation_ItemClick);
            // 
            // iMarkFromToStation
            // 
            this.iMarkFromToStation.Id = 7;
            this.iMarkFromToStation.Name = "iMarkFromToStation";
            this.iMarkFromToStation.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iMarkFromToStation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iMarkFromToStation_ItemClick);
            // 
            // iDemarkFromToStation
            // 
            this.iDemarkFromToStation.Id = 8;
            this.iDemarkFromToStation.Name = "iDemarkFromToStation";
            this.iDemarkFromToStation.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iDemarkFromToStation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDemarkFromToStation_ItemClick);
            // 
            // iReverseMarkFromToStation
            // 
            this.iReverseMarkFromToStation.Id = 9;
            this.iReverseMarkFromToStation.Name = "iReverseMarkFromToStation";
            this.iReverseMarkFromToStation.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iReverseMarkFromToStation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iReverseMarkFromToStation_ItemClick);
            // 
            // iDXFExport
            // 
            this.iDXFExport.Id = 10;
            this.iDXFExport.Name = "iDXFExport";
            this.iDXFExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iDXFExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDXFExport_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup4,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonPage1.Name = "ribbonPage1";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.iSave);
            this.ribbonPageGroup1.ItemLinks.Add(this.iDXFExport);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.AllowTextClipping = false;
            this.ribbonPageGroup4.ItemLinks.Add(this.iCalculateHeights);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItemSmooth);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.iZoom);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.AllowTextClipping = false;
            this.ribbonPageGroup3.ItemLinks.Add(this.iClose);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            // 
            // popupMenuSelectStations
            // 
            this.popupMenuSelectStations.ItemLinks.Add(this.iMarkStation);
            this.popupMenuSelectStations.ItemLinks.Add(this.iMarkFromToStation);
            this.popupMenuSelectStations.ItemLinks.Add(this.iDemarkFromToStation);
            this.popupMenuSelectStations.ItemLinks.Add(this.iReverseMarkFromToStation);
            this.popupMenuSelectStations.Name = "popupMenuSelectStations";
            this.popupMenuSelectStations.Ribbon = this.ribbonControl1;
            // 
            // panelControl1
            // 
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 150);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(859, 304);
            this.panelControl1.TabIndex = 1;
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelRight});
            // 
            // dockPanelRight
            // 
            this.dockPanelRight.AllowBorderColorBlending = true;
            this.dockPanelRight.Controls.Add(this.dockPanelRight_Container);
            this.dockPanelRight.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelRight.FloatSize = new System.Drawing.Size(400, 200);
            this.dockPanelRight.Location = new System.Drawing.Point(1074, 120);
            this.dockPanelRight.Name = "dockPanelRight";
            this.dockPanelRight.Options.ShowCloseButton = false;
            this.dockPanelRight.OriginalSize = new System.Drawing.Size(350, 200);
            this.dockPanelRight.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelRight.SavedIndex = 0;
            this.dockPanelRight.Size = new System.Drawing.Size(350, 651);
            this.dockPanelRight.Text = "dockPanelRight";
            this.dockPanelRight.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            // 
            // dockPanelRight_Container
            // 
            this.dockPanelRight_Container.Location = new System.Drawing.Point(5, 23);
            this.dockPanelRight_Container.Name = "dockPanelRight_Container";
            this.dockPanelRight_Container.Size = new System.Drawing.Size(341, 624);
            this.dockPanelRight_Container.TabIndex = 0;
            // 
            // barButtonItemSmooth
            // 
            this.barButtonItemSmooth.Id = 11;
            this.barButtonItemSmooth.Name = "barButtonItemSmooth";
            this.barButtonItemSmooth.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemSmooth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSmooth_ItemClick);
            // 
            // xfrmLaengsschnittBearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(859, 454);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "xfrmLaengsschnittBearbeiten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xfrmLaengsschnittBearbeiten_FormClosing);
            this.Load += new System.EventHandler(this.xfrmLaengsschnittBearbeiten_Load);
            this.Shown += new System.EventHandler(this.xfrmLaengsschnittBearbeiten_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelectStations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanelRight.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
