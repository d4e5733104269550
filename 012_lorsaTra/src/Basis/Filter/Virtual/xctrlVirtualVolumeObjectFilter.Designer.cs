namespace lorsaTra.Basis.Filter.Virtual
{
    partial class xctrlVirtualVolumeObjectFilter
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlVirtualVolumeObjectFilter));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.volumeObject3DFilterGrid = new lorsaTra.Basis.Filter.UI.xctrlVolumeObject3DFilterGrid();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItemAddCol = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRemoveCol = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAddColFromPreset = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExportToDefault = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemInspect = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageMain = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupProperties = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupÜbertragung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupInterop = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.virtualVolumeDirTree = new xctrlVirtualVolumeDirTree();
            this.barButtonAddCol = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // volumeObject3DFilterGrid
            // 
            this.volumeObject3DFilterGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.volumeObject3DFilterGrid.EnableQuickFilterViaCellValueContextMenu = true;
            this.volumeObject3DFilterGrid.EnableUnifactionContextMenu = true;
            this.volumeObject3DFilterGrid.Location = new System.Drawing.Point(325, 183);
            this.volumeObject3DFilterGrid.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.volumeObject3DFilterGrid.Name = "volumeObject3DFilterGrid";
            this.volumeObject3DFilterGrid.Size = new System.Drawing.Size(1041, 516);
            this.volumeObject3DFilterGrid.TabIndex = 0;
            this.volumeObject3DFilterGrid.UserControlledEnableVisualUpdates = true;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Orange;
            this.ribbonControl1.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(35, 37, 35, 37);
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItemAddCol,
            this.barButtonItemRemoveCol,
            this.barButtonItemAddColFromPreset,
            this.barButtonItemExportToDefault,
            this.barButtonItemInspect});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 6;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.OptionsMenuMinWidth = 385;
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageMain});
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1366, 183);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // barButtonItemAddCol
            // 
            this.barButtonItemAddCol.Caption = "";
            this.barButtonItemAddCol.Id = 1;
            this.barButtonItemAddCol.Name = "barButtonItemAddCol";
            this.barButtonItemAddCol.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemAddCol.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAddCol_ItemClick);
            // 
            // barButtonItemRemoveCol
            // 
            this.barButtonItemRemoveCol.Caption = "";
            this.barButtonItemRemoveCol.Id = 2;
            this.barButtonItemRemoveCol.Name = "barButtonItemRemoveCol";
            this.barButtonItemRemoveCol.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemRemoveCol.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRemoveCol_ItemClick);
            // 
            // barButtonItemAddColFromPreset
            // 
            this.barButtonItemAddColFromPreset.Caption = "";
            this.barButtonItemAddColFromPreset.Id = 3;
            this.barButtonItemAddColFromPreset.Name = "barButtonItemAddColFromPreset";
            this.barButtonItemAddColFromPreset.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemAddColFromPreset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAddColFromPreset_ItemClick);
            // 
            // barButtonItemExportToDefault
            // 
            this.barButtonItemExportToDefault.Caption = "";
            this.barButtonItemExportToDefault.Id = 4;
            this.barButtonItemExportToDefault.Name = "barButtonItemExportToDefault";
            this.barButtonItemExportToDefault.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemExportToDefault.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportToDefault_ItemClick);
            // 
            // barButtonItemInspect
            // 
            this.barButtonItemInspect.Caption = "Triangulation inspizieren";
            this.barButtonItemInspect.Id = 5;
            this.barButtonItemInspect.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemInspect.ImageOptions.SvgImage")));
            this.barButtonItemInspect.Name = "barButtonItemInspect";
            this.barButtonItemInspect.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemInspect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInspect_ItemClick);
            // 
            // ribbonPageMain
            // 
            this.ribbonPageMain.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupProperties,
            this.ribbonPageGroupÜbertragung,
            this.ribbonPageGroupInterop});
            this.ribbonPageMain.Name = "ribbonPageMain";
            this.ribbonPageMain.Text = "";
            // 
            // ribbonPageGroupProperties
            // 
            this.ribbonPageGroupProperties.ItemLinks.Add(this.barButtonItemAddCol);
            this.ribbonPageGroupProperties.ItemLinks.Add(this.barButtonItemRemoveCol);
            this.ribbonPageGroupProperties.ItemLinks.Add(this.barButtonItemAddColFromPreset);
            this.ribbonPageGroupProperties.Name = "ribbonPageGroupProperties";
            this.ribbonPageGroupProperties.Text = "";
            // 
            // ribbonPageGroupÜbertragung
            // 
            this.ribbonPageGroupÜbertragung.ItemLinks.Add(this.barButtonItemExportToDefault);
            this.ribbonPageGroupÜbertragung.Name = "ribbonPageGroupÜbertragung";
            this.ribbonPageGroupÜbertragung.Text = "";
            // 
            // ribbonPageGroupInterop
            // 
            this.ribbonPageGroupInterop.AllowTextClipping = false;
            this.ribbonPageGroupInterop.ItemLinks.Add(this.barButtonItemInspect);
            this.ribbonPageGroupInterop.Name = "ribbonPageGroupInterop";
            this.ribbonPageGroupInterop.Text = "";
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel1});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanel1.ID = new System.Guid("00000000-0000-0000-0000-000000000001");
            this.dockPanel1.Location = new System.Drawing.Point(0, 183);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(260, 200);
            this.dockPanel1.Size = new System.Drawing.Size(325, 516);
            this.dockPanel1.Text = "";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.virtualVolumeDirTree);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 32);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(315, 480);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // virtualVolumeDirTree
            // 
            this.virtualVolumeDirTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.virtualVolumeDirTree.Location = new System.Drawing.Point(0, 0);
            this.virtualVolumeDirTree.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.virtualVolumeDirTree.Name = "virtualVolumeDirTree";
            this.virtualVolumeDirTree.Size = new System.Drawing.Size(315, 480);
            this.virtualVolumeDirTree.TabIndex = 0;
            this.virtualVolumeDirTree.ItemRestrictionChanged += new System.EventHandler<lorsaTra.Basis.Filter.UI.ItemRestrictionChangedEventArgs>(this.virtualVolumeDirTree_ItemRestrictionChanged);
            // 
            // barButtonAddCol
            // 
            this.barButtonAddCol.Caption = "";
            this.barButtonAddCol.Id = 13;
            this.barButtonAddCol.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonAddCol.ImageOptions.Image")));
            this.barButtonAddCol.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonAddCol.ImageOptions.LargeImage")));
            this.barButtonAddCol.Name = "barButtonAddCol";
            this.barButtonAddCol.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonAddCol.SearchTags = "";
            toolTipTitleItem1.Text = "";
            toolTipItem1.Text = "";
            toolTipItem2.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            toolTipItem2.Appearance.Options.UseForeColor = true;
            toolTipItem2.Text = "";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipItem2);
            this.barButtonAddCol.SuperTip = superToolTip1;
            // 
            // xctrlVirtualVolumeObjectFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.volumeObject3DFilterGrid);
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "xctrlVirtualVolumeObjectFilter";
            this.Size = new System.Drawing.Size(1366, 699);
            this.Load += new System.EventHandler(this.xctrlVirtualVolumeObjectFilter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private lorsaTra.Basis.Filter.UI.xctrlVolumeObject3DFilterGrid volumeObject3DFilterGrid;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageMain;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupProperties;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAddCol;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private xctrlVirtualVolumeDirTree virtualVolumeDirTree;
        private DevExpress.XtraBars.BarButtonItem barButtonAddCol;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRemoveCol;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAddColFromPreset;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportToDefault;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupInterop;
        private DevExpress.XtraBars.BarButtonItem barButtonItemInspect;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupÜbertragung;
    }
}
