namespace lorsaTra.easyGM
{
    partial class xctrlEasyGMStationiertesAufmassBerechnen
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
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.tabPaneConstruction = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabNavigationPageSelection = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonSelectEdgeLine2Page1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelectEdgeLine1Page1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelectAxis = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditAxis = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_comboBoxEditAxis = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonSelectAxis = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonSelectEdgeLine1Page1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonSelectEdgeLine2Page1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabNavigationPageCalculation = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonSelectEdgeLine1Page2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelectEdgeLine2Page2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCreateAxisPage2 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_simpleButtonSelectEdgeLine1Page2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonSelectEdgeLine2Page2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonCreateAxisPage2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabNavigationPageByEdgeLine = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonCreateAxisPage3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelectEdgeLine2Page3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelectEdgeLine1Page3 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_simpleButtonSelectEdgeLine1Page3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonSelectEdgeLine2Page3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonCreateAxisPage3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xctrlStationOperations1 = new talneRa.xctrlStationOperations();
            this.xctrlKonstruktionLinienzugAendern1 = new xctrlKonstruktionLinienzugAendern();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlStations = new DevExpress.XtraGrid.GridControl();
            this.gridViewStations = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_Achse = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_tabPaneConstruction = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_Stationierung = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_gridControlStationen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_AchseBearbeiten = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_xctrlKonstruktionLinienzugAendern1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcg_StationOperations = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_xctrlStationOperations1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabPaneConstruction)).BeginInit();
            this.tabPaneConstruction.SuspendLayout();
            this.tabNavigationPageSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEditAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectEdgeLine1Page1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectEdgeLine2Page1)).BeginInit();
            this.tabNavigationPageCalculation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectEdgeLine1Page2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectEdgeLine2Page2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonCreateAxisPage2)).BeginInit();
            this.tabNavigationPageByEdgeLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectEdgeLine1Page3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectEdgeLine2Page3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonCreateAxisPage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlStations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Achse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_tabPaneConstruction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Stationierung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_gridControlStationen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_AchseBearbeiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlKonstruktionLinienzugAendern1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_StationOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlStationOperations1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.tabPaneConstruction);
            this.layoutControl1.Controls.Add(this.xctrlStationOperations1);
            this.layoutControl1.Controls.Add(this.xctrlKonstruktionLinienzugAendern1);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.gridControlStations);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(389, 861);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // tabPaneConstruction
            // 
            this.tabPaneConstruction.Controls.Add(this.tabNavigationPageSelection);
            this.tabPaneConstruction.Controls.Add(this.tabNavigationPageCalculation);
            this.tabPaneConstruction.Controls.Add(this.tabNavigationPageByEdgeLine);
            this.tabPaneConstruction.Location = new System.Drawing.Point(13, 34);
            this.tabPaneConstruction.Name = "tabPaneConstruction";
            this.tabPaneConstruction.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabNavigationPageSelection,
            this.tabNavigationPageCalculation,
            this.tabNavigationPageByEdgeLine});
            this.tabPaneConstruction.RegularSize = new System.Drawing.Size(363, 108);
            this.tabPaneConstruction.SelectedPage = this.tabNavigationPageSelection;
            this.tabPaneConstruction.Size = new System.Drawing.Size(363, 108);
            this.tabPaneConstruction.TabIndex = 17;
            this.tabPaneConstruction.Text = "";
            this.tabPaneConstruction.SelectedPageChanged += new DevExpress.XtraBars.Navigation.SelectedPageChangedEventHandler(this.tabPaneConstruction_SelectedPageChanged);
            // 
            // tabNavigationPageSelection
            // 
            this.tabNavigationPageSelection.Caption = "";
            this.tabNavigationPageSelection.Controls.Add(this.layoutControl2);
            this.tabNavigationPageSelection.Name = "tabNavigationPageSelection";
            this.tabNavigationPageSelection.Size = new System.Drawing.Size(363, 75);
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomization = false;
            this.layoutControl2.Controls.Add(this.simpleButtonSelectEdgeLine2Page1);
            this.layoutControl2.Controls.Add(this.simpleButtonSelectEdgeLine1Page1);
            this.layoutControl2.Controls.Add(this.simpleButtonSelectAxis);
            this.layoutControl2.Controls.Add(this.comboBoxEditAxis);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.Root;
            this.layoutControl2.Size = new System.Drawing.Size(363, 75);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // simpleButtonSelectEdgeLine2Page1
            // 
            this.simpleButtonSelectEdgeLine2Page1.Location = new System.Drawing.Point(183, 38);
            this.simpleButtonSelectEdgeLine2Page1.Name = "simpleButtonSelectEdgeLine2Page1";
            this.simpleButtonSelectEdgeLine2Page1.Size = new System.Drawing.Size(168, 22);
            this.simpleButtonSelectEdgeLine2Page1.StyleController = this.layoutControl2;
            this.simpleButtonSelectEdgeLine2Page1.TabIndex = 7;
            this.simpleButtonSelectEdgeLine2Page1.Text = "";
            this.simpleButtonSelectEdgeLine2Page1.Click += new System.EventHandler(this.SelectEdgeLine2_Click);
            // 
            // simpleButtonSelectEdgeLine1Page1
            // 
            this.simpleButtonSelectEdgeLine1Page1.Location = new System.Drawing.Point(12, 38);
            this.simpleButtonSelectEdgeLine1Page1.Name = "simpleButtonSelectEdgeLine1Page1";
            this.simpleButtonSelectEdgeLine1Page1.Size = new System.Drawing.Size(167, 22);
            this.simpleButtonSelectEdgeLine1Page1.StyleController = this.layoutControl2;
            this.simpleButtonSelectEdgeLine1Page1.TabIndex = 6;
            this.simpleButtonSelectEdgeLine1Page1.Text = "";
            this.simpleButtonSelectEdgeLine1Page1.Click += new System.EventHandler(this.SelectEdgeLine1_Click);
            // 
            // simpleButtonSelectAxis
            // 
            this.simpleButtonSelectAxis.Location = new System.Drawing.Point(329, 12);
            this.simpleButtonSelectAxis.Name = "simpleButtonSelectAxis";
            this.simpleButtonSelectAxis.Size = new System.Drawing.Size(22, 22);
            this.simpleButtonSelectAxis.StyleController = this.layoutControl2;
            toolTipTitleItem1.Text = "";
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.simpleButtonSelectAxis.SuperTip = superToolTip1;
            this.simpleButtonSelectAxis.TabIndex = 5;
            this.simpleButtonSelectAxis.Click += new System.EventHandler(this.simpleButtonSelectAxis_Click);
            // 
            // comboBoxEditAxis
            // 
            this.comboBoxEditAxis.Location = new System.Drawing.Point(57, 12);
            this.comboBoxEditAxis.Name = "comboBoxEditAxis";
            this.comboBoxEditAxis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAxis.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditAxis.Size = new System.Drawing.Size(268, 20);
            this.comboBoxEditAxis.StyleController = this.layoutControl2;
            this.comboBoxEditAxis.TabIndex = 4;
            this.comboBoxEditAxis.EditValueChanged += new System.EventHandler(this.comboBoxEditAxis_EditValueChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_comboBoxEditAxis,
            this.lci_simpleButtonSelectAxis,
            this.lci_simpleButtonSelectEdgeLine1Page1,
            this.lci_simpleButtonSelectEdgeLine2Page1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(363, 75);
            this.Root.TextVisible = false;
            // 
            // lci_comboBoxEditAxis
            // 
            this.lci_comboBoxEditAxis.Control = this.comboBoxEditAxis;
            this.lci_comboBoxEditAxis.Location = new System.Drawing.Point(0, 0);
            this.lci_comboBoxEditAxis.Name = "lci_comboBoxEditAxis";
            this.lci_comboBoxEditAxis.Size = new System.Drawing.Size(317, 26);
            this.lci_comboBoxEditAxis.Text = "";
            this.lci_comboBoxEditAxis.TextSize = new System.Drawing.Size(33, 13);
            // 
            // lci_simpleButtonSelectAxis
            // 
            this.lci_simpleButtonSelectAxis.Control = this.simpleButtonSelectAxis;
            this.lci_simpleButtonSelectAxis.Location = new System.Drawing.Point(317, 0);
            this.lci_simpleButtonSelectAxis.MaxSize = new System.Drawing.Size(26, 26);
            this.lci_simpleButtonSelectAxis.MinSize = new System.Drawing.Size(26, 26);
            this.lci_simpleButtonSelectAxis.Name = "lci_simpleButtonSelectAxis";
            this.lci_simpleButtonSelectAxis.Size = new System.Drawing.Size(26, 26);
            this.lci_simpleButtonSelectAxis.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_simpleButtonSelectAxis.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonSelectAxis.TextVisible = false;
            // 
            // lci_simpleButtonSelectEdgeLine1Page1
            // 
            this.lci_simpleButtonSelectEdgeLine1Page1.Control = this.simpleButtonSelectEdgeLine1Page1;
            this.lci_simpleButtonSelectEdgeLine1Page1.Location = new System.Drawing.Point(0, 26);
            this.lci_simpleButtonSelectEdgeLine1Page1.Name = "lci_simpleButtonSelectEdgeLine1Page1";
            this.lci_simpleButtonSelectEdgeLine1Page1.Size = new System.Drawing.Size(171, 29);
            this.lci_simpleButtonSelectEdgeLine1Page1.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonSelectEdgeLine1Page1.TextVisible = false;
            // 
            // lci_simpleButtonSelectEdgeLine2Page1
            // 
            this.lci_simpleButtonSelectEdgeLine2Page1.Control = this.simpleButtonSelectEdgeLine2Page1;
            this.lci_simpleButtonSelectEdgeLine2Page1.Location = new System.Drawing.Point(171, 26);
            this.lci_simpleButtonSelectEdgeLine2Page1.Name = "lci_simpleButtonSelectEdgeLine2Page1";
            this.lci_simpleButtonSelectEdgeLine2Page1.Size = new System.Drawing.Size(172, 29);
            this.lci_simpleButtonSelectEdgeLine2Page1.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonSelectEdgeLine2Page1.TextVisible = false;
            // 
            // tabNavigationPageCalculation
            // 
            this.tabNavigationPageCalculation.Caption = "";
            this.tabNavigationPageCalculation.Controls.Add(this.layoutControl3);
            this.tabNavigationPageCalculation.Name = "tabNavigationPageCalculation";
            this.tabNavigationPageCalculation.Size = new System.Drawing.Size(363, 75);
            // 
            // layoutControl3
            // 
            this.layoutControl3.AllowCustomization = false;
            this.layoutControl3.Controls.Add(this.simpleButtonSelectEdgeLine1Page2);
            this.layoutControl3.Controls.Add(this.simpleButtonSelectEdgeLine2Page2);
            this.layoutControl3.Controls.Add(this.simpleButtonCreateAxisPage2);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup2;
            this.layoutControl3.Size = new System.Drawing.Size(363, 75);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // simpleButtonSelectEdgeLine1Page2
            // 
            this.simpleButtonSelectEdgeLine1Page2.Location = new System.Drawing.Point(12, 12);
            this.simpleButtonSelectEdgeLine1Page2.Name = "simpleButtonSelectEdgeLine1Page2";
            this.simpleButtonSelectEdgeLine1Page2.Size = new System.Drawing.Size(167, 22);
            this.simpleButtonSelectEdgeLine1Page2.StyleController = this.layoutControl3;
            this.simpleButtonSelectEdgeLine1Page2.TabIndex = 4;
            this.simpleButtonSelectEdgeLine1Page2.Text = "";
            this.simpleButtonSelectEdgeLine1Page2.Click += new System.EventHandler(this.SelectEdgeLine1_Click);
            // 
            // simpleButtonSelectEdgeLine2Page2
            // 
            this.simpleButtonSelectEdgeLine2Page2.Location = new System.Drawing.Point(183, 12);
            this.simpleButtonSelectEdgeLine2Page2.Name = "simpleButtonSelectEdgeLine2Page2";
            this.simpleButtonSelectEdgeLine2Page2.Size = new System.Drawing.Size(168, 22);
            this.simpleButtonSelectEdgeLine2Page2.StyleController = this.layoutControl3;
            this.simpleButtonSelectEdgeLine2Page2.TabIndex = 5;
            this.simpleButtonSelectEdgeLine2Page2.Text = "";
            this.simpleButtonSelectEdgeLine2Page2.Click += new System.EventHandler(this.SelectEdgeLine2_Click);
            // 
            // simpleButtonCreateAxisPage2
            // 
            this.simpleButtonCreateAxisPage2.Location = new System.Drawing.Point(12, 38);
            this.simpleButtonCreateAxisPage2.Name = "simpleButtonCreateAxisPage2";
            this.simpleButtonCreateAxisPage2.Size = new System.Drawing.Size(339, 22);
            this.simpleButtonCreateAxisPage2.StyleController = this.layoutControl3;
            this.simpleButtonCreateAxisPage2.TabIndex = 6;
            this.simpleButtonCreateAxisPage2.Text = "";
            this.simpleButtonCreateAxisPage2.Click += new System.EventHandler(this.CreateAxis_Click);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_simpleButtonSelectEdgeLine1Page2,
            this.lci_simpleButtonSelectEdgeLine2Page2,
            this.lci_simpleButtonCreateAxisPage2});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(363, 75);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lci_simpleButtonSelectEdgeLine1Page2
            // 
            this.lci_simpleButtonSelectEdgeLine1Page2.Control = this.simpleButtonSelectEdgeLine1Page2;
            this.lci_simpleButtonSelectEdgeLine1Page2.Location = new System.Drawing.Point(0, 0);
            this.lci_simpleButtonSelectEdgeLine1Page2.Name = "lci_simpleButtonSelectEdgeLine1Page2";
            this.lci_simpleButtonSelectEdgeLine1Page2.Size = new System.Drawing.Size(171, 26);
            this.lci_simpleButtonSelectEdgeLine1Page2.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonSelectEdgeLine1Page2.TextVisible = false;
            // 
            // lci_simpleButtonSelectEdgeLine2Page2
            // 
            this.lci_simpleButtonSelectEdgeLine2Page2.Control = this.simpleButtonSelectEdgeLine2Page2;
            this.lci_simpleButtonSelectEdgeLine2Page2.Location = new System.Drawing.Point(171, 0);
            this.lci_simpleButtonSelectEdgeLine2Page2.Name = "lci_simpleButtonSelectEdgeLine2Page2";
            this.lci_simpleButtonSelectEdgeLine2Page2.Size = new System.Drawing.Size(172, 26);
            this.lci_simpleButtonSelectEdgeLine2Page2.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonSelectEdgeLine2Page2.TextVisible = false;
            // 
            // lci_simpleButtonCreateAxisPage2
            // 
            this.lci_simpleButtonCreateAxisPage2.Control = this.simpleButtonCreateAxisPage2;
            this.lci_simpleButtonCreateAxisPage2.Location = new System.Drawing.Point(0, 26);
            this.lci_simpleButtonCreateAxisPage2.Name = "lci_simpleButtonCreateAxisPage2";
            this.lci_simpleButtonCreateAxisPage2.Size = new System.Drawing.Size(343, 29);
            this.lci_simpleButtonCreateAxisPage2.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonCreateAxisPage2.TextVisible = false;
            // 
            // tabNavigationPageByEdgeLine
            // 
            this.tabNavigationPageByEdgeLine.Caption = "";
            this.tabNavigationPageByEdgeLine.Controls.Add(this.layoutControl4);
            this.tabNavigationPageByEdgeLine.Name = "tabNavigationPageByEdgeLine";
            this.tabNavigationPageByEdgeLine.Size = new System.Drawing.Size(363, 75);
            // 
            // layoutControl4
            // 
            this.layoutControl4.AllowCustomization = false;
            this.layoutControl4.Controls.Add(this.simpleButtonCreateAxisPage3);
            this.layoutControl4.Controls.Add(this.simpleButtonSelectEdgeLine2Page3);
            this.layoutControl4.Controls.Add(this.simpleButtonSelectEdgeLine1Page3);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(0, 0);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.layoutControlGroup3;
            this.layoutControl4.Size = new System.Drawing.Size(363, 75);
            this.layoutControl4.TabIndex = 0;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // simpleButtonCreateAxisPage3
            // 
            this.simpleButtonCreateAxisPage3.Location = new System.Drawing.Point(12, 38);
            this.simpleButtonCreateAxisPage3.Name = "simpleButtonCreateAxisPage3";
            this.simpleButtonCreateAxisPage3.Size = new System.Drawing.Size(339, 22);
            this.simpleButtonCreateAxisPage3.StyleController = this.layoutControl4;
            this.simpleButtonCreateAxisPage3.TabIndex = 6;
            this.simpleButtonCreateAxisPage3.Text = "";
            this.simpleButtonCreateAxisPage3.Click += new System.EventHandler(this.CreateAxis_Click);
            // 
            // simpleButtonSelectEdgeLine2Page3
            // 
            this.simpleButtonSelectEdgeLine2Page3.Location = new System.Drawing.Point(183, 12);
            this.simpleButtonSelectEdgeLine2Page3.Name = "simpleButtonSelectEdgeLine2Page3";
            this.simpleButtonSelectEdgeLine2Page3.Size = new System.Drawing.Size(168, 22);
            this.simpleButtonSelectEdgeLine2Page3.StyleController = this.layoutControl4;
            this.simpleButtonSelectEdgeLine2Page3.TabIndex = 5;
            this.simpleButtonSelectEdgeLine2Page3.Text = "";
            this.simpleButtonSelectEdgeLine2Page3.Click += new System.EventHandler(this.SelectEdgeLine2_Click);
            // 
            // simpleButtonSelectEdgeLine1Page3
            // 
            this.simpleButtonSelectEdgeLine1Page3.Location = new System.Drawing.Point(12, 12);
            this.simpleButtonSelectEdgeLine1Page3.Name = "simpleButtonSelectEdgeLine1Page3";
            this.simpleButtonSelectEdgeLine1Page3.Size = new System.Drawing.Size(167, 22);
            this.simpleButtonSelectEdgeLine1Page3.StyleController = this.layoutControl4;
            this.simpleButtonSelectEdgeLine1Page3.TabIndex = 4;
            this.simpleButtonSelectEdgeLine1Page3.Text = "";
            this.simpleButtonSelectEdgeLine1Page3.Click += new System.EventHandler(this.SelectEdgeLine1_Click);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_simpleButtonSelectEdgeLine1Page3,
            this.lci_simpleButtonSelectEdgeLine2Page3,
            this.lci_simpleButtonCreateAxisPage3});
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(363, 75);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // lci_simpleButtonSelectEdgeLine1Page3
            // 
            this.lci_simpleButtonSelectEdgeLine1Page3.Control = this.simpleButtonSelectEdgeLine1Page3;
            this.lci_simpleButtonSelectEdgeLine1Page3.Location = new System.Drawing.Point(0, 0);
            this.lci_simpleButtonSelectEdgeLine1Page3.Name = "lci_simpleButtonSelectEdgeLine1Page3";
            this.lci_simpleButtonSelectEdgeLine1Page3.Size = new System.Drawing.Size(171, 26);
            this.lci_simpleButtonSelectEdgeLine1Page3.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonSelectEdgeLine1Page3.TextVisible = false;
            // 
            // lci_simpleButtonSelectEdgeLine2Page3
            // 
            this.lci_simpleButtonSelectEdgeLine2Page3.Control = this.simpleButtonSelectEdgeLine2Page3;
            this.lci_simpleButtonSelectEdgeLine2Page3.Location = new System.Drawing.Point(171, 0);
            this.lci_simpleButtonSelectEdgeLine2Page3.Name = "lci_simpleButtonSelectEdgeLine2Page3";
            this.lci_simpleButtonSelectEdgeLine2Page3.Size = new System.Drawing.Size(172, 26);
            this.lci_simpleButtonSelectEdgeLine2Page3.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonSelectEdgeLine2Page3.TextVisible = false;
            // 
            // lci_simpleButtonCreateAxisPage3
            // 
            this.lci_simpleButtonCreateAxisPage3.Control = this.simpleButtonCreateAxisPage3;
            this.lci_simpleButtonCreateAxisPage3.Location = new System.Drawing.Point(0, 26);
            this.lci_simpleButtonCreateAxisPage3.Name = "lci_simpleButtonCreateAxisPage3";
            this.lci_simpleButtonCreateAxisPage3.Size = new System.Drawing.Size(343, 29);
            this.lci_simpleButtonCreateAxisPage3.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonCreateAxisPage3.TextVisible = false;
            // 
            // xctrlStationOperations1
            // 
            this.xctrlStationOperations1.Location = new System.Drawing.Point(13, 357);
            this.xctrlStationOperations1.Name = "xctrlStationOperations1";
            this.xctrlStationOperations1.Size = new System.Drawing.Size(363, 194);
            this.xctrlStationOperations1.TabIndex = 16;
            // 
            // xctrlKonstruktionLinienzugAendern1
            // 
            this.xctrlKonstruktionLinienzugAendern1.Location = new System.Drawing.Point(17, 173);
            this.xctrlKonstruktionLinienzugAendern1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xctrlKonstruktionLinienzugAendern1.Name = "xctrlKonstruktionLinienzugAendern1";
            this.xctrlKonstruktionLinienzugAendern1.Size = new System.Drawing.Size(355, 153);
            this.xctrlKonstruktionLinienzugAendern1.TabIndex = 10;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(12, 827);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(365, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 9;
            this.simpleButtonOK.Text = "";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // gridControlStations
            // 
            this.gridControlStations.Location = new System.Drawing.Point(24, 589);
            this.gridControlStations.MainView = this.gridViewStations;
            this.gridControlStations.Name = "gridControlStations";
            this.gridControlStations.Size = new System.Drawing.Size(341, 212);
            this.gridControlStations.TabIndex = 8;
            this.gridControlStations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewStations});
            // 
            // gridViewStations
            // 
            this.gridViewStations.GridControl = this.gridControlStations;
            this.gridViewStations.Name = "gridViewStations";
            this.gridViewStations.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewStations.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewStations.OptionsBehavior.Editable = false;
            this.gridViewStations.OptionsCustomization.AllowFilter = false;
            this.gridViewStations.OptionsView.ShowGroupPanel = false;
            this.gridViewStations.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewStations_KeyDown);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_simpleButtonOK,
            this.lcg_Achse,
            this.lcg_Stationierung,
            this.lcg_AchseBearbeiten,
            this.emptySpaceItem1,
            this.lcg_StationOperations});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(389, 861);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lci_simpleButtonOK
            // 
            this.lci_simpleButtonOK.Control = this.simpleButtonOK;
            this.lci_simpleButtonOK.Location = new System.Drawing.Point(0, 815);
            this.lci_simpleButtonOK.Name = "lci_simpleButtonOK";
            this.lci_simpleButtonOK.Size = new System.Drawing.Size(369, 26);
            this.lci_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonOK.TextVisible = false;
            // 
            // lcg_Achse
            // 
            this.lcg_Achse.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_tabPaneConstruction});
            this.lcg_Achse.Location = new System.Drawing.Point(0, 0);
            this.lcg_Achse.Name = "lcg_Achse";
            this.lcg_Achse.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcg_Achse.Size = new System.Drawing.Size(369, 135);
            this.lcg_Achse.Text = "";
            // 
            // lci_tabPaneConstruction
            // 
            this.lci_tabPaneConstruction.Control = this.tabPaneConstruction;
            this.lci_tabPaneConstruction.Location = new System.Drawing.Point(0, 0);
            this.lci_tabPaneConstruction.MaxSize = new System.Drawing.Size(0, 108);
            this.lci_tabPaneConstruction.MinSize = new System.Drawing.Size(104, 108);
            this.lci_tabPaneConstruction.Name = "lci_tabPaneConstruction";
            this.lci_tabPaneConstruction.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lci_tabPaneConstruction.Size = new System.Drawing.Size(363, 108);
            this.lci_tabPaneConstruction.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_tabPaneConstruction.TextSize = new System.Drawing.Size(0, 0);
            this.lci_tabPaneConstruction.TextVisible = false;
            // 
            // lcg_Stationierung
            // 
            this.lcg_Stationierung.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_gridControlStationen});
            this.lcg_Stationierung.Location = new System.Drawing.Point(0, 544);
            this.lcg_Stationierung.Name = "lcg_Stationierung";
            this.lcg_Stationierung.Size = new System.Drawing.Size(369, 261);
            this.lcg_Stationierung.Text = "";
            // 
            // lci_gridControlStationen
            // 
            this.lci_gridControlStationen.Control = this.gridControlStations;
            this.lci_gridControlStationen.Location = new System.Drawing.Point(0, 0);
            this.lci_gridControlStationen.Name = "lci_gridControlStationen";
            this.lci_gridControlStationen.Size = new System.Drawing.Size(345, 216);
            this.lci_gridControlStationen.TextSize = new System.Drawing.Size(0, 0);
            this.lci_gridControlStationen.TextVisible = false;
            // 
            // lcg_AchseBearbeiten
            // 
            this.lcg_AchseBearbeiten.ExpandButtonVisible = true;
            this.lcg_AchseBearbeiten.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_xctrlKonstruktionLinienzugAendern1});
            this.lcg_AchseBearbeiten.Location = new System.Drawing.Point(0, 135);
            this.lcg_AchseBearbeiten.Name = "lcg_AchseBearbeiten";
            this.lcg_AchseBearbeiten.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.lcg_AchseBearbeiten.Size = new System.Drawing.Size(369, 188);
            this.lcg_AchseBearbeiten.Text = "";
            this.lcg_AchseBearbeiten.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lcg_AchseBearbeiten.CustomButtonUnchecked += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.layoutControlGroupAchseBearbeiten_CustomButtonUnchecked);
            // 
            // lci_xctrlKonstruktionLinienzugAendern1
            // 
            this.lci_xctrlKonstruktionLinienzugAendern1.Control = this.xctrlKonstruktionLinienzugAendern1;
            this.lci_xctrlKonstruktionLinienzugAendern1.Location = new System.Drawing.Point(0, 0);
            this.lci_xctrlKonstruktionLinienzugAendern1.MaxSize = new System.Drawing.Size(0, 157);
            this.lci_xctrlKonstruktionLinienzugAendern1.MinSize = new System.Drawing.Size(249, 157);
            this.lci_xctrlKonstruktionLinienzugAendern1.Name = "lci_xctrlKonstruktionLinienzugAendern1";
            this.lci_xctrlKonstruktionLinienzugAendern1.Size = new System.Drawing.Size(359, 157);
            this.lci_xctrlKonstruktionLinienzugAendern1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_xctrlKonstruktionLinienzugAendern1.TextSize = new System.Drawing.Size(0, 0);
            this.lci_xctrlKonstruktionLinienzugAendern1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 805);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(369, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcg_StationOperations
            // 
            this.lcg_StationOperations.ExpandButtonVisible = true;
            this.lcg_StationOperations.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_xctrlStationOperations1});
            this.lcg_StationOperations.Location = new System.Drawing.Point(0, 323);
            this.lcg_StationOperations.Name = "lcg_StationOperations";
            this.lcg_StationOperations.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcg_StationOperations.Size = new System.Drawing.Size(369, 221);
            this.lcg_StationOperations.Text = "";
            this.lcg_StationOperations.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_xctrlStationOperations1
            // 
            this.lci_xctrlStationOperations1.Control = this.xctrlStationOperations1;
            this.lci_xctrlStationOperations1.Location = new System.Drawing.Point(0, 0);
            this.lci_xctrlStationOperations1.Name = "lci_xctrlStationOperations1";
            this.lci_xctrlStationOperations1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lci_xctrlStationOperations1.Size = new System.Drawing.Size(363, 194);
            this.lci_xctrlStationOperations1.TextSize = new System.Drawing.Size(0, 0);
            this.lci_xctrlStationOperations1.TextVisible = false;
            // 
            // xctrlEasyGMStationiertesAufmassBerechnen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlEasyGMStationiertesAufmassBerechnen";
            this.Size = new System.Drawing.Size(389, 861);
            this.Load += new System.EventHandler(this.xctrlEasyGMStationiertesAufmassBerechnen_Load);
            this.ParentChanged += new System.EventHandler(this.xctrlEasyGMStationiertesAufmassBerechnen_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabPaneConstruction)).EndInit();
            this.tabPaneConstruction.ResumeLayout(false);
            this.tabNavigationPageSelection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEditAxis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectAxis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectEdgeLine1Page1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectEdgeLine2Page1)).EndInit();
            this.tabNavigationPageCalculation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectEdgeLine1Page2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectEdgeLine2Page2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonCreateAxisPage2)).EndInit();
            this.tabNavigationPageByEdgeLine.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectEdgeLine1Page3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonSelectEdgeLine2Page3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonCreateAxisPage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlStations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Achse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_tabPaneConstruction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_Stationierung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_gridControlStationen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_AchseBearbeiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlKonstruktionLinienzugAendern1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_StationOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlStationOperations1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectEdgeLine2Page2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectEdgeLine1Page2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreateAxisPage2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraGrid.GridControl gridControlStations;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewStations;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonOK;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Achse;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_Stationierung;
        private DevExpress.XtraLayout.LayoutControlItem lci_gridControlStationen;
        private xctrlKonstruktionLinienzugAendern xctrlKonstruktionLinienzugAendern1;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_AchseBearbeiten;
        private DevExpress.XtraLayout.LayoutControlItem lci_xctrlKonstruktionLinienzugAendern1;
        private talneRa.xctrlStationOperations xctrlStationOperations1;
        private DevExpress.XtraLayout.LayoutControlItem lci_xctrlStationOperations1;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_StationOperations;
        private DevExpress.XtraBars.Navigation.TabPane tabPaneConstruction;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPageSelection;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectEdgeLine1Page1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAxis;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAxis;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEditAxis;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonSelectAxis;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonSelectEdgeLine1Page1;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPageCalculation;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPageByEdgeLine;
        private DevExpress.XtraLayout.LayoutControlItem lci_tabPaneConstruction;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectEdgeLine2Page1;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonSelectEdgeLine2Page1;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonSelectEdgeLine1Page2;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonSelectEdgeLine2Page2;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonCreateAxisPage2;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreateAxisPage3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectEdgeLine2Page3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectEdgeLine1Page3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonSelectEdgeLine1Page3;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonSelectEdgeLine2Page3;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonCreateAxisPage3;
    }
}
