namespace lorsaTra.easyVL
{
    partial class xctrlNewInstallationPart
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEditWinkel = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditWinkel_Unit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditLeitung = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditMaterial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditSparte = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditDurchmesser = new DevExpress.XtraEditors.TextEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonPickPos = new DevExpress.XtraEditors.SimpleButton();
            this.textEditAbstand = new DevExpress.XtraEditors.TextEdit();
            this.textEditStation = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditTyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEditTyp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditAbstand = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPickPos = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditDurchmesser = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditSparte = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditMaterial = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditLeitung = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditWinkel_Unit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControl1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditWinkel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWinkel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWinkel_Unit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLeitung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaterial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSparte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDurchmesser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAbstand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAbstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDurchmesser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditSparte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditLeitung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditWinkel_Unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditWinkel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.textEditWinkel);
            this.layoutControl1.Controls.Add(this.comboBoxEditWinkel_Unit);
            this.layoutControl1.Controls.Add(this.textEditLeitung);
            this.layoutControl1.Controls.Add(this.comboBoxEditMaterial);
            this.layoutControl1.Controls.Add(this.comboBoxEditSparte);
            this.layoutControl1.Controls.Add(this.textEditDurchmesser);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.simpleButtonPickPos);
            this.layoutControl1.Controls.Add(this.textEditAbstand);
            this.layoutControl1.Controls.Add(this.textEditStation);
            this.layoutControl1.Controls.Add(this.comboBoxEditTyp);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(899, -1114, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(381, 729);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(268, 90);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(101, 22);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 25;
            this.labelControl2.Text = "[mm]";
            // 
            // textEditWinkel
            // 
            this.textEditWinkel.Location = new System.Drawing.Point(121, 224);
            this.textEditWinkel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditWinkel.Name = "textEditWinkel";
            this.textEditWinkel.Size = new System.Drawing.Size(143, 22);
            this.textEditWinkel.StyleController = this.layoutControl1;
            this.textEditWinkel.TabIndex = 23;
            this.textEditWinkel.EditValueChanged += new System.EventHandler(this.textEditWinkel_EditValueChanged);
            // 
            // comboBoxEditWinkel_Unit
            // 
            this.comboBoxEditWinkel_Unit.EditValue = "Gon";
            this.comboBoxEditWinkel_Unit.Location = new System.Drawing.Point(268, 224);
            this.comboBoxEditWinkel_Unit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditWinkel_Unit.Name = "comboBoxEditWinkel_Unit";
            this.comboBoxEditWinkel_Unit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEditWinkel_Unit.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditWinkel_Unit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditWinkel_Unit.Properties.Items.AddRange(new object[] {
            "Grad",
            "Gon"});
            this.comboBoxEditWinkel_Unit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditWinkel_Unit.Size = new System.Drawing.Size(101, 22);
            this.comboBoxEditWinkel_Unit.StyleController = this.layoutControl1;
            this.comboBoxEditWinkel_Unit.TabIndex = 22;
            this.comboBoxEditWinkel_Unit.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditWinkel_Unit_SelectedIndexChanged);
            // 
            // textEditLeitung
            // 
            this.textEditLeitung.Enabled = false;
            this.textEditLeitung.Location = new System.Drawing.Point(121, 12);
            this.textEditLeitung.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditLeitung.Name = "textEditLeitung";
            this.textEditLeitung.Size = new System.Drawing.Size(143, 22);
            this.textEditLeitung.StyleController = this.layoutControl1;
            this.textEditLeitung.TabIndex = 19;
            // 
            // comboBoxEditMaterial
            // 
            this.comboBoxEditMaterial.Enabled = false;
            this.comboBoxEditMaterial.Location = new System.Drawing.Point(121, 142);
            this.comboBoxEditMaterial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditMaterial.Name = "comboBoxEditMaterial";
            this.comboBoxEditMaterial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMaterial.Size = new System.Drawing.Size(143, 22);
            this.comboBoxEditMaterial.StyleController = this.layoutControl1;
            this.comboBoxEditMaterial.TabIndex = 18;
            // 
            // comboBoxEditSparte
            // 
            this.comboBoxEditSparte.Enabled = false;
            this.comboBoxEditSparte.Location = new System.Drawing.Point(121, 116);
            this.comboBoxEditSparte.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditSparte.Name = "comboBoxEditSparte";
            this.comboBoxEditSparte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSparte.Size = new System.Drawing.Size(143, 22);
            this.comboBoxEditSparte.StyleController = this.layoutControl1;
            this.comboBoxEditSparte.TabIndex = 17;
            // 
            // textEditDurchmesser
            // 
            this.textEditDurchmesser.Enabled = false;
            this.textEditDurchmesser.Location = new System.Drawing.Point(121, 90);
            this.textEditDurchmesser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditDurchmesser.Name = "textEditDurchmesser";
            this.textEditDurchmesser.Size = new System.Drawing.Size(143, 22);
            this.textEditDurchmesser.StyleController = this.layoutControl1;
            this.textEditDurchmesser.TabIndex = 16;
            // 
            // textEditName
            // 
            this.textEditName.Enabled = false;
            this.textEditName.Location = new System.Drawing.Point(121, 38);
            this.textEditName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(143, 22);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 15;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(12, 250);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(357, 27);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 13;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(268, 198);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(101, 22);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "[m]";
            // 
            // simpleButtonPickPos
            // 
            this.simpleButtonPickPos.Location = new System.Drawing.Point(268, 168);
            this.simpleButtonPickPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonPickPos.Name = "simpleButtonPickPos";
            this.simpleButtonPickPos.Size = new System.Drawing.Size(101, 26);
            this.simpleButtonPickPos.StyleController = this.layoutControl1;
            this.simpleButtonPickPos.TabIndex = 7;
            this.simpleButtonPickPos.Click += new System.EventHandler(this.simpleButtonPickPos_Click);
            // 
            // textEditAbstand
            // 
            this.textEditAbstand.Location = new System.Drawing.Point(121, 198);
            this.textEditAbstand.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditAbstand.Name = "textEditAbstand";
            this.textEditAbstand.Size = new System.Drawing.Size(143, 22);
            this.textEditAbstand.StyleController = this.layoutControl1;
            this.textEditAbstand.TabIndex = 6;
            this.textEditAbstand.EditValueChanged += new System.EventHandler(this.textEditAbstand_EditValueChanged);
            // 
            // textEditStation
            // 
            this.textEditStation.Location = new System.Drawing.Point(121, 168);
            this.textEditStation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditStation.Name = "textEditStation";
            this.textEditStation.Size = new System.Drawing.Size(143, 22);
            this.textEditStation.StyleController = this.layoutControl1;
            this.textEditStation.TabIndex = 5;
            this.textEditStation.EditValueChanged += new System.EventHandler(this.textEditStation_EditValueChanged);
            // 
            // comboBoxEditTyp
            // 
            this.comboBoxEditTyp.Location = new System.Drawing.Point(121, 64);
            this.comboBoxEditTyp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditTyp.Name = "comboBoxEditTyp";
            this.comboBoxEditTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTyp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditTyp.Size = new System.Drawing.Size(143, 22);
            this.comboBoxEditTyp.StyleController = this.layoutControl1;
            this.comboBoxEditTyp.TabIndex = 4;
            this.comboBoxEditTyp.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditTyp_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditTyp,
            this.lc_textEditStation,
            this.lc_textEditAbstand,
            this.lc_simpleButtonPickPos,
            this.emptySpaceItem1,
            this.lc_simpleButtonOK,
            this.lc_textEditName,
            this.lc_textEditDurchmesser,
            this.lc_comboBoxEditSparte,
            this.lc_comboBoxEditMaterial,
            this.lc_textEditLeitung,
            this.lc_comboBoxEditWinkel_Unit,
            this.lc_labelControl1,
            this.lc_textEditWinkel,
            this.emptySpaceItem2,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(381, 729);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_comboBoxEditTyp
            // 
            this.lc_comboBoxEditTyp.Control = this.comboBoxEditTyp;
            this.lc_comboBoxEditTyp.CustomizationFormText = "Typ";
            this.lc_comboBoxEditTyp.Location = new System.Drawing.Point(0, 52);
            this.lc_comboBoxEditTyp.Name = "lc_comboBoxEditTyp";
            this.lc_comboBoxEditTyp.Size = new System.Drawing.Size(256, 26);
            this.lc_comboBoxEditTyp.Text = "Typ";
            this.lc_comboBoxEditTyp.TextSize = new System.Drawing.Size(106, 16);
            // 
            // lc_textEditStation
            // 
            this.lc_textEditStation.Control = this.textEditStation;
            this.lc_textEditStation.CustomizationFormText = "Station";
            this.lc_textEditStation.Location = new System.Drawing.Point(0, 156);
            this.lc_textEditStation.Name = "lc_textEditStation";
            this.lc_textEditStation.Size = new System.Drawing.Size(256, 30);
            this.lc_textEditStation.Text = "Station";
            this.lc_textEditStation.TextSize = new System.Drawing.Size(106, 16);
            // 
            // lc_textEditAbstand
            // 
            this.lc_textEditAbstand.Control = this.textEditAbstand;
            this.lc_textEditAbstand.CustomizationFormText = "Abstand";
            this.lc_textEditAbstand.Location = new System.Drawing.Point(0, 186);
            this.lc_textEditAbstand.Name = "lc_textEditAbstand";
            this.lc_textEditAbstand.Size = new System.Drawing.Size(256, 26);
            this.lc_textEditAbstand.Text = "Abstand";
            this.lc_textEditAbstand.TextSize = new System.Drawing.Size(106, 16);
            // 
            // lc_simpleButtonPickPos
            // 
            this.lc_simpleButtonPickPos.Control = this.simpleButtonPickPos;
            this.lc_simpleButtonPickPos.CustomizationFormText = "lc_simpleButtonPickPos";
            this.lc_simpleButtonPickPos.Location = new System.Drawing.Point(256, 156);
            this.lc_simpleButtonPickPos.MinSize = new System.Drawing.Size(16, 30);
            this.lc_simpleButtonPickPos.Name = "lc_simpleButtonPickPos";
            this.lc_simpleButtonPickPos.Size = new System.Drawing.Size(105, 30);
            this.lc_simpleButtonPickPos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonPickPos.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPickPos.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(256, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 23);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(105, 78);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 238);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(361, 471);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "Name";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 26);
            this.lc_textEditName.Name = "lc_textEditName";
            this.lc_textEditName.Size = new System.Drawing.Size(256, 26);
            this.lc_textEditName.Text = "Name";
            this.lc_textEditName.TextSize = new System.Drawing.Size(106, 16);
            // 
            // lc_textEditDurchmesser
            // 
            this.lc_textEditDurchmesser.Control = this.textEditDurchmesser;
            this.lc_textEditDurchmesser.CustomizationFormText = "Durchmesser";
            this.lc_textEditDurchmesser.Location = new System.Drawing.Point(0, 78);
            this.lc_textEditDurchmesser.Name = "lc_textEditDurchmesser";
            this.lc_textEditDurchmesser.Size = new System.Drawing.Size(256, 26);
            this.lc_textEditDurchmesser.Text = "Durchmesser";
            this.lc_textEditDurchmesser.TextSize = new System.Drawing.Size(106, 16);
            // 
            // lc_comboBoxEditSparte
            // 
            this.lc_comboBoxEditSparte.Control = this.comboBoxEditSparte;
            this.lc_comboBoxEditSparte.CustomizationFormText = "Sparte";
            this.lc_comboBoxEditSparte.Location = new System.Drawing.Point(0, 104);
            this.lc_comboBoxEditSparte.Name = "lc_comboBoxEditSparte";
            this.lc_comboBoxEditSparte.Size = new System.Drawing.Size(256, 26);
            this.lc_comboBoxEditSparte.Text = "Sparte";
            this.lc_comboBoxEditSparte.TextSize = new System.Drawing.Size(106, 16);
            // 
            // lc_comboBoxEditMaterial
            // 
            this.lc_comboBoxEditMaterial.Control = this.comboBoxEditMaterial;
            this.lc_comboBoxEditMaterial.CustomizationFormText = "Material";
            this.lc_comboBoxEditMaterial.Location = new System.Drawing.Point(0, 130);
            this.lc_comboBoxEditMaterial.Name = "lc_comboBoxEditMaterial";
            this.lc_comboBoxEditMaterial.Size = new System.Drawing.Size(256, 26);
            this.lc_comboBoxEditMaterial.Text = "Material";
            this.lc_comboBoxEditMaterial.TextSize = new System.Drawing.Size(106, 16);
            // 
            // lc_textEditLeitung
            // 
            this.lc_textEditLeitung.Control = this.textEditLeitung;
            this.lc_textEditLeitung.CustomizationFormText = "Leitung";
            this.lc_textEditLeitung.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditLeitung.Name = "lc_textEditLeitung";
            this.lc_textEditLeitung.Size = new System.Drawing.Size(256, 26);
            this.lc_textEditLeitung.Text = "Leitung";
            this.lc_textEditLeitung.TextSize = new System.Drawing.Size(106, 16);
            // 
            // lc_comboBoxEditWinkel_Unit
            // 
            this.lc_comboBoxEditWinkel_Unit.Control = this.comboBoxEditWinkel_Unit;
            this.lc_comboBoxEditWinkel_Unit.Location = new System.Drawing.Point(256, 212);
            this.lc_comboBoxEditWinkel_Unit.MinSize = new System.Drawing.Size(66, 26);
            this.lc_comboBoxEditWinkel_Unit.Name = "lc_comboBoxEditWinkel_Unit";
            this.lc_comboBoxEditWinkel_Unit.Size = new System.Drawing.Size(105, 26);
            this.lc_comboBoxEditWinkel_Unit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditWinkel_Unit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxEditWinkel_Unit.TextVisible = false;
            // 
            // lc_labelControl1
            // 
            this.lc_labelControl1.Control = this.labelControl1;
            this.lc_labelControl1.CustomizationFormText = "lc_labelControl1";
            this.lc_labelControl1.Location = new System.Drawing.Point(256, 186);
            this.lc_labelControl1.MinSize = new System.Drawing.Size(24, 17);
            this.lc_labelControl1.Name = "lc_labelControl1";
            this.lc_labelControl1.Size = new System.Drawing.Size(105, 26);
            this.lc_labelControl1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControl1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControl1.TextVisible = false;
            // 
            // lc_textEditWinkel
            // 
            this.lc_textEditWinkel.Control = this.textEditWinkel;
            this.lc_textEditWinkel.Location = new System.Drawing.Point(0, 212);
            this.lc_textEditWinkel.Name = "lc_textEditWinkel";
            this.lc_textEditWinkel.Size = new System.Drawing.Size(256, 26);
            this.lc_textEditWinkel.Text = "Winkel";
            this.lc_textEditWinkel.TextSize = new System.Drawing.Size(106, 16);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(256, 104);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(104, 23);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(105, 52);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelControl2;
            this.layoutControlItem2.Location = new System.Drawing.Point(256, 78);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(36, 17);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(105, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // xctrlNewInstallationPart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlNewInstallationPart";
            this.Size = new System.Drawing.Size(381, 729);
            this.Load += new System.EventHandler(this.xctrlNewInstallationPart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditWinkel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWinkel_Unit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLeitung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaterial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSparte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDurchmesser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAbstand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAbstand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDurchmesser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditSparte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditLeitung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditWinkel_Unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditWinkel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPickPos;
        private DevExpress.XtraEditors.TextEdit textEditAbstand;
        private DevExpress.XtraEditors.TextEdit textEditStation;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTyp;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditTyp;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditStation;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditAbstand;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPickPos;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMaterial;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSparte;
        private DevExpress.XtraEditors.TextEdit textEditDurchmesser;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditDurchmesser;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditSparte;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditMaterial;
        private DevExpress.XtraEditors.TextEdit textEditLeitung;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditLeitung;
        private DevExpress.XtraEditors.TextEdit textEditWinkel;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditWinkel_Unit;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditWinkel_Unit;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditWinkel;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
