namespace lorsaTra.easyVL
{
    partial class xctrlSupplyPipeTypeDefinition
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lc_comboBoxEditMaterial = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxEditMaterial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCancel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditLinienstil = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlWandstaerke = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDurchmesser = new DevExpress.XtraEditors.LabelControl();
            this.colorEditFarbe = new DevExpress.XtraEditors.ColorEdit();
            this.textEditWandstaerke = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditSparte = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControlLeitung = new DevExpress.XtraGrid.GridControl();
            this.gridViewLeitung = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.checkedListBoxControlPositionen = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.textEditDurchmesser = new DevExpress.XtraEditors.TextEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditDurchmesser = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkedListBoxControlPositionen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_gridControlLeitung = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditSparte = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditWandstaerke = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_colorEditFarbe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlDurchmesser = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlWandstaerke = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditLinienstil = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaterial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLinienstil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditFarbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWandstaerke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSparte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLeitung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLeitung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlPositionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDurchmesser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDurchmesser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlPositionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlLeitung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditSparte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditWandstaerke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorEditFarbe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlDurchmesser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlWandstaerke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLinienstil)).BeginInit();
            this.SuspendLayout();
            // 
            // lc_comboBoxEditMaterial
            // 
            this.lc_comboBoxEditMaterial.Control = this.comboBoxEditMaterial;
            this.lc_comboBoxEditMaterial.CustomizationFormText = "Material:";
            this.lc_comboBoxEditMaterial.Location = new System.Drawing.Point(0, 96);
            this.lc_comboBoxEditMaterial.Name = "lc_comboBoxEditMaterial";
            this.lc_comboBoxEditMaterial.Size = new System.Drawing.Size(671, 24);
            this.lc_comboBoxEditMaterial.Text = "Material:";
            this.lc_comboBoxEditMaterial.TextSize = new System.Drawing.Size(93, 13);
            // 
            // comboBoxEditMaterial
            // 
            this.comboBoxEditMaterial.Location = new System.Drawing.Point(117, 108);
            this.comboBoxEditMaterial.MenuManager = this.barManager1;
            this.comboBoxEditMaterial.Name = "comboBoxEditMaterial";
            this.comboBoxEditMaterial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMaterial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditMaterial.Size = new System.Drawing.Size(562, 20);
            this.comboBoxEditMaterial.StyleController = this.layoutControl1;
            this.comboBoxEditMaterial.TabIndex = 13;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemNew,
            this.barButtonItemOpen,
            this.barButtonItemSave,
            this.barButtonItemCancel,
            this.barButtonItemDelete});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 7;
            this.barManager1.OptionsLayout.AllowAddNewItems = false;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCancel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barButtonItemNew
            // 
            this.barButtonItemNew.Caption = "Neu";
            this.barButtonItemNew.Id = 0;
            this.barButtonItemNew.Name = "barButtonItemNew";
            this.barButtonItemNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNew_ItemClick);
            // 
            // barButtonItemOpen
            // 
            this.barButtonItemOpen.Caption = "Bearbeiten";
            this.barButtonItemOpen.Id = 1;
            this.barButtonItemOpen.Name = "barButtonItemOpen";
            this.barButtonItemOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpen_ItemClick);
            // 
            // barButtonItemSave
            // 
            this.barButtonItemSave.Caption = "Speichern";
            this.barButtonItemSave.Id = 2;
            this.barButtonItemSave.Name = "barButtonItemSave";
            this.barButtonItemSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSave_ItemClick);
            // 
            // barButtonItemCancel
            // 
            this.barButtonItemCancel.Caption = "Abbrechen";
            this.barButtonItemCancel.Id = 3;
            this.barButtonItemCancel.Name = "barButtonItemCancel";
            this.barButtonItemCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCancel_ItemClick);
            // 
            // barButtonItemDelete
            // 
            this.barButtonItemDelete.Caption = "Löschen";
            this.barButtonItemDelete.Id = 4;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelete_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(691, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 580);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(691, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 560);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(691, 20);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 560);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comboBoxEditLinienstil);
            this.layoutControl1.Controls.Add(this.labelControlWandstaerke);
            this.layoutControl1.Controls.Add(this.labelControlDurchmesser);
            this.layoutControl1.Controls.Add(this.colorEditFarbe);
            this.layoutControl1.Controls.Add(this.textEditWandstaerke);
            this.layoutControl1.Controls.Add(this.comboBoxEditSparte);
            this.layoutControl1.Controls.Add(this.comboBoxEditMaterial);
            this.layoutControl1.Controls.Add(this.gridControlLeitung);
            this.layoutControl1.Controls.Add(this.checkedListBoxControlPositionen);
            this.layoutControl1.Controls.Add(this.textEditDurchmesser);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 20);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(691, 560);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEditLinienstil
            // 
            this.comboBoxEditLinienstil.Location = new System.Drawing.Point(117, 156);
            this.comboBoxEditLinienstil.MenuManager = this.barManager1;
            this.comboBoxEditLinienstil.Name = "comboBoxEditLinienstil";
            this.comboBoxEditLinienstil.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLinienstil.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLinienstil.Size = new System.Drawing.Size(562, 20);
            this.comboBoxEditLinienstil.StyleController = this.layoutControl1;
            this.comboBoxEditLinienstil.TabIndex = 19;
            // 
            // labelControlWandstaerke
            // 
            this.labelControlWandstaerke.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlWandstaerke.Appearance.Options.UseFont = true;
            this.labelControlWandstaerke.Location = new System.Drawing.Point(611, 60);
            this.labelControlWandstaerke.Name = "labelControlWandstaerke";
            this.labelControlWandstaerke.Size = new System.Drawing.Size(68, 20);
            this.labelControlWandstaerke.StyleController = this.layoutControl1;
            this.labelControlWandstaerke.TabIndex = 18;
            this.labelControlWandstaerke.Text = "[mm]";
            // 
            // labelControlDurchmesser
            // 
            this.labelControlDurchmesser.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlDurchmesser.Appearance.Options.UseFont = true;
            this.labelControlDurchmesser.Location = new System.Drawing.Point(611, 36);
            this.labelControlDurchmesser.Name = "labelControlDurchmesser";
            this.labelControlDurchmesser.Size = new System.Drawing.Size(68, 20);
            this.labelControlDurchmesser.StyleController = this.layoutControl1;
            this.labelControlDurchmesser.TabIndex = 17;
            this.labelControlDurchmesser.Text = "[mm]";
            // 
            // colorEditFarbe
            // 
            this.colorEditFarbe.EditValue = System.Drawing.Color.Empty;
            this.colorEditFarbe.Enabled = false;
            this.colorEditFarbe.Location = new System.Drawing.Point(117, 132);
            this.colorEditFarbe.MenuManager = this.barManager1;
            this.colorEditFarbe.Name = "colorEditFarbe";
            this.colorEditFarbe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditFarbe.Size = new System.Drawing.Size(562, 20);
            this.colorEditFarbe.StyleController = this.layoutControl1;
            this.colorEditFarbe.TabIndex = 16;
            this.colorEditFarbe.EditValueChanged += new System.EventHandler(this.colorEditFarbe_EditValueChanged);
            // 
            // textEditWandstaerke
            // 
            this.textEditWandstaerke.Location = new System.Drawing.Point(117, 60);
            this.textEditWandstaerke.MenuManager = this.barManager1;
            this.textEditWandstaerke.Name = "textEditWandstaerke";
            this.textEditWandstaerke.Size = new System.Drawing.Size(490, 20);
            this.textEditWandstaerke.StyleController = this.layoutControl1;
            this.textEditWandstaerke.TabIndex = 15;
            // 
            // comboBoxEditSparte
            // 
            this.comboBoxEditSparte.Location = new System.Drawing.Point(117, 84);
            this.comboBoxEditSparte.MenuManager = this.barManager1;
            this.comboBoxEditSparte.Name = "comboBoxEditSparte";
            this.comboBoxEditSparte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSparte.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditSparte.Size = new System.Drawing.Size(562, 20);
            this.comboBoxEditSparte.StyleController = this.layoutControl1;
            this.comboBoxEditSparte.TabIndex = 14;
            this.comboBoxEditSparte.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSparte_SelectedIndexChanged);
            // 
            // gridControlLeitung
            // 
            this.gridControlLeitung.Location = new System.Drawing.Point(12, 321);
            this.gridControlLeitung.MainView = this.gridViewLeitung;
            this.gridControlLeitung.MenuManager = this.barManager1;
            this.gridControlLeitung.Name = "gridControlLeitung";
            this.gridControlLeitung.Size = new System.Drawing.Size(667, 227);
            this.gridControlLeitung.TabIndex = 8;
            this.gridControlLeitung.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLeitung});
            this.gridControlLeitung.Click += new System.EventHandler(this.gridControlLeitung_Click);
            // 
            // gridViewLeitung
            // 
            this.gridViewLeitung.GridControl = this.gridControlLeitung;
            this.gridViewLeitung.Name = "gridViewLeitung";
            this.gridViewLeitung.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewLeitung.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewLeitung.OptionsBehavior.Editable = false;
            this.gridViewLeitung.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewLeitung.OptionsCustomization.AllowFilter = false;
            this.gridViewLeitung.OptionsCustomization.AllowSort = false;
            this.gridViewLeitung.OptionsFilter.AllowFilterEditor = false;
            this.gridViewLeitung.OptionsMenu.EnableColumnMenu = false;
            this.gridViewLeitung.OptionsView.ShowGroupPanel = false;
            this.gridViewLeitung.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewLeitung_FocusedRowChanged);
            // 
            // checkedListBoxControlPositionen
            // 
            this.checkedListBoxControlPositionen.CheckOnClick = true;
            this.checkedListBoxControlPositionen.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxControlPositionen.Location = new System.Drawing.Point(12, 180);
            this.checkedListBoxControlPositionen.Name = "checkedListBoxControlPositionen";
            this.checkedListBoxControlPositionen.Size = new System.Drawing.Size(667, 137);
            this.checkedListBoxControlPositionen.StyleController = this.layoutControl1;
            this.checkedListBoxControlPositionen.TabIndex = 7;
            // 
            // textEditDurchmesser
            // 
            this.textEditDurchmesser.Location = new System.Drawing.Point(117, 36);
            this.textEditDurchmesser.MenuManager = this.barManager1;
            this.textEditDurchmesser.Name = "textEditDurchmesser";
            this.textEditDurchmesser.Size = new System.Drawing.Size(490, 20);
            this.textEditDurchmesser.StyleController = this.layoutControl1;
            this.textEditDurchmesser.TabIndex = 5;
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(117, 12);
            this.textEditName.MenuManager = this.barManager1;
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(562, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditDurchmesser,
            this.lc_checkedListBoxControlPositionen,
            this.lc_gridControlLeitung,
            this.lc_comboBoxEditMaterial,
            this.lc_comboBoxEditSparte,
            this.lc_textEditName,
            this.lc_textEditWandstaerke,
            this.lc_colorEditFarbe,
            this.lc_labelControlDurchmesser,
            this.lc_labelControlWandstaerke,
            this.lc_comboBoxEditLinienstil});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(691, 560);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditDurchmesser
            // 
            this.lc_textEditDurchmesser.Control = this.textEditDurchmesser;
            this.lc_textEditDurchmesser.CustomizationFormText = "Durchmesser";
            this.lc_textEditDurchmesser.Location = new System.Drawing.Point(0, 24);
            this.lc_textEditDurchmesser.Name = "lc_textEditDurchmesser";
            this.lc_textEditDurchmesser.Size = new System.Drawing.Size(599, 24);
            this.lc_textEditDurchmesser.Text = "Durchmesser:";
            this.lc_textEditDurchmesser.TextSize = new System.Drawing.Size(93, 13);
            // 
            // lc_checkedListBoxControlPositionen
            // 
            this.lc_checkedListBoxControlPositionen.Control = this.checkedListBoxControlPositionen;
            this.lc_checkedListBoxControlPositionen.CustomizationFormText = "lc_checkedListBoxControlPositionen";
            this.lc_checkedListBoxControlPositionen.Location = new System.Drawing.Point(0, 168);
            this.lc_checkedListBoxControlPositionen.Name = "lc_checkedListBoxControlPositionen";
            this.lc_checkedListBoxControlPositionen.Size = new System.Drawing.Size(671, 141);
            this.lc_checkedListBoxControlPositionen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkedListBoxControlPositionen.TextVisible = false;
            // 
            // lc_gridControlLeitung
            // 
            this.lc_gridControlLeitung.Control = this.gridControlLeitung;
            this.lc_gridControlLeitung.CustomizationFormText = "lc_gridControlLeitung";
            this.lc_gridControlLeitung.Location = new System.Drawing.Point(0, 309);
            this.lc_gridControlLeitung.Name = "lc_gridControlLeitung";
            this.lc_gridControlLeitung.Size = new System.Drawing.Size(671, 231);
            this.lc_gridControlLeitung.TextSize = new System.Drawing.Size(0, 0);
            this.lc_gridControlLeitung.TextVisible = false;
            // 
            // lc_comboBoxEditSparte
            // 
            this.lc_comboBoxEditSparte.Control = this.comboBoxEditSparte;
            this.lc_comboBoxEditSparte.CustomizationFormText = "Sparte:";
            this.lc_comboBoxEditSparte.Location = new System.Drawing.Point(0, 72);
            this.lc_comboBoxEditSparte.Name = "lc_comboBoxEditSparte";
            this.lc_comboBoxEditSparte.Size = new System.Drawing.Size(671, 24);
            this.lc_comboBoxEditSparte.Text = "Sparte:";
            this.lc_comboBoxEditSparte.TextSize = new System.Drawing.Size(93, 13);
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "Bezeichnung:";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditName.Name = "lc_textEditName";
            this.lc_textEditName.Size = new System.Drawing.Size(671, 24);
            this.lc_textEditName.Text = "Bezeichnung:";
            this.lc_textEditName.TextSize = new System.Drawing.Size(93, 13);
            // 
            // lc_textEditWandstaerke
            // 
            this.lc_textEditWandstaerke.Control = this.textEditWandstaerke;
            this.lc_textEditWandstaerke.CustomizationFormText = "Wandstärke:";
            this.lc_textEditWandstaerke.Location = new System.Drawing.Point(0, 48);
            this.lc_textEditWandstaerke.Name = "lc_textEditWandstaerke";
            this.lc_textEditWandstaerke.Size = new System.Drawing.Size(599, 24);
            this.lc_textEditWandstaerke.Text = "Wandstärke:";
            this.lc_textEditWandstaerke.TextSize = new System.Drawing.Size(93, 13);
            // 
            // lc_colorEditFarbe
            // 
            this.lc_colorEditFarbe.Control = this.colorEditFarbe;
            this.lc_colorEditFarbe.Location = new System.Drawing.Point(0, 120);
            this.lc_colorEditFarbe.Name = "lc_colorEditFarbe";
            this.lc_colorEditFarbe.Size = new System.Drawing.Size(671, 24);
            this.lc_colorEditFarbe.Text = "Farbe:";
            this.lc_colorEditFarbe.TextSize = new System.Drawing.Size(93, 13);
            // 
            // lc_labelControlDurchmesser
            // 
            this.lc_labelControlDurchmesser.Control = this.labelControlDurchmesser;
            this.lc_labelControlDurchmesser.Location = new System.Drawing.Point(599, 24);
            this.lc_labelControlDurchmesser.MaxSize = new System.Drawing.Size(72, 0);
            this.lc_labelControlDurchmesser.MinSize = new System.Drawing.Size(72, 15);
            this.lc_labelControlDurchmesser.Name = "lc_labelControlDurchmesser";
            this.lc_labelControlDurchmesser.Size = new System.Drawing.Size(72, 24);
            this.lc_labelControlDurchmesser.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlDurchmesser.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlDurchmesser.TextVisible = false;
            // 
            // lc_labelControlWandstaerke
            // 
            this.lc_labelControlWandstaerke.Control = this.labelControlWandstaerke;
            this.lc_labelControlWandstaerke.Location = new System.Drawing.Point(599, 48);
            this.lc_labelControlWandstaerke.MaxSize = new System.Drawing.Size(72, 0);
            this.lc_labelControlWandstaerke.MinSize = new System.Drawing.Size(72, 15);
            this.lc_labelControlWandstaerke.Name = "lc_labelControlWandstaerke";
            this.lc_labelControlWandstaerke.Size = new System.Drawing.Size(72, 24);
            this.lc_labelControlWandstaerke.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlWandstaerke.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlWandstaerke.TextVisible = false;
            // 
            // lc_comboBoxEditLinienstil
            // 
            this.lc_comboBoxEditLinienstil.Control = this.comboBoxEditLinienstil;
            this.lc_comboBoxEditLinienstil.Location = new System.Drawing.Point(0, 144);
            this.lc_comboBoxEditLinienstil.Name = "lc_comboBoxEditLinienstil";
            this.lc_comboBoxEditLinienstil.Size = new System.Drawing.Size(671, 24);
            this.lc_comboBoxEditLinienstil.Text = "Linienstil:";
            this.lc_comboBoxEditLinienstil.TextSize = new System.Drawing.Size(93, 13);
            // 
            // xctrlSupplyPipeTypeDefinition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlSupplyPipeTypeDefinition";
            this.Size = new System.Drawing.Size(691, 580);
            this.Load += new System.EventHandler(this.xctrlSupplyPipeTypeDefinition_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaterial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLinienstil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditFarbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWandstaerke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSparte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLeitung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLeitung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlPositionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDurchmesser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDurchmesser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlPositionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_gridControlLeitung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditSparte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditWandstaerke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorEditFarbe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlDurchmesser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlWandstaerke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLinienstil)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditMaterial;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMaterial;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSave;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCancel;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSparte;
        private DevExpress.XtraGrid.GridControl gridControlLeitung;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLeitung;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlPositionen;
        private DevExpress.XtraEditors.TextEdit textEditDurchmesser;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditDurchmesser;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkedListBoxControlPositionen;
        private DevExpress.XtraLayout.LayoutControlItem lc_gridControlLeitung;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditSparte;
        private DevExpress.XtraEditors.TextEdit textEditWandstaerke;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditWandstaerke;
        private DevExpress.XtraEditors.ColorEdit colorEditFarbe;
        private DevExpress.XtraLayout.LayoutControlItem lc_colorEditFarbe;
        private DevExpress.XtraEditors.LabelControl labelControlWandstaerke;
        private DevExpress.XtraEditors.LabelControl labelControlDurchmesser;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlDurchmesser;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlWandstaerke;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLinienstil;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditLinienstil;
    }
}
