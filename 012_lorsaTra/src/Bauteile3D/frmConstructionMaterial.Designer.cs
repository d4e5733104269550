namespace lorsaTra.Bauteile3D
{
    partial class FrmConstructionMaterial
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.butNew = new DevExpress.XtraBars.BarButtonItem();
            this.butDel = new DevExpress.XtraBars.BarButtonItem();
            this.butImport = new DevExpress.XtraBars.BarButtonItem();
            this.butExport = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupImEx = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.TabPageCommon = new DevExpress.XtraTab.XtraTabPage();
            this.gridCommon = new DevExpress.XtraGrid.GridControl();
            this.gridViewCommon = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TabPageSoil = new DevExpress.XtraTab.XtraTabPage();
            this.gridSoil = new DevExpress.XtraGrid.GridControl();
            this.gridViewSoil = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TabPageConcrete = new DevExpress.XtraTab.XtraTabPage();
            this.gridConcrete = new DevExpress.XtraGrid.GridControl();
            this.gridViewConcrete = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TabPageSteel = new DevExpress.XtraTab.XtraTabPage();
            this.gridSteel = new DevExpress.XtraGrid.GridControl();
            this.gridViewSteel = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TabPagePavement = new DevExpress.XtraTab.XtraTabPage();
            this.gridPavement = new DevExpress.XtraGrid.GridControl();
            this.gridViewPavement = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TabPageMin = new DevExpress.XtraTab.XtraTabPage();
            this.gridMineral = new DevExpress.XtraGrid.GridControl();
            this.gridViewMin = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.TabPageCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCommon)).BeginInit();
            this.TabPageSoil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSoil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSoil)).BeginInit();
            this.TabPageConcrete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridConcrete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConcrete)).BeginInit();
            this.TabPageSteel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSteel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSteel)).BeginInit();
            this.TabPagePavement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPavement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPavement)).BeginInit();
            this.TabPageMin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMineral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this.ribbon.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(50, 58, 50, 58);
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.butNew,
            this.butDel,
            this.butImport,
            this.butExport});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.ribbon.MaxItemId = 9;
            this.ribbon.Name = "ribbon";
            this.ribbon.OptionsMenuMinWidth = 550;
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(1724, 289);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // butNew
            // 
            this.butNew.Caption = "";
            this.butNew.Id = 1;
            this.butNew.Name = "butNew";
            this.butNew.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.butNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butNew_ItemClick);
            // 
            // butDel
            // 
            this.butDel.Caption = "";
            this.butDel.Id = 2;
            this.butDel.Name = "butDel";
            this.butDel.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.butDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butDel_ItemClick);
            // 
            // butImport
            // 
            this.butImport.Caption = "";
            this.butImport.Enabled = false;
            this.butImport.Id = 7;
            this.butImport.Name = "butImport";
            this.butImport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.butImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butImport_ItemClick);
            // 
            // butExport
            // 
            this.butExport.Caption = "";
            this.butExport.Id = 8;
            this.butExport.Name = "butExport";
            this.butExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipItem1);
            this.butExport.SuperTip = superToolTip1;
            this.butExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butExport_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroupImEx});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.butNew);
            this.ribbonPageGroup1.ItemLinks.Add(this.butDel);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "";
            // 
            // ribbonPageGroupImEx
            // 
            this.ribbonPageGroupImEx.AllowTextClipping = false;
            this.ribbonPageGroupImEx.ItemLinks.Add(this.butExport);
            this.ribbonPageGroupImEx.ItemLinks.Add(this.butImport);
            this.ribbonPageGroupImEx.Name = "ribbonPageGroupImEx";
            this.ribbonPageGroupImEx.Text = "";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.xtraTabControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 289);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1724, 769);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font("", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.Location = new System.Drawing.Point(23, 25);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.TabPageCommon;
            this.xtraTabControl1.Size = new System.Drawing.Size(1678, 719);
            this.xtraTabControl1.TabIndex = 4;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabPageCommon,
            this.TabPageSoil,
            this.TabPageConcrete,
            this.TabPageSteel,
            this.TabPagePavement,
            this.TabPageMin});
            // 
            // TabPageCommon
            // 
            this.TabPageCommon.Controls.Add(this.gridCommon);
            this.TabPageCommon.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.TabPageCommon.Name = "TabPageCommon";
            this.TabPageCommon.Size = new System.Drawing.Size(1676, 681);
            this.TabPageCommon.Text = "";
            // 
            // gridCommon
            // 
            this.gridCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCommon.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.gridCommon.Location = new System.Drawing.Point(0, 0);
            this.gridCommon.MainView = this.gridViewCommon;
            this.gridCommon.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.gridCommon.MenuManager = this.ribbon;
            this.gridCommon.Name = "gridCommon";
            this.gridCommon.Size = new System.Drawing.Size(2095, 851);
            this.gridCommon.TabIndex = 0;
            this.gridCommon.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewCommon});
            this.gridCommon.Click += new System.EventHandler(this.gridCommon_Click);
            // 
            // gridViewCommon
            // 
            this.gridViewCommon.DetailHeight = 673;
            this.gridViewCommon.GridControl = this.gridCommon;
            this.gridViewCommon.Name = "gridViewCommon";
            this.gridViewCommon.OptionsEditForm.PopupEditFormWidth = 1333;
            // 
            // TabPageSoil
            // 
            this.TabPageSoil.Controls.Add(this.gridSoil);
            this.TabPageSoil.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.TabPageSoil.Name = "TabPageSoil";
            this.TabPageSoil.Size = new System.Drawing.Size(1676, 579);
            this.TabPageSoil.Text = "";
            // 
            // gridSoil
            // 
            this.gridSoil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSoil.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.gridSoil.Location = new System.Drawing.Point(0, 0);
            this.gridSoil.MainView = this.gridViewSoil;
            this.gridSoil.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.gridSoil.MenuManager = this.ribbon;
            this.gridSoil.Name = "gridSoil";
            this.gridSoil.Size = new System.Drawing.Size(2095, 724);
            this.gridSoil.TabIndex = 0;
            this.gridSoil.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSoil});
            this.gridSoil.Click += new System.EventHandler(this.gridSoil_Click);
            // 
            // gridViewSoil
            // 
            this.gridViewSoil.DetailHeight = 673;
            this.gridViewSoil.GridControl = this.gridSoil;
            this.gridViewSoil.Name = "gridViewSoil";
            this.gridViewSoil.OptionsEditForm.PopupEditFormWidth = 1333;
            // 
            // TabPageConcrete
            // 
            this.TabPageConcrete.Controls.Add(this.gridConcrete);
            this.TabPageConcrete.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.TabPageConcrete.Name = "TabPageConcrete";
            this.TabPageConcrete.Size = new System.Drawing.Size(1676, 579);
            this.TabPageConcrete.Text = "";
            // 
            // gridConcrete
            // 
            this.gridConcrete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridConcrete.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.gridConcrete.Location = new System.Drawing.Point(0, 0);
            this.gridConcrete.MainView = this.gridViewConcrete;
            this.gridConcrete.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.gridConcrete.MenuManager = this.ribbon;
            this.gridConcrete.Name = "gridConcrete";
            this.gridConcrete.Size = new System.Drawing.Size(2095, 724);
            this.gridConcrete.TabIndex = 0;
            this.gridConcrete.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewConcrete});
            // 
            // gridViewConcrete
            // 
            this.gridViewConcrete.DetailHeight = 673;
            this.gridViewConcrete.GridControl = this.gridConcrete;
            this.gridViewConcrete.Name = "gridViewConcrete";
            this.gridViewConcrete.OptionsEditForm.PopupEditFormWidth = 1333;
            this.gridViewConcrete.Click += new System.EventHandler(this.gridViewConcrete_Click);
            // 
            // TabPageSteel
            // 
            this.TabPageSteel.Controls.Add(this.gridSteel);
            this.TabPageSteel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.TabPageSteel.Name = "TabPageSteel";
            this.TabPageSteel.Size = new System.Drawing.Size(1676, 579);
            this.TabPageSteel.Text = "";
            // 
            // gridSteel
            // 
            this.gridSteel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSteel.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.gridSteel.Location = new System.Drawing.Point(0, 0);
            this.gridSteel.MainView = this.gridViewSteel;
            this.gridSteel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.gridSteel.MenuManager = this.ribbon;
            this.gridSteel.Name = "gridSteel";
            this.gridSteel.Size = new System.Drawing.Size(2095, 724);
            this.gridSteel.TabIndex = 0;
            this.gridSteel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSteel});
            // 
            // gridViewSteel
            // 
            this.gridViewSteel.DetailHeight = 673;
            this.gridViewSteel.GridControl = this.gridSteel;
            this.gridViewSteel.Name = "gridViewSteel";
            this.gridViewSteel.OptionsEditForm.PopupEditFormWidth = 1333;
            this.gridViewSteel.Click += new System.EventHandler(this.gridViewSteel_Click);
            // 
            // TabPagePavement
            // 
            this.TabPagePavement.Controls.Add(this.gridPavement);
            this.TabPagePavement.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.TabPagePavement.Name = "TabPagePavement";
            this.TabPagePavement.Size = new System.Drawing.Size(1676, 579);
            this.TabPagePavement.Text = "";
            // 
            // gridPavement
            // 
            this.gridPavement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPavement.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.gridPavement.Location = new System.Drawing.Point(0, 0);
            this.gridPavement.MainView = this.gridViewPavement;
            this.gridPavement.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.gridPavement.MenuManager = this.ribbon;
            this.gridPavement.Name = "gridPavement";
            this.gridPavement.Size = new System.Drawing.Size(2095, 724);
            this.gridPavement.TabIndex = 0;
            this.gridPavement.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPavement});
            // 
            // gridViewPavement
            // 
            this.gridViewPavement.DetailHeight = 673;
            this.gridViewPavement.GridControl = this.gridPavement;
            this.gridViewPavement.Name = "gridViewPavement";
            this.gridViewPavement.OptionsEditForm.PopupEditFormWidth = 1333;
            this.gridViewPavement.Click += new System.EventHandler(this.gridViewPavement_Click);
            // 
            // TabPageMin
            // 
            this.TabPageMin.Controls.Add(this.gridMineral);
            this.TabPageMin.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.TabPageMin.Name = "TabPageMin";
            this.TabPageMin.Size = new System.Drawing.Size(1676, 579);
            this.TabPageMin.Text = "";
            // 
            // gridMineral
            // 
            this.gridMineral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMineral.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.gridMineral.Location = new System.Drawing.Point(0, 0);
            this.gridMineral.MainView = this.gridViewMin;
            this.gridMineral.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.gridMineral.MenuManager = this.ribbon;
            this.gridMineral.Name = "gridMineral";
            this.gridMineral.Size = new System.Drawing.Size(2095, 724);
            this.gridMineral.TabIndex = 1;
            this.gridMineral.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMin});
            // 
            // gridViewMin
            // 
            this.gridViewMin.DetailHeight = 673;
            this.gridViewMin.GridControl = this.gridMineral;
            this.gridViewMin.Name = "gridViewMin";
            this.gridViewMin.OptionsEditForm.PopupEditFormWidth = 1333;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1724, 769);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraTabControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1686, 729);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // FrmConstructionMaterial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1724, 1058);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ribbon);
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.MaximizeBox = false;
            this.Name = "FrmConstructionMaterial";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmConstructionMaterial_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.TabPageCommon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCommon)).EndInit();
            this.TabPageSoil.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSoil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSoil)).EndInit();
            this.TabPageConcrete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridConcrete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConcrete)).EndInit();
            this.TabPageSteel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSteel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSteel)).EndInit();
            this.TabPagePavement.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPavement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPavement)).EndInit();
            this.TabPageMin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMineral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem butNew;
        private DevExpress.XtraBars.BarButtonItem butDel;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage TabPageCommon;
        private DevExpress.XtraGrid.GridControl gridCommon;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCommon;
        private DevExpress.XtraTab.XtraTabPage TabPageSoil;
        private DevExpress.XtraGrid.GridControl gridSoil;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSoil;
        private DevExpress.XtraTab.XtraTabPage TabPageConcrete;
        private DevExpress.XtraGrid.GridControl gridConcrete;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewConcrete;
        private DevExpress.XtraTab.XtraTabPage TabPageSteel;
        private DevExpress.XtraGrid.GridControl gridSteel;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSteel;
        private DevExpress.XtraTab.XtraTabPage TabPagePavement;
        private DevExpress.XtraGrid.GridControl gridPavement;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPavement;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraTab.XtraTabPage TabPageMin;
        private DevExpress.XtraGrid.GridControl gridMineral;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMin;
        private DevExpress.XtraBars.BarButtonItem butImport;
        private DevExpress.XtraBars.BarButtonItem butExport;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupImEx;
    }
}
