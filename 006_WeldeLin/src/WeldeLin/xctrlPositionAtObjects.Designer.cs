namespace WeldeLin
{
    partial class xctrlPositionAtObjects
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageSchaechte = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.but_DelFilter = new DevExpress.XtraEditors.SimpleButton();
            this.but_Filter = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlSchaechte = new DevExpress.XtraGrid.GridControl();
            this.gridViewSchaechte = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_gridControlSchaechte = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageHaltungen = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.but_DelFilterPipe = new DevExpress.XtraEditors.SimpleButton();
            this.butFilterPipe = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlHaltungen = new DevExpress.XtraGrid.GridControl();
            this.gridViewHaltungen = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_gridControlHaltungen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageAnschluesse = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.but_DelFilterConn = new DevExpress.XtraEditors.SimpleButton();
            this.butFilterConn = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlAnschluesse = new DevExpress.XtraGrid.GridControl();
            this.gridViewAnschluesse = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_gridControlAnschluesse = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageSchachtAnAnschl = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlSchaechteAnschl = new DevExpress.XtraGrid.GridControl();
            this.gridViewSchaechteAnschl = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPageSchachtbauteile = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControlBauteile = new DevExpress.XtraGrid.GridControl();
            this.gridViewBauteile = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_gridControlBauteile = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageSchaechteSteigendeMeter = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControlSchaechteSteigendeMeter = new DevExpress.XtraGrid.GridControl();
            this.gridViewSchaechteSteigendeMeter = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_gridControlSchaechteSteigendeMeter = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageBodenschichten = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl6 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControlBodenschichten = new DevExpress.XtraGrid.GridControl();
            this.gridViewBodenschichten = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_gridControlBodenschichten = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl7 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageSchaechte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSchaechte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSchaechte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlSchaechte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.xtraTabPageHaltungen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHaltungen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHaltungen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlHaltungen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.xtraTabPageAnschluesse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAnschluesse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAnschluesse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlAnschluesse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.xtraTabPageSchachtAnAnschl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSchaechteAnschl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSchaechteAnschl)).BeginInit();
            this.xtraTabPageSchachtbauteile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBauteile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBauteile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlBauteile)).BeginInit();
            this.xtraTabPageSchaechteSteigendeMeter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            this.layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSchaechteSteigendeMeter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSchaechteSteigendeMeter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlSchaechteSteigendeMeter)).BeginInit();
            this.xtraTabPageBodenschichten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).BeginInit();
            this.layoutControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBodenschichten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBodenschichten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlBodenschichten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).BeginInit();
            this.layoutControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageSchaechte;
            this.xtraTabControl1.Size = new System.Drawing.Size(964, 519);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageSchaechte,
            this.xtraTabPageHaltungen,
            this.xtraTabPageAnschluesse,
            this.xtraTabPageSchachtAnAnschl,
            this.xtraTabPageSchachtbauteile,
            this.xtraTabPageSchaechteSteigendeMeter,
            this.xtraTabPageBodenschichten});
            // 
            // xtraTabPageSchaechte
            // 
            this.xtraTabPageSchaechte.Controls.Add(this.layoutControl1);
            this.xtraTabPageSchaechte.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabPageSchaechte.Name = "xtraTabPageSchaechte";
            this.xtraTabPageSchaechte.Size = new System.Drawing.Size(957, 485);
            this.xtraTabPageSchaechte.Text = "Schächte";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.but_DelFilter);
            this.layoutControl1.Controls.Add(this.but_Filter);
            this.layoutControl1.Controls.Add(this.gridControlSchaechte);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(957, 485);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // but_DelFilter
            // 
            this.but_DelFilter.Location = new System.Drawing.Point(482, 442);
            this.but_DelFilter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_DelFilter.Name = "but_DelFilter";
            this.but_DelFilter.Size = new System.Drawing.Size(459, 27);
            this.but_DelFilter.StyleController = this.layoutControl1;
            this.but_DelFilter.TabIndex = 6;
            this.but_DelFilter.Text = "Filter löschen";
            this.but_DelFilter.Click += new System.EventHandler(this.but_DelFilter_Click);
            // 
            // but_Filter
            // 
            this.but_Filter.Location = new System.Drawing.Point(16, 442);
            this.but_Filter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Filter.Name = "but_Filter";
            this.but_Filter.Size = new System.Drawing.Size(460, 27);
            this.but_Filter.StyleController = this.layoutControl1;
            this.but_Filter.TabIndex = 5;
            this.but_Filter.Text = "Filter setzen";
            this.but_Filter.Click += new System.EventHandler(this.but_Filter_Click);
            // 
            // gridControlSchaechte
            // 
            this.gridControlSchaechte.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlSchaechte.Location = new System.Drawing.Point(16, 16);
            this.gridControlSchaechte.MainView = this.gridViewSchaechte;
            this.gridControlSchaechte.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlSchaechte.Name = "gridControlSchaechte";
            this.gridControlSchaechte.Size = new System.Drawing.Size(925, 420);
            this.gridControlSchaechte.TabIndex = 4;
            this.gridControlSchaechte.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSchaechte});
            // 
            // gridViewSchaechte
            // 
            this.gridViewSchaechte.GridControl = this.gridControlSchaechte;
            this.gridViewSchaechte.Name = "gridViewSchaechte";
            this.gridViewSchaechte.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSchaechte.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSchaechte.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewSchaechte.OptionsCustomization.AllowFilter = false;
            this.gridViewSchaechte.OptionsCustomization.AllowSort = false;
            this.gridViewSchaechte.OptionsMenu.EnableColumnMenu = false;
            this.gridViewSchaechte.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSchaechte.OptionsSelection.MultiSelect = true;
            this.gridViewSchaechte.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewSchaechte.OptionsView.ColumnAutoWidth = false;
            this.gridViewSchaechte.OptionsView.ShowGroupPanel = false;
            this.gridViewSchaechte.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_gridControlSchaechte,
            this.layoutControlItem1,
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(957, 485);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_gridControlSchaechte
            // 
            this.lc_gridControlSchaechte.Control = this.gridControlSchaechte;
            this.lc_gridControlSchaechte.CustomizationFormText = "lc_gridControlSchaechte";
            this.lc_gridControlSchaechte.Location = new System.Drawing.Point(0, 0);
            this.lc_gridControlSchaechte.Name = "lc_gridControlSchaechte";
            this.lc_gridControlSchaechte.Size = new System.Drawing.Size(931, 426);
            this.lc_gridControlSchaechte.TextSize = new System.Drawing.Size(0, 0);
            this.lc_gridControlSchaechte.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.but_Filter;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 426);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(466, 33);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.but_DelFilter;
            this.layoutControlItem4.Location = new System.Drawing.Point(466, 426);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(465, 33);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // xtraTabPageHaltungen
            // 
            this.xtraTabPageHaltungen.Controls.Add(this.layoutControl2);
            this.xtraTabPageHaltungen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabPageHaltungen.Name = "xtraTabPageHaltungen";
            this.xtraTabPageHaltungen.Size = new System.Drawing.Size(957, 485);
            this.xtraTabPageHaltungen.Text = "Leitungen";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.but_DelFilterPipe);
            this.layoutControl2.Controls.Add(this.butFilterPipe);
            this.layoutControl2.Controls.Add(this.gridControlHaltungen);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(957, 485);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // but_DelFilterPipe
            // 
            this.but_DelFilterPipe.Location = new System.Drawing.Point(482, 442);
            this.but_DelFilterPipe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_DelFilterPipe.Name = "but_DelFilterPipe";
            this.but_DelFilterPipe.Size = new System.Drawing.Size(459, 27);
            this.but_DelFilterPipe.StyleController = this.layoutControl2;
            this.but_DelFilterPipe.TabIndex = 6;
            this.but_DelFilterPipe.Text = "Filter löschen";
            this.but_DelFilterPipe.Click += new System.EventHandler(this.but_DelFilterPipe_Click);
            // 
            // butFilterPipe
            // 
            this.butFilterPipe.Location = new System.Drawing.Point(16, 442);
            this.butFilterPipe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.butFilterPipe.Name = "butFilterPipe";
            this.butFilterPipe.Size = new System.Drawing.Size(460, 27);
            this.butFilterPipe.StyleController = this.layoutControl2;
            this.butFilterPipe.TabIndex = 5;
            this.butFilterPipe.Text = "Filter setzen";
            this.butFilterPipe.Click += new System.EventHandler(this.butFilterPipe_Click);
            // 
            // gridControlHaltungen
            // 
            this.gridControlHaltungen.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlHaltungen.Location = new System.Drawing.Point(16, 16);
            this.gridControlHaltungen.MainView = this.gridViewHaltungen;
            this.gridControlHaltungen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlHaltungen.Name = "gridControlHaltungen";
            this.gridControlHaltungen.Size = new System.Drawing.Size(925, 420);
            this.gridControlHaltungen.TabIndex = 4;
            this.gridControlHaltungen.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewHaltungen});
            // 
            // gridViewHaltungen
            // 
            this.gridViewHaltungen.GridControl = this.gridControlHaltungen;
            this.gridViewHaltungen.Name = "gridViewHaltungen";
            this.gridViewHaltungen.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewHaltungen.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewHaltungen.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewHaltungen.OptionsCustomization.AllowFilter = false;
            this.gridViewHaltungen.OptionsCustomization.AllowSort = false;
            this.gridViewHaltungen.OptionsMenu.EnableColumnMenu = false;
            this.gridViewHaltungen.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewHaltungen.OptionsSelection.MultiSelect = true;
            this.gridViewHaltungen.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewHaltungen.OptionsView.ColumnAutoWidth = false;
            this.gridViewHaltungen.OptionsView.ShowGroupPanel = false;
            this.gridViewHaltungen.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_gridControlHaltungen,
            this.layoutControlItem2,
            this.layoutControlItem5});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(957, 485);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lc_gridControlHaltungen
            // 
            this.lc_gridControlHaltungen.Control = this.gridControlHaltungen;
            this.lc_gridControlHaltungen.CustomizationFormText = "lc_gridControlHaltungen";
            this.lc_gridControlHaltungen.Location = new System.Drawing.Point(0, 0);
            this.lc_gridControlHaltungen.Name = "lc_gridControlHaltungen";
            this.lc_gridControlHaltungen.Size = new System.Drawing.Size(931, 426);
            this.lc_gridControlHaltungen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_gridControlHaltungen.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.butFilterPipe;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 426);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(466, 33);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.but_DelFilterPipe;
            this.layoutControlItem5.Location = new System.Drawing.Point(466, 426);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(465, 33);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // xtraTabPageAnschluesse
            // 
            this.xtraTabPageAnschluesse.Controls.Add(this.layoutControl3);
            this.xtraTabPageAnschluesse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabPageAnschluesse.Name = "xtraTabPageAnschluesse";
            this.xtraTabPageAnschluesse.Size = new System.Drawing.Size(957, 485);
            this.xtraTabPageAnschluesse.Text = "Anschlüsse";
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.but_DelFilterConn);
            this.layoutControl3.Controls.Add(this.butFilterConn);
            this.layoutControl3.Controls.Add(this.gridControlAnschluesse);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(957, 485);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // but_DelFilterConn
            // 
            this.but_DelFilterConn.Location = new System.Drawing.Point(482, 442);
            this.but_DelFilterConn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_DelFilterConn.Name = "but_DelFilterConn";
            this.but_DelFilterConn.Size = new System.Drawing.Size(459, 27);
            this.but_DelFilterConn.StyleController = this.layoutControl3;
            this.but_DelFilterConn.TabIndex = 6;
            this.but_DelFilterConn.Text = "Filter löschen";
            this.but_DelFilterConn.Click += new System.EventHandler(this.but_DelFilterConn_Click);
            // 
            // butFilterConn
            // 
            this.butFilterConn.Location = new System.Drawing.Point(16, 442);
            this.butFilterConn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.butFilterConn.Name = "butFilterConn";
            this.butFilterConn.Size = new System.Drawing.Size(460, 27);
            this.butFilterConn.StyleController = this.layoutControl3;
            this.butFilterConn.TabIndex = 5;
            this.butFilterConn.Text = "Filter setzen";
            this.butFilterConn.Click += new System.EventHandler(this.butFilterConn_Click);
            // 
            // gridControlAnschluesse
            // 
            this.gridControlAnschluesse.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlAnschluesse.Location = new System.Drawing.Point(16, 16);
            this.gridControlAnschluesse.MainView = this.gridViewAnschluesse;
            this.gridControlAnschluesse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlAnschluesse.Name = "gridControlAnschluesse";
            this.gridControlAnschluesse.Size = new System.Drawing.Size(925, 420);
            this.gridControlAnschluesse.TabIndex = 4;
            this.gridControlAnschluesse.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAnschluesse});
            // 
            // gridViewAnschluesse
            // 
            this.gridViewAnschluesse.GridControl = this.gridControlAnschluesse;
            this.gridViewAnschluesse.Name = "gridViewAnschluesse";
            this.gridViewAnschluesse.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAnschluesse.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAnschluesse.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewAnschluesse.OptionsCustomization.AllowFilter = false;
            this.gridViewAnschluesse.OptionsCustomization.AllowSort = false;
            this.gridViewAnschluesse.OptionsMenu.EnableColumnMenu = false;
            this.gridViewAnschluesse.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewAnschluesse.OptionsSelection.MultiSelect = true;
            this.gridViewAnschluesse.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewAnschluesse.OptionsView.ColumnAutoWidth = false;
            this.gridViewAnschluesse.OptionsView.ShowGroupPanel = false;
            this.gridViewAnschluesse.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            this.gridViewAnschluesse.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewAnschluesse_PopupMenuShowing);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_gridControlAnschluesse,
            this.layoutControlItem3,
            this.layoutControlItem6});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(957, 485);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // lc_gridControlAnschluesse
            // 
            this.lc_gridControlAnschluesse.Control = this.gridControlAnschluesse;
            this.lc_gridControlAnschluesse.CustomizationFormText = "lc_gridControlAnschluesse";
            this.lc_gridControlAnschluesse.Location = new System.Drawing.Point(0, 0);
            this.lc_gridControlAnschluesse.Name = "lc_gridControlAnschluesse";
            this.lc_gridControlAnschluesse.Size = new System.Drawing.Size(931, 426);
            this.lc_gridControlAnschluesse.TextSize = new System.Drawing.Size(0, 0);
            this.lc_gridControlAnschluesse.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.butFilterConn;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 426);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(466, 33);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.but_DelFilterConn;
            this.layoutControlItem6.Location = new System.Drawing.Point(466, 426);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(465, 33);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // xtraTabPageSchachtAnAnschl
            // 
            this.xtraTabPageSchachtAnAnschl.Controls.Add(this.layoutControl7);
            this.xtraTabPageSchachtAnAnschl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabPageSchachtAnAnschl.Name = "xtraTabPageSchachtAnAnschl";
            this.xtraTabPageSchachtAnAnschl.Size = new System.Drawing.Size(957, 485);
            this.xtraTabPageSchachtAnAnschl.Text = "Schächte/Anschl.";
            // 
            // gridControlSchaechteAnschl
            // 
            this.gridControlSchaechteAnschl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlSchaechteAnschl.Location = new System.Drawing.Point(16, 16);
            this.gridControlSchaechteAnschl.MainView = this.gridViewSchaechteAnschl;
            this.gridControlSchaechteAnschl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlSchaechteAnschl.Name = "gridControlSchaechteAnschl";
            this.gridControlSchaechteAnschl.Size = new System.Drawing.Size(925, 453);
            this.gridControlSchaechteAnschl.TabIndex = 0;
            this.gridControlSchaechteAnschl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSchaechteAnschl});
            // 
            // gridViewSchaechteAnschl
            // 
            this.gridViewSchaechteAnschl.GridControl = this.gridControlSchaechteAnschl;
            this.gridViewSchaechteAnschl.Name = "gridViewSchaechteAnschl";
            this.gridViewSchaechteAnschl.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSchaechteAnschl.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSchaechteAnschl.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewSchaechteAnschl.OptionsCustomization.AllowFilter = false;
            this.gridViewSchaechteAnschl.OptionsCustomization.AllowSort = false;
            this.gridViewSchaechteAnschl.OptionsMenu.EnableColumnMenu = false;
            this.gridViewSchaechteAnschl.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSchaechteAnschl.OptionsSelection.MultiSelect = true;
            this.gridViewSchaechteAnschl.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewSchaechteAnschl.OptionsView.ColumnAutoWidth = false;
            this.gridViewSchaechteAnschl.OptionsView.ShowGroupPanel = false;
            // 
            // xtraTabPageSchachtbauteile
            // 
            this.xtraTabPageSchachtbauteile.Controls.Add(this.layoutControl4);
            this.xtraTabPageSchachtbauteile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabPageSchachtbauteile.Name = "xtraTabPageSchachtbauteile";
            this.xtraTabPageSchachtbauteile.PageVisible = false;
            this.xtraTabPageSchachtbauteile.Size = new System.Drawing.Size(957, 485);
            this.xtraTabPageSchachtbauteile.Text = "Schachtbauteile";
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.gridControlBauteile);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(0, 0);
            this.layoutControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.layoutControlGroup4;
            this.layoutControl4.Size = new System.Drawing.Size(957, 485);
            this.layoutControl4.TabIndex = 0;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // gridControlBauteile
            // 
            this.gridControlBauteile.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlBauteile.Location = new System.Drawing.Point(16, 16);
            this.gridControlBauteile.MainView = this.gridViewBauteile;
            this.gridControlBauteile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlBauteile.Name = "gridControlBauteile";
            this.gridControlBauteile.Size = new System.Drawing.Size(925, 453);
            this.gridControlBauteile.TabIndex = 4;
            this.gridControlBauteile.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBauteile});
            // 
            // gridViewBauteile
            // 
            this.gridViewBauteile.GridControl = this.gridControlBauteile;
            this.gridViewBauteile.Name = "gridViewBauteile";
            this.gridViewBauteile.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewBauteile.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewBauteile.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewBauteile.OptionsCustomization.AllowFilter = false;
            this.gridViewBauteile.OptionsCustomization.AllowSort = false;
            this.gridViewBauteile.OptionsMenu.EnableColumnMenu = false;
            this.gridViewBauteile.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewBauteile.OptionsSelection.MultiSelect = true;
            this.gridViewBauteile.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewBauteile.OptionsView.ColumnAutoWidth = false;
            this.gridViewBauteile.OptionsView.ShowGroupPanel = false;
            this.gridViewBauteile.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "layoutControlGroup4";
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_gridControlBauteile});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(957, 485);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // lc_gridControlBauteile
            // 
            this.lc_gridControlBauteile.Control = this.gridControlBauteile;
            this.lc_gridControlBauteile.CustomizationFormText = "lc_gridControlBauteile";
            this.lc_gridControlBauteile.Location = new System.Drawing.Point(0, 0);
            this.lc_gridControlBauteile.Name = "lc_gridControlBauteile";
            this.lc_gridControlBauteile.Size = new System.Drawing.Size(931, 459);
            this.lc_gridControlBauteile.TextSize = new System.Drawing.Size(0, 0);
            this.lc_gridControlBauteile.TextVisible = false;
            // 
            // xtraTabPageSchaechteSteigendeMeter
            // 
            this.xtraTabPageSchaechteSteigendeMeter.Controls.Add(this.layoutControl5);
            this.xtraTabPageSchaechteSteigendeMeter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabPageSchaechteSteigendeMeter.Name = "xtraTabPageSchaechteSteigendeMeter";
            this.xtraTabPageSchaechteSteigendeMeter.PageVisible = false;
            this.xtraTabPageSchaechteSteigendeMeter.Size = new System.Drawing.Size(957, 485);
            this.xtraTabPageSchaechteSteigendeMeter.Text = "Schächte/Steig.Meter";
            // 
            // layoutControl5
            // 
            this.layoutControl5.Controls.Add(this.gridControlSchaechteSteigendeMeter);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Location = new System.Drawing.Point(0, 0);
            this.layoutControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.Root = this.layoutControlGroup5;
            this.layoutControl5.Size = new System.Drawing.Size(957, 485);
            this.layoutControl5.TabIndex = 0;
            this.layoutControl5.Text = "layoutControl5";
            // 
            // gridControlSchaechteSteigendeMeter
            // 
            this.gridControlSchaechteSteigendeMeter.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlSchaechteSteigendeMeter.Location = new System.Drawing.Point(16, 16);
            this.gridControlSchaechteSteigendeMeter.MainView = this.gridViewSchaechteSteigendeMeter;
            this.gridControlSchaechteSteigendeMeter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlSchaechteSteigendeMeter.Name = "gridControlSchaechteSteigendeMeter";
            this.gridControlSchaechteSteigendeMeter.Size = new System.Drawing.Size(925, 453);
            this.gridControlSchaechteSteigendeMeter.TabIndex = 4;
            this.gridControlSchaechteSteigendeMeter.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSchaechteSteigendeMeter});
            // 
            // gridViewSchaechteSteigendeMeter
            // 
            this.gridViewSchaechteSteigendeMeter.GridControl = this.gridControlSchaechteSteigendeMeter;
            this.gridViewSchaechteSteigendeMeter.Name = "gridViewSchaechteSteigendeMeter";
            this.gridViewSchaechteSteigendeMeter.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSchaechteSteigendeMeter.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSchaechteSteigendeMeter.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewSchaechteSteigendeMeter.OptionsCustomization.AllowFilter = false;
            this.gridViewSchaechteSteigendeMeter.OptionsCustomization.AllowSort = false;
            this.gridViewSchaechteSteigendeMeter.OptionsMenu.EnableColumnMenu = false;
            this.gridViewSchaechteSteigendeMeter.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSchaechteSteigendeMeter.OptionsSelection.MultiSelect = true;
            this.gridViewSchaechteSteigendeMeter.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewSchaechteSteigendeMeter.OptionsView.ColumnAutoWidth = false;
            this.gridViewSchaechteSteigendeMeter.OptionsView.ShowGroupPanel = false;
            this.gridViewSchaechteSteigendeMeter.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "layoutControlGroup5";
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_gridControlSchaechteSteigendeMeter});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(957, 485);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // lc_gridControlSchaechteSteigendeMeter
            // 
            this.lc_gridControlSchaechteSteigendeMeter.Control = this.gridControlSchaechteSteigendeMeter;
            this.lc_gridControlSchaechteSteigendeMeter.CustomizationFormText = "lc_gridControlSchaechteSteigendeMeter";
            this.lc_gridControlSchaechteSteigendeMeter.Location = new System.Drawing.Point(0, 0);
            this.lc_gridControlSchaechteSteigendeMeter.Name = "lc_gridControlSchaechteSteigendeMeter";
            this.lc_gridControlSchaechteSteigendeMeter.Size = new System.Drawing.Size(931, 459);
            this.lc_gridControlSchaechteSteigendeMeter.TextSize = new System.Drawing.Size(0, 0);
            this.lc_gridControlSchaechteSteigendeMeter.TextVisible = false;
            // 
            // xtraTabPageBodenschichten
            // 
            this.xtraTabPageBodenschichten.Controls.Add(this.layoutControl6);
            this.xtraTabPageBodenschichten.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xtraTabPageBodenschichten.Name = "xtraTabPageBodenschichten";
            this.xtraTabPageBodenschichten.Size = new System.Drawing.Size(957, 485);
            this.xtraTabPageBodenschichten.Text = "Bodenschichten-Längen";
            // 
            // layoutControl6
            // 
            this.layoutControl6.Controls.Add(this.gridControlBodenschichten);
            this.layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl6.Location = new System.Drawing.Point(0, 0);
            this.layoutControl6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl6.Name = "layoutControl6";
            this.layoutControl6.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(883, 206, 250, 350);
            this.layoutControl6.Root = this.layoutControlGroup6;
            this.layoutControl6.Size = new System.Drawing.Size(957, 485);
            this.layoutControl6.TabIndex = 0;
            this.layoutControl6.Text = "layoutControl6";
            // 
            // gridControlBodenschichten
            // 
            this.gridControlBodenschichten.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlBodenschichten.Location = new System.Drawing.Point(16, 16);
            this.gridControlBodenschichten.MainView = this.gridViewBodenschichten;
            this.gridControlBodenschichten.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlBodenschichten.Name = "gridControlBodenschichten";
            this.gridControlBodenschichten.Size = new System.Drawing.Size(925, 453);
            this.gridControlBodenschichten.TabIndex = 4;
            this.gridControlBodenschichten.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBodenschichten});
            // 
            // gridViewBodenschichten
            // 
            this.gridViewBodenschichten.GridControl = this.gridControlBodenschichten;
            this.gridViewBodenschichten.Name = "gridViewBodenschichten";
            this.gridViewBodenschichten.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewBodenschichten.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewBodenschichten.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewBodenschichten.OptionsCustomization.AllowFilter = false;
            this.gridViewBodenschichten.OptionsCustomization.AllowSort = false;
            this.gridViewBodenschichten.OptionsMenu.EnableColumnMenu = false;
            this.gridViewBodenschichten.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewBodenschichten.OptionsSelection.MultiSelect = true;
            this.gridViewBodenschichten.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewBodenschichten.OptionsView.ColumnAutoWidth = false;
            this.gridViewBodenschichten.OptionsView.ShowGroupPanel = false;
            this.gridViewBodenschichten.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.CustomizationFormText = "layoutControlGroup6";
            this.layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_gridControlBodenschichten});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(957, 485);
            this.layoutControlGroup6.TextVisible = false;
            // 
            // lc_gridControlBodenschichten
            // 
            this.lc_gridControlBodenschichten.Control = this.gridControlBodenschichten;
            this.lc_gridControlBodenschichten.CustomizationFormText = "lc_gridControlBodenschichten";
            this.lc_gridControlBodenschichten.Location = new System.Drawing.Point(0, 0);
            this.lc_gridControlBodenschichten.Name = "lc_gridControlBodenschichten";
            this.lc_gridControlBodenschichten.Size = new System.Drawing.Size(931, 459);
            this.lc_gridControlBodenschichten.TextSize = new System.Drawing.Size(0, 0);
            this.lc_gridControlBodenschichten.TextVisible = false;
            // 
            // layoutControl7
            // 
            this.layoutControl7.Controls.Add(this.gridControlSchaechteAnschl);
            this.layoutControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl7.Location = new System.Drawing.Point(0, 0);
            this.layoutControl7.Name = "layoutControl7";
            this.layoutControl7.Root = this.layoutControlGroup7;
            this.layoutControl7.Size = new System.Drawing.Size(957, 485);
            this.layoutControl7.TabIndex = 1;
            this.layoutControl7.Text = "layoutControl7";
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.layoutControlGroup7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.OptionsItemText.TextToControlDistance = 4;
            this.layoutControlGroup7.Size = new System.Drawing.Size(957, 485);
            this.layoutControlGroup7.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.gridControlSchaechteAnschl;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(931, 459);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // xctrlPositionAtObjects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlPositionAtObjects";
            this.Size = new System.Drawing.Size(964, 519);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageSchaechte.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSchaechte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSchaechte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlSchaechte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.xtraTabPageHaltungen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHaltungen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHaltungen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlHaltungen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.xtraTabPageAnschluesse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAnschluesse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAnschluesse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlAnschluesse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.xtraTabPageSchachtAnAnschl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSchaechteAnschl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSchaechteAnschl)).EndInit();
            this.xtraTabPageSchachtbauteile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBauteile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBauteile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlBauteile)).EndInit();
            this.xtraTabPageSchaechteSteigendeMeter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            this.layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSchaechteSteigendeMeter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSchaechteSteigendeMeter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlSchaechteSteigendeMeter)).EndInit();
            this.xtraTabPageBodenschichten.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).EndInit();
            this.layoutControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBodenschichten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBodenschichten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlBodenschichten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).EndInit();
            this.layoutControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSchaechte;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageHaltungen;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl gridControlSchaechte;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSchaechte;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lc_gridControlSchaechte;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraGrid.GridControl gridControlHaltungen;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewHaltungen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem lc_gridControlHaltungen;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAnschluesse;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraGrid.GridControl gridControlAnschluesse;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAnschluesse;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem lc_gridControlAnschluesse;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSchachtbauteile;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraGrid.GridControl gridControlBauteile;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBauteile;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem lc_gridControlBauteile;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSchaechteSteigendeMeter;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraGrid.GridControl gridControlSchaechteSteigendeMeter;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSchaechteSteigendeMeter;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem lc_gridControlSchaechteSteigendeMeter;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageBodenschichten;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraGrid.GridControl gridControlBodenschichten;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBodenschichten;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem lc_gridControlBodenschichten;
        private DevExpress.XtraEditors.SimpleButton but_Filter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton butFilterPipe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton butFilterConn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton but_DelFilter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton but_DelFilterPipe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton but_DelFilterConn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSchachtAnAnschl;
        private DevExpress.XtraGrid.GridControl gridControlSchaechteAnschl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSchaechteAnschl;
        private DevExpress.XtraLayout.LayoutControl layoutControl7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    }
}
