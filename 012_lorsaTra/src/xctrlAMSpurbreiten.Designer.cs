namespace lorsaTra
{
    partial class xctrlAMSpurbreiten
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemSpurbreiteUebernehmen = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemSpurbreiteZeichnen = new DevExpress.XtraBars.BarCheckItem();
            this.barEditItemSpurbreiteFarbe = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemColorEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboRelativ = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit3DLine = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditLinegroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditStation3DLinie = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditRechts = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLinks = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditStationAchse = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.textEditTrackWidthValue = new DevExpress.XtraEditors.TextEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButtonStationAxisEndstation = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditLinear = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonStationAxisStartstation = new DevExpress.XtraEditors.SimpleButton();
            this.textEditBisStation = new DevExpress.XtraEditors.TextEdit();
            this.checkEditStationWert = new DevExpress.XtraEditors.CheckEdit();
            this.textEditVonStation = new DevExpress.XtraEditors.TextEdit();
            this.lookUpEditSelectAxis = new DevExpress.XtraEditors.LookUpEdit();
            this.simpleButtonStationAxisAxis = new DevExpress.XtraEditors.SimpleButton();
            this.textEditTrackWidthName = new DevExpress.XtraEditors.TextEdit();
            this.textEditTrackActualAxisName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemActualAxis = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSpurbreite = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupTrackWidthItems = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemStationAxisAxis = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSelectAxis = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSelectStartstation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSelectEndstation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTrackWidthEndstation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTrackWidthStartstation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTrackWidthValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCheckStationWert = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCheckStationAchse = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCheckStation3DLinie = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLinegroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3DLine = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.dxErrorProviderSpurbreiten = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboRelativ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit3DLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLinegroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStation3DLinie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRechts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLinks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStationAchse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTrackWidthValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLinear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBisStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStationWert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVonStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditSelectAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTrackWidthName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTrackActualAxisName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemActualAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSpurbreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTrackWidthItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStationAxisAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectStartstation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectEndstation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTrackWidthEndstation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTrackWidthStartstation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTrackWidthValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckStationWert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckStationAchse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckStation3DLinie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinegroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3DLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderSpurbreiten)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemSpurbreiteUebernehmen,
            this.barEditItemSpurbreiteFarbe,
            this.barCheckItemSpurbreiteZeichnen});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 8;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemColorEdit1,
            this.repositoryItemCheckEdit1});
            // 
            // bar2
            // 
            this.bar2.BarName = "Tools";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSpurbreiteUebernehmen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemSpurbreiteZeichnen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItemSpurbreiteFarbe)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Tools";
            // 
            // barButtonItemSpurbreiteUebernehmen
            // 
            this.barButtonItemSpurbreiteUebernehmen.Caption = "Spurbreite übernehmen";
            this.barButtonItemSpurbreiteUebernehmen.Id = 0;
            this.barButtonItemSpurbreiteUebernehmen.Name = "barButtonItemSpurbreiteUebernehmen";
            this.barButtonItemSpurbreiteUebernehmen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemSpurbreiteUebernehmen_ItemClick);
            // 
            // barCheckItemSpurbreiteZeichnen
            // 
            this.barCheckItemSpurbreiteZeichnen.Caption = "Spurbreite zeichnen";
            this.barCheckItemSpurbreiteZeichnen.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.barCheckItemSpurbreiteZeichnen.ContentHorizontalAlignment = DevExpress.XtraBars.BarItemContentAlignment.Center;
            this.barCheckItemSpurbreiteZeichnen.Id = 7;
            this.barCheckItemSpurbreiteZeichnen.Name = "barCheckItemSpurbreiteZeichnen";
            this.barCheckItemSpurbreiteZeichnen.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemSpurbreiteZeichnen_CheckedChanged);
            // 
            // barEditItemSpurbreiteFarbe
            // 
            this.barEditItemSpurbreiteFarbe.Caption = "Farbe";
            this.barEditItemSpurbreiteFarbe.Edit = this.repositoryItemColorEdit1;
            this.barEditItemSpurbreiteFarbe.Id = 3;
            this.barEditItemSpurbreiteFarbe.Name = "barEditItemSpurbreiteFarbe";
            // 
            // repositoryItemColorEdit1
            // 
            this.repositoryItemColorEdit1.AutoHeight = false;
            this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(391, 44);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 811);
            this.barDockControlBottom.Size = new System.Drawing.Size(391, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 44);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 767);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(391, 44);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 767);
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comboRelativ);
            this.layoutControl1.Controls.Add(this.comboBoxEdit3DLine);
            this.layoutControl1.Controls.Add(this.comboBoxEditLinegroup);
            this.layoutControl1.Controls.Add(this.checkEditStation3DLinie);
            this.layoutControl1.Controls.Add(this.checkEditRechts);
            this.layoutControl1.Controls.Add(this.checkEditLinks);
            this.layoutControl1.Controls.Add(this.checkEditStationAchse);
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControl1.Controls.Add(this.textEditTrackWidthValue);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.simpleButtonStationAxisEndstation);
            this.layoutControl1.Controls.Add(this.checkEditLinear);
            this.layoutControl1.Controls.Add(this.simpleButtonStationAxisStartstation);
            this.layoutControl1.Controls.Add(this.textEditBisStation);
            this.layoutControl1.Controls.Add(this.checkEditStationWert);
            this.layoutControl1.Controls.Add(this.textEditVonStation);
            this.layoutControl1.Controls.Add(this.lookUpEditSelectAxis);
            this.layoutControl1.Controls.Add(this.simpleButtonStationAxisAxis);
            this.layoutControl1.Controls.Add(this.textEditTrackWidthName);
            this.layoutControl1.Controls.Add(this.textEditTrackActualAxisName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 44);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(832, -855, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(391, 767);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboRelativ
            // 
            this.comboRelativ.Location = new System.Drawing.Point(101, 60);
            this.comboRelativ.MenuManager = this.barManager1;
            this.comboRelativ.Name = "comboRelativ";
            this.comboRelativ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboRelativ.Size = new System.Drawing.Size(278, 20);
            this.comboRelativ.StyleController = this.layoutControl1;
            this.comboRelativ.TabIndex = 22;
            this.comboRelativ.SelectedIndexChanged += new System.EventHandler(this.comboRelativ_SelectedIndexChanged);
            // 
            // comboBoxEdit3DLine
            // 
            this.comboBoxEdit3DLine.EnterMoveNextControl = true;
            this.comboBoxEdit3DLine.Location = new System.Drawing.Point(273, 184);
            this.comboBoxEdit3DLine.MenuManager = this.barManager1;
            this.comboBoxEdit3DLine.Name = "comboBoxEdit3DLine";
            this.comboBoxEdit3DLine.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.comboBoxEdit3DLine.Properties.Appearance.Options.UseForeColor = true;
            this.comboBoxEdit3DLine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit3DLine.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit3DLine.Size = new System.Drawing.Size(68, 20);
            this.comboBoxEdit3DLine.StyleController = this.layoutControl1;
            this.comboBoxEdit3DLine.TabIndex = 21;
            this.comboBoxEdit3DLine.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit3DLine_SelectedIndexChanged);
            this.comboBoxEdit3DLine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxEdit3DLine_KeyDown);
            // 
            // comboBoxEditLinegroup
            // 
            this.comboBoxEditLinegroup.Location = new System.Drawing.Point(113, 160);
            this.comboBoxEditLinegroup.MenuManager = this.barManager1;
            this.comboBoxEditLinegroup.Name = "comboBoxEditLinegroup";
            this.comboBoxEditLinegroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLinegroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditLinegroup.Size = new System.Drawing.Size(254, 20);
            this.comboBoxEditLinegroup.StyleController = this.layoutControl1;
            this.comboBoxEditLinegroup.TabIndex = 20;
            this.comboBoxEditLinegroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditLinegroup_SelectedIndexChanged);
            this.comboBoxEditLinegroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxEditLinegroup_KeyDown);
            // 
            // checkEditStation3DLinie
            // 
            this.checkEditStation3DLinie.Location = new System.Drawing.Point(255, 137);
            this.checkEditStation3DLinie.MenuManager = this.barManager1;
            this.checkEditStation3DLinie.Name = "checkEditStation3DLinie";
            this.checkEditStation3DLinie.Properties.Caption = "Station 3D-Linie";
            this.checkEditStation3DLinie.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditStation3DLinie.Size = new System.Drawing.Size(112, 19);
            this.checkEditStation3DLinie.StyleController = this.layoutControl1;
            this.checkEditStation3DLinie.TabIndex = 19;
            this.checkEditStation3DLinie.CheckedChanged += new System.EventHandler(this.checkEditStation3DLinie_CheckedChanged);
            // 
            // checkEditRechts
            // 
            this.checkEditRechts.Location = new System.Drawing.Point(205, 84);
            this.checkEditRechts.MenuManager = this.barManager1;
            this.checkEditRechts.Name = "checkEditRechts";
            this.checkEditRechts.Properties.Caption = "Rechts";
            this.checkEditRechts.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditRechts.Size = new System.Drawing.Size(85, 19);
            this.checkEditRechts.StyleController = this.layoutControl1;
            this.checkEditRechts.TabIndex = 4;
            this.checkEditRechts.CheckedChanged += new System.EventHandler(this.checkEditRechts_CheckedChanged);
            // 
            // checkEditLinks
            // 
            this.checkEditLinks.EditValue = true;
            this.checkEditLinks.Location = new System.Drawing.Point(108, 84);
            this.checkEditLinks.MenuManager = this.barManager1;
            this.checkEditLinks.Name = "checkEditLinks";
            this.checkEditLinks.Properties.Caption = "Links";
            this.checkEditLinks.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditLinks.Size = new System.Drawing.Size(93, 19);
            this.checkEditLinks.StyleController = this.layoutControl1;
            this.checkEditLinks.TabIndex = 3;
            this.checkEditLinks.CheckedChanged += new System.EventHandler(this.checkEditLinks_CheckedChanged);
            // 
            // checkEditStationAchse
            // 
            this.checkEditStationAchse.Location = new System.Drawing.Point(139, 137);
            this.checkEditStationAchse.MenuManager = this.barManager1;
            this.checkEditStationAchse.Name = "checkEditStationAchse";
            this.checkEditStationAchse.Properties.Caption = "Station Achse";
            this.checkEditStationAchse.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditStationAchse.Size = new System.Drawing.Size(112, 19);
            this.checkEditStationAchse.StyleController = this.layoutControl1;
            this.checkEditStationAchse.TabIndex = 6;
            this.checkEditStationAchse.CheckedChanged += new System.EventHandler(this.checkEditStationAchse_CheckedChanged);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(24, 303);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(343, 22);
            this.simpleButton1.StyleController = this.layoutControl1;
            this.simpleButton1.TabIndex = 11;
            this.simpleButton1.Text = "Spur anfügen";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.simpleButton1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.simpleButton1_KeyDown);
            // 
            // textEditTrackWidthValue
            // 
            this.textEditTrackWidthValue.EnterMoveNextControl = true;
            this.textEditTrackWidthValue.Location = new System.Drawing.Point(113, 256);
            this.textEditTrackWidthValue.MenuManager = this.barManager1;
            this.textEditTrackWidthValue.Name = "textEditTrackWidthValue";
            this.textEditTrackWidthValue.Size = new System.Drawing.Size(254, 20);
            this.textEditTrackWidthValue.StyleController = this.layoutControl1;
            this.textEditTrackWidthValue.TabIndex = 10;
            this.textEditTrackWidthValue.EditValueChanged += new System.EventHandler(this.textEditTrackWidthValue_EditValueChanged);
            this.textEditTrackWidthValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditTrackWidthValue_KeyDown);
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(24, 329);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.MenuManager = this.barManager1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(343, 414);
            this.gridControl1.TabIndex = 15;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.DataSourceChanged += new System.EventHandler(this.gridControl1_DataSourceChanged);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView1_RowCellStyle);
            this.gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView1_ShowingEditor);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView1_ValidateRow);
            this.gridView1.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gridView1_RowUpdated);
            this.gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);
            this.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
            // 
            // simpleButtonStationAxisEndstation
            // 
            this.simpleButtonStationAxisEndstation.Location = new System.Drawing.Point(345, 232);
            this.simpleButtonStationAxisEndstation.Name = "simpleButtonStationAxisEndstation";
            this.simpleButtonStationAxisEndstation.Size = new System.Drawing.Size(22, 20);
            this.simpleButtonStationAxisEndstation.StyleController = this.layoutControl1;
            this.simpleButtonStationAxisEndstation.TabIndex = 14;
            this.simpleButtonStationAxisEndstation.ToolTip = "Endstation in der Zeichenfläche wählen";
            this.simpleButtonStationAxisEndstation.Click += new System.EventHandler(this.simpleButtonStationAxisEndstation_Click);
            // 
            // checkEditLinear
            // 
            this.checkEditLinear.Location = new System.Drawing.Point(24, 280);
            this.checkEditLinear.MenuManager = this.barManager1;
            this.checkEditLinear.Name = "checkEditLinear";
            this.checkEditLinear.Properties.Caption = "Linear";
            this.checkEditLinear.Size = new System.Drawing.Size(343, 19);
            this.checkEditLinear.StyleController = this.layoutControl1;
            this.checkEditLinear.TabIndex = 18;
            // 
            // simpleButtonStationAxisStartstation
            // 
            this.simpleButtonStationAxisStartstation.Location = new System.Drawing.Point(345, 208);
            this.simpleButtonStationAxisStartstation.Name = "simpleButtonStationAxisStartstation";
            this.simpleButtonStationAxisStartstation.Size = new System.Drawing.Size(22, 20);
            this.simpleButtonStationAxisStartstation.StyleController = this.layoutControl1;
            this.simpleButtonStationAxisStartstation.TabIndex = 13;
            this.simpleButtonStationAxisStartstation.ToolTip = "Station in der Zeichenfläche wählen";
            this.simpleButtonStationAxisStartstation.Click += new System.EventHandler(this.simpleButtonStationAxisStartstation_Click);
            // 
            // textEditBisStation
            // 
            this.textEditBisStation.EnterMoveNextControl = true;
            this.textEditBisStation.Location = new System.Drawing.Point(113, 232);
            this.textEditBisStation.MenuManager = this.barManager1;
            this.textEditBisStation.Name = "textEditBisStation";
            this.textEditBisStation.Properties.DisplayFormat.FormatString = "n3";
            this.textEditBisStation.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.textEditBisStation.Size = new System.Drawing.Size(228, 20);
            this.textEditBisStation.StyleController = this.layoutControl1;
            this.textEditBisStation.TabIndex = 9;
            this.textEditBisStation.EditValueChanged += new System.EventHandler(this.textEditBisStation_EditValueChanged);
            this.textEditBisStation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditBisStation_KeyDown);
            // 
            // checkEditStationWert
            // 
            this.checkEditStationWert.EditValue = true;
            this.checkEditStationWert.Location = new System.Drawing.Point(24, 137);
            this.checkEditStationWert.MenuManager = this.barManager1;
            this.checkEditStationWert.Name = "checkEditStationWert";
            this.checkEditStationWert.Properties.Caption = "Stationswert";
            this.checkEditStationWert.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditStationWert.Size = new System.Drawing.Size(111, 19);
            this.checkEditStationWert.StyleController = this.layoutControl1;
            this.checkEditStationWert.TabIndex = 5;
            this.checkEditStationWert.CheckedChanged += new System.EventHandler(this.checkEditStationWert_CheckedChanged);
            // 
            // textEditVonStation
            // 
            this.textEditVonStation.EnterMoveNextControl = true;
            this.textEditVonStation.Location = new System.Drawing.Point(113, 208);
            this.textEditVonStation.MenuManager = this.barManager1;
            this.textEditVonStation.Name = "textEditVonStation";
            this.textEditVonStation.Properties.DisplayFormat.FormatString = "n3";
            this.textEditVonStation.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.textEditVonStation.Size = new System.Drawing.Size(228, 20);
            this.textEditVonStation.StyleController = this.layoutControl1;
            this.textEditVonStation.TabIndex = 8;
            this.textEditVonStation.EditValueChanged += new System.EventHandler(this.textEditVonStation_EditValueChanged);
            this.textEditVonStation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditVonStation_KeyDown);
            // 
            // lookUpEditSelectAxis
            // 
            this.lookUpEditSelectAxis.EnterMoveNextControl = true;
            this.lookUpEditSelectAxis.Location = new System.Drawing.Point(113, 184);
            this.lookUpEditSelectAxis.MenuManager = this.barManager1;
            this.lookUpEditSelectAxis.Name = "lookUpEditSelectAxis";
            this.lookUpEditSelectAxis.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lookUpEditSelectAxis.Properties.Appearance.Options.UseForeColor = true;
            this.lookUpEditSelectAxis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEditSelectAxis.Properties.NullText = "";
            this.lookUpEditSelectAxis.Size = new System.Drawing.Size(67, 20);
            this.lookUpEditSelectAxis.StyleController = this.layoutControl1;
            this.lookUpEditSelectAxis.TabIndex = 7;
            this.lookUpEditSelectAxis.EditValueChanged += new System.EventHandler(this.lookUpEditSelectAxis_EditValueChanged);
            this.lookUpEditSelectAxis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lookUpEditSelectAxis_KeyDown);
            // 
            // simpleButtonStationAxisAxis
            // 
            this.simpleButtonStationAxisAxis.Location = new System.Drawing.Point(345, 184);
            this.simpleButtonStationAxisAxis.Name = "simpleButtonStationAxisAxis";
            this.simpleButtonStationAxisAxis.Size = new System.Drawing.Size(22, 20);
            this.simpleButtonStationAxisAxis.StyleController = this.layoutControl1;
            this.simpleButtonStationAxisAxis.TabIndex = 12;
            this.simpleButtonStationAxisAxis.ToolTip = "Achse in der Zeichenfläche wählen";
            this.simpleButtonStationAxisAxis.Click += new System.EventHandler(this.simpleButtonStationAxisAxis_Click);
            // 
            // textEditTrackWidthName
            // 
            this.textEditTrackWidthName.Location = new System.Drawing.Point(101, 36);
            this.textEditTrackWidthName.MenuManager = this.barManager1;
            this.textEditTrackWidthName.Name = "textEditTrackWidthName";
            this.textEditTrackWidthName.Size = new System.Drawing.Size(278, 20);
            this.textEditTrackWidthName.StyleController = this.layoutControl1;
            this.textEditTrackWidthName.TabIndex = 2;
            this.textEditTrackWidthName.EditValueChanged += new System.EventHandler(this.textEditTrackWidthName_EditValueChanged);
            // 
            // textEditTrackActualAxisName
            // 
            this.textEditTrackActualAxisName.Enabled = false;
            this.textEditTrackActualAxisName.Location = new System.Drawing.Point(101, 12);
            this.textEditTrackActualAxisName.MenuManager = this.barManager1;
            this.textEditTrackActualAxisName.Name = "textEditTrackActualAxisName";
            this.textEditTrackActualAxisName.Size = new System.Drawing.Size(278, 20);
            this.textEditTrackActualAxisName.StyleController = this.layoutControl1;
            this.textEditTrackActualAxisName.TabIndex = 1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemActualAxis,
            this.layoutControlItemSpurbreite,
            this.layoutControlGroupTrackWidthItems,
            this.layoutControlItem2,
            this.layoutControlItem6,
            this.emptySpaceItem2,
            this.emptySpaceItem1,
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(391, 767);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemActualAxis
            // 
            this.layoutControlItemActualAxis.Control = this.textEditTrackActualAxisName;
            this.layoutControlItemActualAxis.CustomizationFormText = "Aktuelle Achse";
            this.layoutControlItemActualAxis.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemActualAxis.Name = "layoutControlItemActualAxis";
            this.layoutControlItemActualAxis.Size = new System.Drawing.Size(371, 24);
            this.layoutControlItemActualAxis.Text = "Aktuelle Achse";
            this.layoutControlItemActualAxis.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItemSpurbreite
            // 
            this.layoutControlItemSpurbreite.Control = this.textEditTrackWidthName;
            this.layoutControlItemSpurbreite.CustomizationFormText = "Spurbreite";
            this.layoutControlItemSpurbreite.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemSpurbreite.Name = "layoutControlItemSpurbreite";
            this.layoutControlItemSpurbreite.Size = new System.Drawing.Size(371, 24);
            this.layoutControlItemSpurbreite.Text = "Spurbreite";
            this.layoutControlItemSpurbreite.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlGroupTrackWidthItems
            // 
            this.layoutControlGroupTrackWidthItems.CustomizationFormText = "Spurbreitenelemente";
            this.layoutControlGroupTrackWidthItems.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.layoutControlGroupTrackWidthItems.ExpandButtonVisible = true;
            this.layoutControlGroupTrackWidthItems.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemStationAxisAxis,
            this.layoutControlItemSelectAxis,
            this.layoutControlItemSelectStartstation,
            this.layoutControlItemSelectEndstation,
            this.layoutControlItemTrackWidthEndstation,
            this.layoutControlItemTrackWidthStartstation,
            this.layoutControlItemTrackWidthValue,
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.layoutControlItem10,
            this.layoutControlItemCheckStationWert,
            this.layoutControlItemCheckStationAchse,
            this.layoutControlItemCheckStation3DLinie,
            this.layoutControlItemLinegroup,
            this.layoutControlItem3DLine});
            this.layoutControlGroupTrackWidthItems.Location = new System.Drawing.Point(0, 95);
            this.layoutControlGroupTrackWidthItems.Name = "layoutControlGroupTrackWidthItems";
            this.layoutControlGroupTrackWidthItems.Size = new System.Drawing.Size(371, 652);
            this.layoutControlGroupTrackWidthItems.Text = "Spurbreitenelemente";
            // 
            // layoutControlItemStationAxisAxis
            // 
            this.layoutControlItemStationAxisAxis.Control = this.lookUpEditSelectAxis;
            this.layoutControlItemStationAxisAxis.CustomizationFormText = "Achse";
            this.layoutControlItemStationAxisAxis.Location = new System.Drawing.Point(0, 47);
            this.layoutControlItemStationAxisAxis.Name = "layoutControlItemStationAxisAxis";
            this.layoutControlItemStationAxisAxis.Size = new System.Drawing.Size(160, 24);
            this.layoutControlItemStationAxisAxis.Text = "Achse";
            this.layoutControlItemStationAxisAxis.TextSize = new System.Drawing.Size(86, 13);
            this.layoutControlItemStationAxisAxis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemSelectAxis
            // 
            this.layoutControlItemSelectAxis.Control = this.simpleButtonStationAxisAxis;
            this.layoutControlItemSelectAxis.CustomizationFormText = "layoutControlItemSelectAxis";
            this.layoutControlItemSelectAxis.Location = new System.Drawing.Point(321, 47);
            this.layoutControlItemSelectAxis.MaxSize = new System.Drawing.Size(26, 24);
            this.layoutControlItemSelectAxis.MinSize = new System.Drawing.Size(26, 24);
            this.layoutControlItemSelectAxis.Name = "layoutControlItemSelectAxis";
            this.layoutControlItemSelectAxis.Size = new System.Drawing.Size(26, 24);
            this.layoutControlItemSelectAxis.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSelectAxis.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSelectAxis.TextVisible = false;
            this.layoutControlItemSelectAxis.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemSelectStartstation
            // 
            this.layoutControlItemSelectStartstation.Control = this.simpleButtonStationAxisStartstation;
            this.layoutControlItemSelectStartstation.CustomizationFormText = "layoutControlItemSelectStartstation";
            this.layoutControlItemSelectStartstation.Location = new System.Drawing.Point(321, 71);
            this.layoutControlItemSelectStartstation.MaxSize = new System.Drawing.Size(26, 24);
            this.layoutControlItemSelectStartstation.MinSize = new System.Drawing.Size(26, 24);
            this.layoutControlItemSelectStartstation.Name = "layoutControlItemSelectStartstation";
            this.layoutControlItemSelectStartstation.Size = new System.Drawing.Size(26, 24);
            this.layoutControlItemSelectStartstation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSelectStartstation.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSelectStartstation.TextVisible = false;
            // 
            // layoutControlItemSelectEndstation
            // 
            this.layoutControlItemSelectEndstation.Control = this.simpleButtonStationAxisEndstation;
            this.layoutControlItemSelectEndstation.CustomizationFormText = "layoutControlItemSelectEndstation";
            this.layoutControlItemSelectEndstation.Location = new System.Drawing.Point(321, 95);
            this.layoutControlItemSelectEndstation.MaxSize = new System.Drawing.Size(26, 24);
            this.layoutControlItemSelectEndstation.MinSize = new System.Drawing.Size(26, 24);
            this.layoutControlItemSelectEndstation.Name = "layoutControlItemSelectEndstation";
            this.layoutControlItemSelectEndstation.Size = new System.Drawing.Size(26, 24);
            this.layoutControlItemSelectEndstation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSelectEndstation.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSelectEndstation.TextVisible = false;
            this.layoutControlItemSelectEndstation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemTrackWidthEndstation
            // 
            this.layoutControlItemTrackWidthEndstation.Control = this.textEditBisStation;
            this.layoutControlItemTrackWidthEndstation.CustomizationFormText = "Endstation";
            this.layoutControlItemTrackWidthEndstation.Location = new System.Drawing.Point(0, 95);
            this.layoutControlItemTrackWidthEndstation.Name = "layoutControlItemTrackWidthEndstation";
            this.layoutControlItemTrackWidthEndstation.Size = new System.Drawing.Size(321, 24);
            this.layoutControlItemTrackWidthEndstation.Text = "Endstation";
            this.layoutControlItemTrackWidthEndstation.TextSize = new System.Drawing.Size(86, 13);
            this.layoutControlItemTrackWidthEndstation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemTrackWidthStartstation
            // 
            this.layoutControlItemTrackWidthStartstation.Control = this.textEditVonStation;
            this.layoutControlItemTrackWidthStartstation.CustomizationFormText = "Startstation";
            this.layoutControlItemTrackWidthStartstation.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItemTrackWidthStartstation.Name = "layoutControlItemTrackWidthStartstation";
            this.layoutControlItemTrackWidthStartstation.Size = new System.Drawing.Size(321, 24);
            this.layoutControlItemTrackWidthStartstation.Text = "StartStationvalue";
            this.layoutControlItemTrackWidthStartstation.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItemTrackWidthValue
            // 
            this.layoutControlItemTrackWidthValue.Control = this.textEditTrackWidthValue;
            this.layoutControlItemTrackWidthValue.CustomizationFormText = "Wert";
            this.layoutControlItemTrackWidthValue.Location = new System.Drawing.Point(0, 119);
            this.layoutControlItemTrackWidthValue.Name = "layoutControlItemTrackWidthValue";
            this.layoutControlItemTrackWidthValue.Size = new System.Drawing.Size(347, 24);
            this.layoutControlItemTrackWidthValue.Text = "Wert";
            this.layoutControlItemTrackWidthValue.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButton1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 166);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(347, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkEditLinear;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 143);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(347, 23);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.gridControl1;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(347, 418);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItemCheckStationWert
            // 
            this.layoutControlItemCheckStationWert.Control = this.checkEditStationWert;
            this.layoutControlItemCheckStationWert.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItemCheckStationWert.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemCheckStationWert.Name = "layoutControlItemCheckStationWert";
            this.layoutControlItemCheckStationWert.Size = new System.Drawing.Size(115, 23);
            this.layoutControlItemCheckStationWert.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCheckStationWert.TextVisible = false;
            // 
            // layoutControlItemCheckStationAchse
            // 
            this.layoutControlItemCheckStationAchse.Control = this.checkEditStationAchse;
            this.layoutControlItemCheckStationAchse.CustomizationFormText = "layoutControlItemCheckStationAchse";
            this.layoutControlItemCheckStationAchse.Location = new System.Drawing.Point(115, 0);
            this.layoutControlItemCheckStationAchse.Name = "layoutControlItemCheckStationAchse";
            this.layoutControlItemCheckStationAchse.Size = new System.Drawing.Size(116, 23);
            this.layoutControlItemCheckStationAchse.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCheckStationAchse.TextVisible = false;
            // 
            // layoutControlItemCheckStation3DLinie
            // 
            this.layoutControlItemCheckStation3DLinie.Control = this.checkEditStation3DLinie;
            this.layoutControlItemCheckStation3DLinie.Location = new System.Drawing.Point(231, 0);
            this.layoutControlItemCheckStation3DLinie.Name = "layoutControlItemCheckStation3DLinie";
            this.layoutControlItemCheckStation3DLinie.Size = new System.Drawing.Size(116, 23);
            this.layoutControlItemCheckStation3DLinie.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCheckStation3DLinie.TextVisible = false;
            // 
            // layoutControlItemLinegroup
            // 
            this.layoutControlItemLinegroup.Control = this.comboBoxEditLinegroup;
            this.layoutControlItemLinegroup.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItemLinegroup.Name = "layoutControlItemLinegroup";
            this.layoutControlItemLinegroup.Size = new System.Drawing.Size(347, 24);
            this.layoutControlItemLinegroup.Text = "Liniengruppe";
            this.layoutControlItemLinegroup.TextSize = new System.Drawing.Size(86, 13);
            this.layoutControlItemLinegroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem3DLine
            // 
            this.layoutControlItem3DLine.Control = this.comboBoxEdit3DLine;
            this.layoutControlItem3DLine.Location = new System.Drawing.Point(160, 47);
            this.layoutControlItem3DLine.Name = "layoutControlItem3DLine";
            this.layoutControlItem3DLine.Size = new System.Drawing.Size(161, 24);
            this.layoutControlItem3DLine.Text = "3D-Linie";
            this.layoutControlItem3DLine.TextSize = new System.Drawing.Size(86, 13);
            this.layoutControlItem3DLine.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.comboRelativ;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(371, 24);
            this.layoutControlItem4.Text = "Relativ zu";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEditLinks;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(96, 72);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(97, 23);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkEditRechts;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(193, 72);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(89, 23);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(96, 23);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(282, 72);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(89, 23);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // dxErrorProviderSpurbreiten
            // 
            this.dxErrorProviderSpurbreiten.ContainerControl = this;
            // 
            // xctrlAMSpurbreiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlAMSpurbreiten";
            this.Size = new System.Drawing.Size(391, 811);
            this.Load += new System.EventHandler(this.xctrlAMSpurbreiten_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboRelativ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit3DLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLinegroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStation3DLinie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRechts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLinks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStationAchse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTrackWidthValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLinear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBisStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStationWert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVonStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditSelectAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTrackWidthName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTrackActualAxisName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemActualAxis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSpurbreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTrackWidthItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStationAxisAxis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectAxis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectStartstation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectEndstation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTrackWidthEndstation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTrackWidthStartstation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTrackWidthValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckStationWert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckStationAchse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckStation3DLinie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinegroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3DLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProviderSpurbreiten)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditTrackActualAxisName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemActualAxis;
        private DevExpress.XtraEditors.TextEdit textEditTrackWidthName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSpurbreite;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonStationAxisEndstation;
        private DevExpress.XtraEditors.SimpleButton simpleButtonStationAxisStartstation;
        private DevExpress.XtraEditors.SimpleButton simpleButtonStationAxisAxis;
        private DevExpress.XtraEditors.TextEdit textEditBisStation;
        private DevExpress.XtraEditors.TextEdit textEditVonStation;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditSelectAxis;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTrackWidthEndstation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTrackWidthStartstation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStationAxisAxis;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelectAxis;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelectStartstation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelectEndstation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSpurbreiteUebernehmen;
        private DevExpress.XtraEditors.CheckEdit checkEditLinear;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit textEditTrackWidthValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTrackWidthValue;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProviderSpurbreiten;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTrackWidthItems;
        private DevExpress.XtraEditors.CheckEdit checkEditStationAchse;
        private DevExpress.XtraEditors.CheckEdit checkEditStationWert;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCheckStationWert;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCheckStationAchse;
        private DevExpress.XtraEditors.CheckEdit checkEditRechts;
        private DevExpress.XtraEditors.CheckEdit checkEditLinks;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        public DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.CheckEdit checkEditStation3DLinie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCheckStation3DLinie;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLinegroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLinegroup;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit3DLine;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3DLine;
        private DevExpress.XtraBars.BarEditItem barEditItemSpurbreiteFarbe;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraBars.BarCheckItem barCheckItemSpurbreiteZeichnen;
        private DevExpress.XtraEditors.ComboBoxEdit comboRelativ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
