namespace lorsaTra.easyDGM {
    partial class xctrlEasyDGMBoeschung {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkLineGroup = new DevExpress.XtraEditors.CheckEdit();
            this.checkUnCutted = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Ausrichtung = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEdit_BOESCHUNG_KZ = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEdit_UNIT_Auftrag = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_UNIT_Abtrag = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_ANGLE_Auftrag = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonSelectLine = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Linie_BG = new DevExpress.XtraEditors.TextEdit();
            this.checkEditLinie = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditHorizont = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_ANGLE_Abtrag = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_CANCEL = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_BOESCHUNG_NAME = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_VOLUME = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_DGM_SOURCE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_DGM_Destination = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEdit_DGM_BG = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_ANGLE_Abtrag = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditHorizont = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_Linie_BG = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonSelectLine = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_ANGLE_Auftrag = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEdit_UNIT_Abtrag = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEdit_UNIT_Auftrag = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEdit_Ausrichtung = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditLinie = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEdit_DGM_MAIN = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEdit_BOESCHUNG_NAME = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEdit_VOLUME = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_spinEdit_BOESCHUNG_KZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lineGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButton_OK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButton_CANCEL = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleButtonAdvanced = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkLineGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUnCutted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ausrichtung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_BOESCHUNG_KZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UNIT_Auftrag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UNIT_Abtrag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ANGLE_Auftrag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Linie_BG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLinie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHorizont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ANGLE_Abtrag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BOESCHUNG_NAME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VOLUME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_DGM_SOURCE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_DGM_Destination.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_DGM_BG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_ANGLE_Abtrag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditHorizont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_Linie_BG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonSelectLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_ANGLE_Auftrag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_UNIT_Abtrag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_UNIT_Auftrag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_Ausrichtung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditLinie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_DGM_MAIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_BOESCHUNG_NAME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_VOLUME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_spinEdit_BOESCHUNG_KZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lineGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_CANCEL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonAdvanced);
            this.layoutControl1.Controls.Add(this.checkLineGroup);
            this.layoutControl1.Controls.Add(this.checkUnCutted);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Ausrichtung);
            this.layoutControl1.Controls.Add(this.spinEdit_BOESCHUNG_KZ);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_UNIT_Auftrag);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_UNIT_Abtrag);
            this.layoutControl1.Controls.Add(this.textEdit_ANGLE_Auftrag);
            this.layoutControl1.Controls.Add(this.simpleButtonSelectLine);
            this.layoutControl1.Controls.Add(this.textEdit_Linie_BG);
            this.layoutControl1.Controls.Add(this.checkEditLinie);
            this.layoutControl1.Controls.Add(this.checkEditHorizont);
            this.layoutControl1.Controls.Add(this.textEdit_ANGLE_Abtrag);
            this.layoutControl1.Controls.Add(this.simpleButton_CANCEL);
            this.layoutControl1.Controls.Add(this.simpleButton_OK);
            this.layoutControl1.Controls.Add(this.textEdit_BOESCHUNG_NAME);
            this.layoutControl1.Controls.Add(this.checkEdit_VOLUME);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_DGM_SOURCE);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_DGM_Destination);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(837, 103, 446, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(275, 575);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkLineGroup
            // 
            this.checkLineGroup.Location = new System.Drawing.Point(24, 406);
            this.checkLineGroup.Name = "checkLineGroup";
            this.checkLineGroup.Properties.Caption = "Nach der Reihenfolge in der Linie erstellen";
            this.checkLineGroup.Size = new System.Drawing.Size(227, 20);
            this.checkLineGroup.StyleController = this.layoutControl1;
            this.checkLineGroup.TabIndex = 27;
            // 
            // checkUnCutted
            // 
            this.checkUnCutted.Location = new System.Drawing.Point(24, 382);
            this.checkUnCutted.Name = "checkUnCutted";
            this.checkUnCutted.Properties.Caption = "Auch ungeschnittene gegen Horizont erstellen";
            this.checkUnCutted.Size = new System.Drawing.Size(227, 20);
            this.checkUnCutted.StyleController = this.layoutControl1;
            this.checkUnCutted.TabIndex = 26;
            // 
            // comboBoxEdit_Ausrichtung
            // 
            this.comboBoxEdit_Ausrichtung.EditValue = "Rechts";
            this.comboBoxEdit_Ausrichtung.Location = new System.Drawing.Point(142, 168);
            this.comboBoxEdit_Ausrichtung.Name = "comboBoxEdit_Ausrichtung";
            this.comboBoxEdit_Ausrichtung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Ausrichtung.Properties.Items.AddRange(new object[] {
            "Rechts",
            "Links"});
            this.comboBoxEdit_Ausrichtung.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Ausrichtung.Size = new System.Drawing.Size(114, 20);
            this.comboBoxEdit_Ausrichtung.StyleController = this.layoutControl1;
            this.comboBoxEdit_Ausrichtung.TabIndex = 20;
            this.comboBoxEdit_Ausrichtung.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Ausrichtung_SelectedIndexChanged);
            // 
            // spinEdit_BOESCHUNG_KZ
            // 
            this.spinEdit_BOESCHUNG_KZ.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEdit_BOESCHUNG_KZ.Location = new System.Drawing.Point(147, 334);
            this.spinEdit_BOESCHUNG_KZ.Name = "spinEdit_BOESCHUNG_KZ";
            this.spinEdit_BOESCHUNG_KZ.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_BOESCHUNG_KZ.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.spinEdit_BOESCHUNG_KZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_BOESCHUNG_KZ.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinEdit_BOESCHUNG_KZ.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEdit_BOESCHUNG_KZ.Size = new System.Drawing.Size(104, 20);
            this.spinEdit_BOESCHUNG_KZ.StyleController = this.layoutControl1;
            this.spinEdit_BOESCHUNG_KZ.TabIndex = 19;
            // 
            // comboBoxEdit_UNIT_Auftrag
            // 
            this.comboBoxEdit_UNIT_Auftrag.EditValue = "";
            this.comboBoxEdit_UNIT_Auftrag.Location = new System.Drawing.Point(206, 220);
            this.comboBoxEdit_UNIT_Auftrag.Name = "comboBoxEdit_UNIT_Auftrag";
            this.comboBoxEdit_UNIT_Auftrag.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit_UNIT_Auftrag.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit_UNIT_Auftrag.Properties.AutoHeight = false;
            this.comboBoxEdit_UNIT_Auftrag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_UNIT_Auftrag.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_UNIT_Auftrag.Size = new System.Drawing.Size(50, 20);
            this.comboBoxEdit_UNIT_Auftrag.StyleController = this.layoutControl1;
            this.comboBoxEdit_UNIT_Auftrag.TabIndex = 18;
            // 
            // comboBoxEdit_UNIT_Abtrag
            // 
            this.comboBoxEdit_UNIT_Abtrag.Location = new System.Drawing.Point(206, 194);
            this.comboBoxEdit_UNIT_Abtrag.Name = "comboBoxEdit_UNIT_Abtrag";
            this.comboBoxEdit_UNIT_Abtrag.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit_UNIT_Abtrag.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit_UNIT_Abtrag.Properties.AutoHeight = false;
            this.comboBoxEdit_UNIT_Abtrag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_UNIT_Abtrag.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_UNIT_Abtrag.Size = new System.Drawing.Size(50, 22);
            this.comboBoxEdit_UNIT_Abtrag.StyleController = this.layoutControl1;
            this.comboBoxEdit_UNIT_Abtrag.TabIndex = 17;
            // 
            // textEdit_ANGLE_Auftrag
            // 
            this.textEdit_ANGLE_Auftrag.EditValue = "2,0";
            this.textEdit_ANGLE_Auftrag.Location = new System.Drawing.Point(142, 220);
            this.textEdit_ANGLE_Auftrag.Name = "textEdit_ANGLE_Auftrag";
            this.textEdit_ANGLE_Auftrag.Size = new System.Drawing.Size(60, 20);
            this.textEdit_ANGLE_Auftrag.StyleController = this.layoutControl1;
            this.textEdit_ANGLE_Auftrag.TabIndex = 16;
            // 
            // simpleButtonSelectLine
            // 
            this.simpleButtonSelectLine.Location = new System.Drawing.Point(235, 119);
            this.simpleButtonSelectLine.Name = "simpleButtonSelectLine";
            this.simpleButtonSelectLine.Size = new System.Drawing.Size(21, 20);
            this.simpleButtonSelectLine.StyleController = this.layoutControl1;
            this.simpleButtonSelectLine.TabIndex = 15;
            this.simpleButtonSelectLine.ToolTip = "Linie im 3D-View auswählen";
            this.simpleButtonSelectLine.Click += new System.EventHandler(this.simpleButtonSelectLine_Click);
            // 
            // textEdit_Linie_BG
            // 
            this.textEdit_Linie_BG.Location = new System.Drawing.Point(142, 119);
            this.textEdit_Linie_BG.Name = "textEdit_Linie_BG";
            this.textEdit_Linie_BG.Properties.AutoHeight = false;
            this.textEdit_Linie_BG.Properties.ReadOnly = true;
            this.textEdit_Linie_BG.Size = new System.Drawing.Size(89, 20);
            this.textEdit_Linie_BG.StyleController = this.layoutControl1;
            this.textEdit_Linie_BG.TabIndex = 14;
            // 
            // checkEditLinie
            // 
            this.checkEditLinie.Location = new System.Drawing.Point(19, 68);
            this.checkEditLinie.Name = "checkEditLinie";
            this.checkEditLinie.Properties.Caption = "Erstellung gegen Linie";
            this.checkEditLinie.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.checkEditLinie.Size = new System.Drawing.Size(237, 20);
            this.checkEditLinie.StyleController = this.layoutControl1;
            this.checkEditLinie.TabIndex = 13;
            this.checkEditLinie.CheckedChanged += new System.EventHandler(this.checkEditLinie_CheckedChanged);
            // 
            // checkEditHorizont
            // 
            this.checkEditHorizont.Location = new System.Drawing.Point(19, 40);
            this.checkEditHorizont.Name = "checkEditHorizont";
            this.checkEditHorizont.Properties.Caption = "Erstellung einer Böschung an selektiertem DGM gegen anderen DGM";
            this.checkEditHorizont.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.checkEditHorizont.Size = new System.Drawing.Size(237, 20);
            this.checkEditHorizont.StyleController = this.layoutControl1;
            this.checkEditHorizont.TabIndex = 12;
            this.checkEditHorizont.CheckedChanged += new System.EventHandler(this.checkEditHorizont_CheckedChanged);
            // 
            // textEdit_ANGLE_Abtrag
            // 
            this.textEdit_ANGLE_Abtrag.EditValue = "2,0";
            this.textEdit_ANGLE_Abtrag.Location = new System.Drawing.Point(142, 194);
            this.textEdit_ANGLE_Abtrag.Name = "textEdit_ANGLE_Abtrag";
            this.textEdit_ANGLE_Abtrag.Size = new System.Drawing.Size(60, 20);
            this.textEdit_ANGLE_Abtrag.StyleController = this.layoutControl1;
            this.textEdit_ANGLE_Abtrag.TabIndex = 10;
            // 
            // simpleButton_CANCEL
            // 
            this.simpleButton_CANCEL.Location = new System.Drawing.Point(138, 442);
            this.simpleButton_CANCEL.Name = "simpleButton_CANCEL";
            this.simpleButton_CANCEL.Size = new System.Drawing.Size(125, 22);
            this.simpleButton_CANCEL.StyleController = this.layoutControl1;
            this.simpleButton_CANCEL.TabIndex = 9;
            this.simpleButton_CANCEL.Text = "Abbrechen";
            this.simpleButton_CANCEL.Visible = false;
            this.simpleButton_CANCEL.Click += new System.EventHandler(this.simpleButton_CANCEL_Click);
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Location = new System.Drawing.Point(12, 442);
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Size = new System.Drawing.Size(122, 22);
            this.simpleButton_OK.StyleController = this.layoutControl1;
            this.simpleButton_OK.TabIndex = 8;
            this.simpleButton_OK.Text = "Ok";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // textEdit_BOESCHUNG_NAME
            // 
            this.textEdit_BOESCHUNG_NAME.Location = new System.Drawing.Point(147, 310);
            this.textEdit_BOESCHUNG_NAME.Name = "textEdit_BOESCHUNG_NAME";
            this.textEdit_BOESCHUNG_NAME.Size = new System.Drawing.Size(104, 20);
            this.textEdit_BOESCHUNG_NAME.StyleController = this.layoutControl1;
            this.textEdit_BOESCHUNG_NAME.TabIndex = 6;
            // 
            // checkEdit_VOLUME
            // 
            this.checkEdit_VOLUME.Location = new System.Drawing.Point(24, 358);
            this.checkEdit_VOLUME.Name = "checkEdit_VOLUME";
            this.checkEdit_VOLUME.Properties.Caption = "Erstelle 3D Flächen";
            this.checkEdit_VOLUME.Size = new System.Drawing.Size(227, 20);
            this.checkEdit_VOLUME.StyleController = this.layoutControl1;
            this.checkEdit_VOLUME.TabIndex = 11;
            this.checkEdit_VOLUME.Visible = false;
            // 
            // comboBoxEdit_DGM_SOURCE
            // 
            this.comboBoxEdit_DGM_SOURCE.Location = new System.Drawing.Point(142, 93);
            this.comboBoxEdit_DGM_SOURCE.Name = "comboBoxEdit_DGM_SOURCE";
            this.comboBoxEdit_DGM_SOURCE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_DGM_SOURCE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_DGM_SOURCE.Size = new System.Drawing.Size(114, 20);
            this.comboBoxEdit_DGM_SOURCE.StyleController = this.layoutControl1;
            this.comboBoxEdit_DGM_SOURCE.TabIndex = 5;
            this.comboBoxEdit_DGM_SOURCE.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_DGM_BG_SelectedIndexChanged);
            // 
            // comboBoxEdit_DGM_Destination
            // 
            this.comboBoxEdit_DGM_Destination.Location = new System.Drawing.Point(142, 143);
            this.comboBoxEdit_DGM_Destination.Name = "comboBoxEdit_DGM_Destination";
            this.comboBoxEdit_DGM_Destination.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_DGM_Destination.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_DGM_Destination.Size = new System.Drawing.Size(114, 20);
            this.comboBoxEdit_DGM_Destination.StyleController = this.layoutControl1;
            this.comboBoxEdit_DGM_Destination.TabIndex = 4;
            this.comboBoxEdit_DGM_Destination.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_DGM_MAIN_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Hauptgruppen";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.lc_simpleButton_OK,
            this.lc_simpleButton_CANCEL,
            this.emptySpaceItem1,
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(275, 575);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Dialog-Parameter";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEdit_DGM_BG,
            this.lc_textEdit_ANGLE_Abtrag,
            this.lc_checkEditHorizont,
            this.lc_textEdit_Linie_BG,
            this.lc_simpleButtonSelectLine,
            this.lc_textEdit_ANGLE_Auftrag,
            this.lc_comboBoxEdit_UNIT_Abtrag,
            this.lc_comboBoxEdit_UNIT_Auftrag,
            this.lc_comboBoxEdit_Ausrichtung,
            this.lc_checkEditLinie,
            this.lc_comboBoxEdit_DGM_MAIN});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup2.Size = new System.Drawing.Size(255, 239);
            this.layoutControlGroup2.Text = "Dialog-Parameter";
            // 
            // lc_comboBoxEdit_DGM_BG
            // 
            this.lc_comboBoxEdit_DGM_BG.Control = this.comboBoxEdit_DGM_SOURCE;
            this.lc_comboBoxEdit_DGM_BG.CustomizationFormText = "Erstelle Böschung an";
            this.lc_comboBoxEdit_DGM_BG.Location = new System.Drawing.Point(0, 53);
            this.lc_comboBoxEdit_DGM_BG.MaxSize = new System.Drawing.Size(0, 26);
            this.lc_comboBoxEdit_DGM_BG.MinSize = new System.Drawing.Size(150, 26);
            this.lc_comboBoxEdit_DGM_BG.Name = "lc_comboBoxEdit_DGM_BG";
            this.lc_comboBoxEdit_DGM_BG.Size = new System.Drawing.Size(241, 26);
            this.lc_comboBoxEdit_DGM_BG.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEdit_DGM_BG.Text = "Erstelle Böschung an";
            this.lc_comboBoxEdit_DGM_BG.TextSize = new System.Drawing.Size(111, 13);
            // 
            // lc_textEdit_ANGLE_Abtrag
            // 
            this.lc_textEdit_ANGLE_Abtrag.Control = this.textEdit_ANGLE_Abtrag;
            this.lc_textEdit_ANGLE_Abtrag.CustomizationFormText = "Winkel_Boschung_Auftrag";
            this.lc_textEdit_ANGLE_Abtrag.Location = new System.Drawing.Point(0, 154);
            this.lc_textEdit_ANGLE_Abtrag.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_textEdit_ANGLE_Abtrag.MinSize = new System.Drawing.Size(186, 26);
            this.lc_textEdit_ANGLE_Abtrag.Name = "lc_textEdit_ANGLE_Abtrag";
            this.lc_textEdit_ANGLE_Abtrag.Size = new System.Drawing.Size(187, 26);
            this.lc_textEdit_ANGLE_Abtrag.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEdit_ANGLE_Abtrag.Text = "Winkel_Boschung_Abtrag:";
            this.lc_textEdit_ANGLE_Abtrag.TextSize = new System.Drawing.Size(111, 13);
            // 
            // lc_checkEditHorizont
            // 
            this.lc_checkEditHorizont.Control = this.checkEditHorizont;
            this.lc_checkEditHorizont.Location = new System.Drawing.Point(0, 0);
            this.lc_checkEditHorizont.MaxSize = new System.Drawing.Size(0, 28);
            this.lc_checkEditHorizont.MinSize = new System.Drawing.Size(152, 28);
            this.lc_checkEditHorizont.Name = "lc_checkEditHorizont";
            this.lc_checkEditHorizont.Size = new System.Drawing.Size(241, 28);
            this.lc_checkEditHorizont.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEditHorizont.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditHorizont.TextVisible = false;
            // 
            // lc_textEdit_Linie_BG
            // 
            this.lc_textEdit_Linie_BG.Control = this.textEdit_Linie_BG;
            this.lc_textEdit_Linie_BG.Location = new System.Drawing.Point(0, 79);
            this.lc_textEdit_Linie_BG.MaxSize = new System.Drawing.Size(0, 24);
            this.lc_textEdit_Linie_BG.MinSize = new System.Drawing.Size(176, 24);
            this.lc_textEdit_Linie_BG.Name = "lc_textEdit_Linie_BG";
            this.lc_textEdit_Linie_BG.Size = new System.Drawing.Size(216, 24);
            this.lc_textEdit_Linie_BG.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEdit_Linie_BG.Text = "Erstelle Böschung auf Linie";
            this.lc_textEdit_Linie_BG.TextSize = new System.Drawing.Size(111, 13);
            // 
            // lc_simpleButtonSelectLine
            // 
            this.lc_simpleButtonSelectLine.Control = this.simpleButtonSelectLine;
            this.lc_simpleButtonSelectLine.Location = new System.Drawing.Point(216, 79);
            this.lc_simpleButtonSelectLine.MaxSize = new System.Drawing.Size(25, 24);
            this.lc_simpleButtonSelectLine.MinSize = new System.Drawing.Size(25, 24);
            this.lc_simpleButtonSelectLine.Name = "lc_simpleButtonSelectLine";
            this.lc_simpleButtonSelectLine.Size = new System.Drawing.Size(25, 24);
            this.lc_simpleButtonSelectLine.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonSelectLine.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonSelectLine.TextVisible = false;
            // 
            // lc_textEdit_ANGLE_Auftrag
            // 
            this.lc_textEdit_ANGLE_Auftrag.Control = this.textEdit_ANGLE_Auftrag;
            this.lc_textEdit_ANGLE_Auftrag.Location = new System.Drawing.Point(0, 180);
            this.lc_textEdit_ANGLE_Auftrag.MaxSize = new System.Drawing.Size(0, 30);
            this.lc_textEdit_ANGLE_Auftrag.MinSize = new System.Drawing.Size(186, 24);
            this.lc_textEdit_ANGLE_Auftrag.Name = "lc_textEdit_ANGLE_Auftrag";
            this.lc_textEdit_ANGLE_Auftrag.Size = new System.Drawing.Size(187, 24);
            this.lc_textEdit_ANGLE_Auftrag.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEdit_ANGLE_Auftrag.Text = "Winkel_Boschung_Auftrag";
            this.lc_textEdit_ANGLE_Auftrag.TextSize = new System.Drawing.Size(111, 13);
            // 
            // lc_comboBoxEdit_UNIT_Abtrag
            // 
            this.lc_comboBoxEdit_UNIT_Abtrag.Control = this.comboBoxEdit_UNIT_Abtrag;
            this.lc_comboBoxEdit_UNIT_Abtrag.Location = new System.Drawing.Point(187, 154);
            this.lc_comboBoxEdit_UNIT_Abtrag.MaxSize = new System.Drawing.Size(0, 26);
            this.lc_comboBoxEdit_UNIT_Abtrag.MinSize = new System.Drawing.Size(54, 26);
            this.lc_comboBoxEdit_UNIT_Abtrag.Name = "lc_comboBoxEdit_UNIT_Abtrag";
            this.lc_comboBoxEdit_UNIT_Abtrag.Size = new System.Drawing.Size(54, 26);
            this.lc_comboBoxEdit_UNIT_Abtrag.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEdit_UNIT_Abtrag.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxEdit_UNIT_Abtrag.TextVisible = false;
            // 
            // lc_comboBoxEdit_UNIT_Auftrag
            // 
            this.lc_comboBoxEdit_UNIT_Auftrag.Control = this.comboBoxEdit_UNIT_Auftrag;
            this.lc_comboBoxEdit_UNIT_Auftrag.Location = new System.Drawing.Point(187, 180);
            this.lc_comboBoxEdit_UNIT_Auftrag.MaxSize = new System.Drawing.Size(0, 24);
            this.lc_comboBoxEdit_UNIT_Auftrag.MinSize = new System.Drawing.Size(54, 24);
            this.lc_comboBoxEdit_UNIT_Auftrag.Name = "lc_comboBoxEdit_UNIT_Auftrag";
            this.lc_comboBoxEdit_UNIT_Auftrag.Size = new System.Drawing.Size(54, 24);
            this.lc_comboBoxEdit_UNIT_Auftrag.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEdit_UNIT_Auftrag.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxEdit_UNIT_Auftrag.TextVisible = false;
            // 
            // lc_comboBoxEdit_Ausrichtung
            // 
            this.lc_comboBoxEdit_Ausrichtung.Control = this.comboBoxEdit_Ausrichtung;
            this.lc_comboBoxEdit_Ausrichtung.Location = new System.Drawing.Point(0, 128);
            this.lc_comboBoxEdit_Ausrichtung.MaxSize = new System.Drawing.Size(0, 26);
            this.lc_comboBoxEdit_Ausrichtung.MinSize = new System.Drawing.Size(150, 26);
            this.lc_comboBoxEdit_Ausrichtung.Name = "lc_comboBoxEdit_Ausrichtung";
            this.lc_comboBoxEdit_Ausrichtung.Size = new System.Drawing.Size(241, 26);
            this.lc_comboBoxEdit_Ausrichtung.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEdit_Ausrichtung.Text = "Böschung errichten an:";
            this.lc_comboBoxEdit_Ausrichtung.TextSize = new System.Drawing.Size(111, 13);
            // 
            // lc_checkEditLinie
            // 
            this.lc_checkEditLinie.Control = this.checkEditLinie;
            this.lc_checkEditLinie.Location = new System.Drawing.Point(0, 28);
            this.lc_checkEditLinie.MaxSize = new System.Drawing.Size(0, 25);
            this.lc_checkEditLinie.MinSize = new System.Drawing.Size(133, 25);
            this.lc_checkEditLinie.Name = "lc_checkEditLinie";
            this.lc_checkEditLinie.Size = new System.Drawing.Size(241, 25);
            this.lc_checkEditLinie.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEditLinie.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditLinie.TextVisible = false;
            // 
            // lc_comboBoxEdit_DGM_MAIN
            // 
            this.lc_comboBoxEdit_DGM_MAIN.Control = this.comboBoxEdit_DGM_Destination;
            this.lc_comboBoxEdit_DGM_MAIN.CustomizationFormText = "gegen Horizont";
            this.lc_comboBoxEdit_DGM_MAIN.Location = new System.Drawing.Point(0, 103);
            this.lc_comboBoxEdit_DGM_MAIN.MaxSize = new System.Drawing.Size(0, 25);
            this.lc_comboBoxEdit_DGM_MAIN.MinSize = new System.Drawing.Size(150, 25);
            this.lc_comboBoxEdit_DGM_MAIN.Name = "lc_comboBoxEdit_DGM_MAIN";
            this.lc_comboBoxEdit_DGM_MAIN.Size = new System.Drawing.Size(241, 25);
            this.lc_comboBoxEdit_DGM_MAIN.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEdit_DGM_MAIN.Text = "gegen Horizont";
            this.lc_comboBoxEdit_DGM_MAIN.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Böschungsparameter";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEdit_BOESCHUNG_NAME,
            this.lc_checkEdit_VOLUME,
            this.lc_spinEdit_BOESCHUNG_KZ,
            this.layoutControlItem6,
            this.lc_lineGroup});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 265);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(255, 165);
            this.layoutControlGroup3.Text = "Böschungsparameter";
            // 
            // lc_textEdit_BOESCHUNG_NAME
            // 
            this.lc_textEdit_BOESCHUNG_NAME.Control = this.textEdit_BOESCHUNG_NAME;
            this.lc_textEdit_BOESCHUNG_NAME.CustomizationFormText = "Name:";
            this.lc_textEdit_BOESCHUNG_NAME.Location = new System.Drawing.Point(0, 0);
            this.lc_textEdit_BOESCHUNG_NAME.Name = "lc_textEdit_BOESCHUNG_NAME";
            this.lc_textEdit_BOESCHUNG_NAME.Size = new System.Drawing.Size(231, 24);
            this.lc_textEdit_BOESCHUNG_NAME.Text = "Name:";
            this.lc_textEdit_BOESCHUNG_NAME.TextSize = new System.Drawing.Size(111, 13);
            // 
            // lc_checkEdit_VOLUME
            // 
            this.lc_checkEdit_VOLUME.Control = this.checkEdit_VOLUME;
            this.lc_checkEdit_VOLUME.CustomizationFormText = "Erstelle 3D Flächen";
            this.lc_checkEdit_VOLUME.Location = new System.Drawing.Point(0, 48);
            this.lc_checkEdit_VOLUME.Name = "lc_checkEdit_VOLUME";
            this.lc_checkEdit_VOLUME.Size = new System.Drawing.Size(231, 24);
            this.lc_checkEdit_VOLUME.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEdit_VOLUME.TextVisible = false;
            // 
            // lc_spinEdit_BOESCHUNG_KZ
            // 
            this.lc_spinEdit_BOESCHUNG_KZ.Control = this.spinEdit_BOESCHUNG_KZ;
            this.lc_spinEdit_BOESCHUNG_KZ.Location = new System.Drawing.Point(0, 24);
            this.lc_spinEdit_BOESCHUNG_KZ.Name = "lc_spinEdit_BOESCHUNG_KZ";
            this.lc_spinEdit_BOESCHUNG_KZ.Size = new System.Drawing.Size(231, 24);
            this.lc_spinEdit_BOESCHUNG_KZ.Text = "Kennzeichen (2-stellig):";
            this.lc_spinEdit_BOESCHUNG_KZ.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkUnCutted;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(231, 24);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // lc_lineGroup
            // 
            this.lc_lineGroup.Control = this.checkLineGroup;
            this.lc_lineGroup.Location = new System.Drawing.Point(0, 96);
            this.lc_lineGroup.Name = "lc_lineGroup";
            this.lc_lineGroup.Size = new System.Drawing.Size(231, 24);
            this.lc_lineGroup.TextSize = new System.Drawing.Size(0, 0);
            this.lc_lineGroup.TextVisible = false;
            // 
            // lc_simpleButton_OK
            // 
            this.lc_simpleButton_OK.Control = this.simpleButton_OK;
            this.lc_simpleButton_OK.CustomizationFormText = "lc_simpleButton_OK";
            this.lc_simpleButton_OK.Location = new System.Drawing.Point(0, 430);
            this.lc_simpleButton_OK.Name = "lc_simpleButton_OK";
            this.lc_simpleButton_OK.Size = new System.Drawing.Size(126, 26);
            this.lc_simpleButton_OK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButton_OK.TextVisible = false;
            // 
            // lc_simpleButton_CANCEL
            // 
            this.lc_simpleButton_CANCEL.Control = this.simpleButton_CANCEL;
            this.lc_simpleButton_CANCEL.CustomizationFormText = "lc_simpleButton_CANCEL";
            this.lc_simpleButton_CANCEL.Location = new System.Drawing.Point(126, 430);
            this.lc_simpleButton_CANCEL.Name = "lc_simpleButton_CANCEL";
            this.lc_simpleButton_CANCEL.Size = new System.Drawing.Size(129, 26);
            this.lc_simpleButton_CANCEL.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButton_CANCEL.TextVisible = false;
            this.lc_simpleButton_CANCEL.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 456);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(255, 99);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleButtonAdvanced
            // 
            this.simpleButtonAdvanced.Location = new System.Drawing.Point(12, 251);
            this.simpleButtonAdvanced.Name = "simpleButtonAdvanced";
            this.simpleButtonAdvanced.Size = new System.Drawing.Size(251, 22);
            this.simpleButtonAdvanced.StyleController = this.layoutControl1;
            this.simpleButtonAdvanced.TabIndex = 28;
            this.simpleButtonAdvanced.Text = "Erweiterte Optionen zum Versatz...";
            this.simpleButtonAdvanced.Click += new System.EventHandler(this.simpleButtonAdvanced_Click);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonAdvanced;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 239);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(255, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlEasyDGMBoeschung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.MinimumSize = new System.Drawing.Size(275, 0);
            this.Name = "xctrlEasyDGMBoeschung";
            this.Size = new System.Drawing.Size(275, 575);
            this.Load += new System.EventHandler(this.xctrlEasyDGMBoeschung_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkLineGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUnCutted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Ausrichtung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_BOESCHUNG_KZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UNIT_Auftrag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UNIT_Abtrag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ANGLE_Auftrag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Linie_BG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLinie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHorizont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ANGLE_Abtrag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BOESCHUNG_NAME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VOLUME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_DGM_SOURCE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_DGM_Destination.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_DGM_BG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_ANGLE_Abtrag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditHorizont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_Linie_BG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonSelectLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_ANGLE_Auftrag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_UNIT_Abtrag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_UNIT_Auftrag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_Ausrichtung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditLinie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_DGM_MAIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_BOESCHUNG_NAME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_VOLUME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_spinEdit_BOESCHUNG_KZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lineGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_CANCEL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CANCEL;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.TextEdit textEdit_BOESCHUNG_NAME;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_DGM_SOURCE;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_DGM_Destination;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_DGM_MAIN;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_DGM_BG;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_BOESCHUNG_NAME;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButton_OK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButton_CANCEL;
        private DevExpress.XtraEditors.TextEdit textEdit_ANGLE_Abtrag;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_ANGLE_Abtrag;
        private DevExpress.XtraEditors.CheckEdit checkEdit_VOLUME;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEdit_VOLUME;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UNIT_Auftrag;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UNIT_Abtrag;
        private DevExpress.XtraEditors.TextEdit textEdit_ANGLE_Auftrag;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectLine;
        private DevExpress.XtraEditors.TextEdit textEdit_Linie_BG;
        private DevExpress.XtraEditors.CheckEdit checkEditLinie;
        private DevExpress.XtraEditors.CheckEdit checkEditHorizont;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditHorizont;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditLinie;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_Linie_BG;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonSelectLine;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_ANGLE_Auftrag;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_UNIT_Abtrag;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_UNIT_Auftrag;
        private DevExpress.XtraEditors.SpinEdit spinEdit_BOESCHUNG_KZ;
        private DevExpress.XtraLayout.LayoutControlItem lc_spinEdit_BOESCHUNG_KZ;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Ausrichtung;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_Ausrichtung;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit checkUnCutted;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.CheckEdit checkLineGroup;
        private DevExpress.XtraLayout.LayoutControlItem lc_lineGroup;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAdvanced;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
