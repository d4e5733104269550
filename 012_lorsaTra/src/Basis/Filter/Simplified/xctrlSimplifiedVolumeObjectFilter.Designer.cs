namespace lorsaTra.Basis.Filter.Simplified
{
    partial class xctrlSimplifiedVolumeObjectFilter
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
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItemEnableAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDisableAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemInvertAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteSelection = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageMain = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupVisibility = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupDelete = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.layoutControlGrid = new DevExpress.XtraLayout.LayoutControl();
            this.gridControlVolumes = new DevExpress.XtraGrid.GridControl();
            this.gridViewVolumes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGrid)).BeginInit();
            this.layoutControlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlVolumes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewVolumes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this.ribbonControl.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(35, 37, 35, 37);
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.barButtonItemEnableAll,
            this.barButtonItemDisableAll,
            this.barButtonItemInvertAll,
            this.barButtonItemDeleteSelection});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 5;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.OptionsExpandCollapseMenu.ShowQuickAccessToolbarItem = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.OptionsMenuMinWidth = 385;
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageMain});
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(1203, 183);
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // barButtonItemEnableAll
            // 
            this.barButtonItemEnableAll.Caption = "Alle einblenden";
            this.barButtonItemEnableAll.Id = 1;
            this.barButtonItemEnableAll.Name = "barButtonItemEnableAll";
            this.barButtonItemEnableAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemEnableAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEnableAll_ItemClick);
            // 
            // barButtonItemDisableAll
            // 
            this.barButtonItemDisableAll.Caption = "Alle ausblenden";
            this.barButtonItemDisableAll.Id = 2;
            this.barButtonItemDisableAll.Name = "barButtonItemDisableAll";
            this.barButtonItemDisableAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemDisableAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDisableAll_ItemClick);
            // 
            // barButtonItemInvertAll
            // 
            this.barButtonItemInvertAll.Caption = "Sichtbarkeit umkehren";
            this.barButtonItemInvertAll.Id = 3;
            this.barButtonItemInvertAll.Name = "barButtonItemInvertAll";
            this.barButtonItemInvertAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemInvertAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInvertAll_ItemClick);
            // 
            // barButtonItemDeleteSelection
            // 
            this.barButtonItemDeleteSelection.Caption = "Auswahl löschen";
            this.barButtonItemDeleteSelection.Id = 4;
            this.barButtonItemDeleteSelection.Name = "barButtonItemDeleteSelection";
            this.barButtonItemDeleteSelection.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemDeleteSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteSelection_ItemClick);
            // 
            // ribbonPageMain
            // 
            this.ribbonPageMain.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupVisibility,
            this.ribbonPageGroupDelete});
            this.ribbonPageMain.Name = "ribbonPageMain";
            this.ribbonPageMain.Text = "Start";
            // 
            // ribbonPageGroupVisibility
            // 
            this.ribbonPageGroupVisibility.AllowTextClipping = false;
            this.ribbonPageGroupVisibility.ItemLinks.Add(this.barButtonItemEnableAll);
            this.ribbonPageGroupVisibility.ItemLinks.Add(this.barButtonItemDisableAll);
            this.ribbonPageGroupVisibility.ItemLinks.Add(this.barButtonItemInvertAll);
            this.ribbonPageGroupVisibility.Name = "ribbonPageGroupVisibility";
            this.ribbonPageGroupVisibility.Text = "Sichtbarkeit";
            // 
            // ribbonPageGroupDelete
            // 
            this.ribbonPageGroupDelete.AllowTextClipping = false;
            this.ribbonPageGroupDelete.ItemLinks.Add(this.barButtonItemDeleteSelection);
            this.ribbonPageGroupDelete.Name = "ribbonPageGroupDelete";
            this.ribbonPageGroupDelete.Text = "Löschen";
            // 
            // layoutControlGrid
            // 
            this.layoutControlGrid.Controls.Add(this.gridControlVolumes);
            this.layoutControlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlGrid.Location = new System.Drawing.Point(0, 183);
            this.layoutControlGrid.Name = "layoutControlGrid";
            this.layoutControlGrid.Root = this.Root;
            this.layoutControlGrid.Size = new System.Drawing.Size(1203, 496);
            this.layoutControlGrid.TabIndex = 1;
            this.layoutControlGrid.Text = "layoutControl1";
            // 
            // gridControlVolumes
            // 
            this.gridControlVolumes.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridControlVolumes.Location = new System.Drawing.Point(2, 2);
            this.gridControlVolumes.MainView = this.gridViewVolumes;
            this.gridControlVolumes.MenuManager = this.ribbonControl;
            this.gridControlVolumes.Name = "gridControlVolumes";
            this.gridControlVolumes.Size = new System.Drawing.Size(1199, 492);
            this.gridControlVolumes.TabIndex = 4;
            this.gridControlVolumes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewVolumes});
            // 
            // gridViewVolumes
            // 
            this.gridViewVolumes.DetailHeight = 431;
            this.gridViewVolumes.GridControl = this.gridControlVolumes;
            this.gridViewVolumes.Name = "gridViewVolumes";
            this.gridViewVolumes.OptionsCustomization.AllowFilter = false;
            this.gridViewVolumes.OptionsCustomization.AllowGroup = false;
            this.gridViewVolumes.OptionsEditForm.PopupEditFormWidth = 933;
            this.gridViewVolumes.OptionsFilter.AllowFilterEditor = false;
            this.gridViewVolumes.OptionsSelection.MultiSelect = true;
            this.gridViewVolumes.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridViewVolumes.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewVolumes_CellValueChanged);
            this.gridViewVolumes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewVolumes_MouseDown);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1203, 496);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControlVolumes;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1203, 496);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlSimplifiedVolumeObjectFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlGrid);
            this.Controls.Add(this.ribbonControl);
            this.Name = "xctrlSimplifiedVolumeObjectFilter";
            this.Size = new System.Drawing.Size(1203, 679);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGrid)).EndInit();
            this.layoutControlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlVolumes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewVolumes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageMain;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupVisibility;
        private DevExpress.XtraLayout.LayoutControl layoutControlGrid;
        private DevExpress.XtraGrid.GridControl gridControlVolumes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewVolumes;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEnableAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDisableAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItemInvertAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteSelection;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDelete;
    }
}
