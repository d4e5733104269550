namespace norsaNo {
    partial class xfrmOberbauten3D {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.iSave = new DevExpress.XtraBars.BarButtonItem();
            this.iRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.iClose = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSelectOberbau = new DevExpress.XtraBars.BarButtonItem();
            this.iImport = new DevExpress.XtraBars.BarButtonItem();
            this.iExport = new DevExpress.XtraBars.BarButtonItem();
            this.iPositionszuordnung = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.rightDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.leftDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.rightDockPanel.SuspendLayout();
            this.leftDockPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this.ribbonControl1.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(35, 37, 35, 37);
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.iSave,
            this.iRefresh,
            this.iClose,
            this.barButtonItemSelectOberbau,
            this.iImport,
            this.iExport,
            this.iPositionszuordnung});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ribbonControl1.MaxItemId = 8;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.OptionsMenuMinWidth = 385;
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1213, 169);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // iSave
            // 
            this.iSave.Caption = "Speichern";
            this.iSave.Id = 1;
            this.iSave.Name = "iSave";
            this.iSave.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSave_ItemClick);
            // 
            // iRefresh
            // 
            this.iRefresh.Caption = "Aktualisieren";
            this.iRefresh.Id = 2;
            this.iRefresh.Name = "iRefresh";
            this.iRefresh.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iRefresh_ItemClick);
            // 
            // iClose
            // 
            this.iClose.Caption = "Beenden";
            this.iClose.Id = 3;
            this.iClose.Name = "iClose";
            this.iClose.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iClose_ItemClick);
            // 
            // barButtonItemSelectOberbau
            // 
            this.barButtonItemSelectOberbau.Caption = "Oberbau auswählen";
            this.barButtonItemSelectOberbau.Id = 4;
            this.barButtonItemSelectOberbau.Name = "barButtonItemSelectOberbau";
            this.barButtonItemSelectOberbau.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemSelectOberbau.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemSelectOberbau.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectOberbau_ItemClick);
            // 
            // iImport
            // 
            this.iImport.Caption = "Import";
            this.iImport.Id = 5;
            this.iImport.Name = "iImport";
            this.iImport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iImport_ItemClick);
            // 
            // iExport
            // 
            this.iExport.Caption = "Export";
            this.iExport.Id = 6;
            this.iExport.Name = "iExport";
            this.iExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExport_ItemClick);
            // 
            // iPositionszuordnung
            // 
            this.iPositionszuordnung.Caption = "Positionszuordnung";
            this.iPositionszuordnung.Id = 7;
            this.iPositionszuordnung.Name = "iPositionszuordnung";
            this.iPositionszuordnung.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iPositionszuordnung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iPositionszuordnung_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Start";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.iSave);
            this.ribbonPageGroup1.ItemLinks.Add(this.iImport);
            this.ribbonPageGroup1.ItemLinks.Add(this.iExport);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Datei";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.iPositionszuordnung);
            this.ribbonPageGroup2.ItemLinks.Add(this.iRefresh);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemSelectOberbau);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Bearbeiten";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.iClose);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Beenden";
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.rightDockPanel});
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.leftDockPanel});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // rightDockPanel
            // 
            this.rightDockPanel.Controls.Add(this.controlContainer1);
            this.rightDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.rightDockPanel.ID = new System.Guid("00000000-0000-0000-0000-000000000001");
            this.rightDockPanel.Location = new System.Drawing.Point(1271, 163);
            this.rightDockPanel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rightDockPanel.Name = "rightDockPanel";
            this.rightDockPanel.Options.ShowAutoHideButton = false;
            this.rightDockPanel.Options.ShowCloseButton = false;
            this.rightDockPanel.Options.ShowMaximizeButton = false;
            this.rightDockPanel.OriginalSize = new System.Drawing.Size(376, 200);
            this.rightDockPanel.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.rightDockPanel.SavedIndex = 1;
            this.rightDockPanel.Size = new System.Drawing.Size(439, 787);
            this.rightDockPanel.Text = "Eigenschaften";
            this.rightDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            // 
            // controlContainer1
            // 
            this.controlContainer1.Location = new System.Drawing.Point(5, 32);
            this.controlContainer1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(431, 751);
            this.controlContainer1.TabIndex = 0;
            // 
            // leftDockPanel
            // 
            this.leftDockPanel.Controls.Add(this.dockPanel1_Container);
            this.leftDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.leftDockPanel.ID = new System.Guid("00000000-0000-0000-0000-000000000002");
            this.leftDockPanel.Location = new System.Drawing.Point(0, 169);
            this.leftDockPanel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.leftDockPanel.Name = "leftDockPanel";
            this.leftDockPanel.Options.ShowAutoHideButton = false;
            this.leftDockPanel.Options.ShowCloseButton = false;
            this.leftDockPanel.Options.ShowMaximizeButton = false;
            this.leftDockPanel.OriginalSize = new System.Drawing.Size(272, 200);
            this.leftDockPanel.Size = new System.Drawing.Size(272, 506);
            this.leftDockPanel.Text = "Objektdaten";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 32);
            this.dockPanel1_Container.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(262, 470);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // xfrmOberbauten3D
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.True;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1213, 675);
            this.Controls.Add(this.leftDockPanel);
            this.Controls.Add(this.ribbonControl1);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "xfrmOberbauten3D";
            this.Ribbon = this.ribbonControl1;
            this.Text = "Oberbauten 3D";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xfrmOberbauten3D_FormClosing);
            this.Load += new System.EventHandler(this.xfrmOberbauten3D_Load);
            this.Shown += new System.EventHandler(this.xfrmOberbauten3D_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.rightDockPanel.ResumeLayout(false);
            this.leftDockPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem iSave;
        private DevExpress.XtraBars.BarButtonItem iRefresh;
        private DevExpress.XtraBars.BarButtonItem iClose;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        public DevExpress.XtraBars.Docking.DockPanel rightDockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        public DevExpress.XtraBars.Docking.DockPanel leftDockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectOberbau;
        private DevExpress.XtraBars.BarButtonItem iImport;
        private DevExpress.XtraBars.BarButtonItem iExport;
        private DevExpress.XtraBars.BarButtonItem iPositionszuordnung;
    }
}
