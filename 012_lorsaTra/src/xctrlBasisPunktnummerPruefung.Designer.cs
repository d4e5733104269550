namespace lorsaTra
{
    partial class xctrlBasisPunktnummerPruefung
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_Abbrechen;
        private DevExpress.XtraEditors.SimpleButton but_Importieren;
        private DevExpress.XtraEditors.SpinEdit spinEdit_NeuvergabePunktnummer;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_AnzahlOhnePunktnummer;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_AnzahlVorhandenerPunktnummer;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_AnzahlNeuerPunktnummer;
        private DevExpress.XtraEditors.TextEdit tb_AnzahlOhnePunktnummer;
        private DevExpress.XtraEditors.TextEdit tb_AnzahlVorhandenerPunktnummer;
        private DevExpress.XtraEditors.TextEdit tb_AnzahlNeuerPunktnummer;
        private DevExpress.XtraEditors.TextEdit tb_AnzahlGesamt;
        private DevExpress.XtraEditors.LabelControl labelControlQuestion;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlQuestion;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPunkte;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_AnzahlGesamt;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_AnzahlNeuerPunktnummer;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_AnzahlVorhandenerPunktnummer;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_AnzahlOhnePunktnummer;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxAnzahlNeuerPunktnummer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem lc_cb_AnzahlVorhandenerPunktnummer;
        private DevExpress.XtraLayout.LayoutControlItem lc_cb_AnzahlOhnePunktnummer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem lc_spinEdit_NeuvergabePunktnummer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem lc_Importieren_but;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Abbrechen;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_NeuvergabePrefix;
        private DevExpress.XtraEditors.TextEdit textEdit_NeuvergabePrefix;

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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.but_Abbrechen = new DevExpress.XtraEditors.SimpleButton();
            this.but_Importieren = new DevExpress.XtraEditors.SimpleButton();
            this.spinEdit_NeuvergabePunktnummer = new DevExpress.XtraEditors.SpinEdit();
            this.comboBox_AnzahlOhnePunktnummer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBox_AnzahlVorhandenerPunktnummer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBox_AnzahlNeuerPunktnummer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tb_AnzahlOhnePunktnummer = new DevExpress.XtraEditors.TextEdit();
            this.tb_AnzahlVorhandenerPunktnummer = new DevExpress.XtraEditors.TextEdit();
            this.tb_AnzahlNeuerPunktnummer = new DevExpress.XtraEditors.TextEdit();
            this.tb_AnzahlGesamt = new DevExpress.XtraEditors.TextEdit();
            this.labelControlQuestion = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_NeuvergabePrefix = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_labelControlQuestion = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupPunkte = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_tb_AnzahlGesamt = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_tb_AnzahlNeuerPunktnummer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_tb_AnzahlVorhandenerPunktnummer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_tb_AnzahlOhnePunktnummer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxAnzahlNeuerPunktnummer = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_cb_AnzahlVorhandenerPunktnummer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_cb_AnzahlOhnePunktnummer = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_spinEdit_NeuvergabePunktnummer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_NeuvergabePrefix = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_Importieren_but = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Abbrechen = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_NeuvergabePunktnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_AnzahlOhnePunktnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_AnzahlVorhandenerPunktnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_AnzahlNeuerPunktnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_AnzahlOhnePunktnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_AnzahlVorhandenerPunktnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_AnzahlNeuerPunktnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_AnzahlGesamt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NeuvergabePrefix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlQuestion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPunkte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_AnzahlGesamt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_AnzahlNeuerPunktnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_AnzahlVorhandenerPunktnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_AnzahlOhnePunktnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxAnzahlNeuerPunktnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_AnzahlVorhandenerPunktnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_AnzahlOhnePunktnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_spinEdit_NeuvergabePunktnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_NeuvergabePrefix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Importieren_but)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Abbrechen)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.but_Abbrechen);
            this.layoutControl1.Controls.Add(this.but_Importieren);
            this.layoutControl1.Controls.Add(this.spinEdit_NeuvergabePunktnummer);
            this.layoutControl1.Controls.Add(this.comboBox_AnzahlOhnePunktnummer);
            this.layoutControl1.Controls.Add(this.comboBox_AnzahlVorhandenerPunktnummer);
            this.layoutControl1.Controls.Add(this.comboBox_AnzahlNeuerPunktnummer);
            this.layoutControl1.Controls.Add(this.tb_AnzahlOhnePunktnummer);
            this.layoutControl1.Controls.Add(this.tb_AnzahlVorhandenerPunktnummer);
            this.layoutControl1.Controls.Add(this.tb_AnzahlNeuerPunktnummer);
            this.layoutControl1.Controls.Add(this.tb_AnzahlGesamt);
            this.layoutControl1.Controls.Add(this.labelControlQuestion);
            this.layoutControl1.Controls.Add(this.textEdit_NeuvergabePrefix);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(439, -651, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(503, 490);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // but_Abbrechen
            // 
            this.but_Abbrechen.Location = new System.Drawing.Point(253, 460);
            this.but_Abbrechen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Abbrechen.Name = "but_Abbrechen";
            this.but_Abbrechen.Size = new System.Drawing.Size(247, 27);
            this.but_Abbrechen.StyleController = this.layoutControl1;
            this.but_Abbrechen.TabIndex = 14;
            this.but_Abbrechen.Text = "Abbrechen";
            this.but_Abbrechen.Click += new System.EventHandler(this.but_Abbrechen_Click);
            // 
            // but_Importieren
            // 
            this.but_Importieren.Location = new System.Drawing.Point(3, 460);
            this.but_Importieren.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Importieren.Name = "but_Importieren";
            this.but_Importieren.Size = new System.Drawing.Size(246, 27);
            this.but_Importieren.StyleController = this.layoutControl1;
            this.but_Importieren.TabIndex = 13;
            this.but_Importieren.Text = "Importieren";
            this.but_Importieren.Click += new System.EventHandler(this.but_Importieren_Click);
            // 
            // spinEdit_NeuvergabePunktnummer
            // 
            this.spinEdit_NeuvergabePunktnummer.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_NeuvergabePunktnummer.Location = new System.Drawing.Point(15, 403);
            this.spinEdit_NeuvergabePunktnummer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.spinEdit_NeuvergabePunktnummer.Name = "spinEdit_NeuvergabePunktnummer";
            this.spinEdit_NeuvergabePunktnummer.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_NeuvergabePunktnummer.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_NeuvergabePunktnummer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_NeuvergabePunktnummer.Size = new System.Drawing.Size(473, 24);
            this.spinEdit_NeuvergabePunktnummer.StyleController = this.layoutControl1;
            this.spinEdit_NeuvergabePunktnummer.TabIndex = 12;
            this.spinEdit_NeuvergabePunktnummer.EditValueChanged += new System.EventHandler(this.spinEdit_NeuvergabePunktnummer_EditValueChanged);
            // 
            // comboBox_AnzahlOhnePunktnummer
            // 
            this.comboBox_AnzahlOhnePunktnummer.Location = new System.Drawing.Point(269, 271);
            this.comboBox_AnzahlOhnePunktnummer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_AnzahlOhnePunktnummer.Name = "comboBox_AnzahlOhnePunktnummer";
            this.comboBox_AnzahlOhnePunktnummer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_AnzahlOhnePunktnummer.Properties.Items.AddRange(new object[] {
            "Punktnummer Suchen & Ersetzen",
            "ohne Punktnummer in Zeichnung zeichnen"});
            this.comboBox_AnzahlOhnePunktnummer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBox_AnzahlOhnePunktnummer.Size = new System.Drawing.Size(219, 22);
            this.comboBox_AnzahlOhnePunktnummer.StyleController = this.layoutControl1;
            this.comboBox_AnzahlOhnePunktnummer.TabIndex = 11;
            // 
            // comboBox_AnzahlVorhandenerPunktnummer
            // 
            this.comboBox_AnzahlVorhandenerPunktnummer.Location = new System.Drawing.Point(269, 222);
            this.comboBox_AnzahlVorhandenerPunktnummer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_AnzahlVorhandenerPunktnummer.Name = "comboBox_AnzahlVorhandenerPunktnummer";
            this.comboBox_AnzahlVorhandenerPunktnummer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_AnzahlVorhandenerPunktnummer.Properties.Items.AddRange(new object[] {
            "Punktnummer in Zeichnung suchen",
            "Punktnummer in aktuell angezeigter Zeichnung suchen",
            "Punktnummer zusätzlich in DB suchen",
            "Punktnummer zusätzlich in DB mit Gruppennamen ergänzen",
            "ohne Punktnummer in Zeichnung zeichnen"});
            this.comboBox_AnzahlVorhandenerPunktnummer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBox_AnzahlVorhandenerPunktnummer.Size = new System.Drawing.Size(219, 22);
            this.comboBox_AnzahlVorhandenerPunktnummer.StyleController = this.layoutControl1;
            this.comboBox_AnzahlVorhandenerPunktnummer.TabIndex = 10;
            this.comboBox_AnzahlVorhandenerPunktnummer.SelectedIndexChanged += new System.EventHandler(this.comboBox_AnzahlVorhandenerPunktnummer_SelectedIndexChanged);
            // 
            // comboBox_AnzahlNeuerPunktnummer
            // 
            this.comboBox_AnzahlNeuerPunktnummer.Location = new System.Drawing.Point(269, 173);
            this.comboBox_AnzahlNeuerPunktnummer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_AnzahlNeuerPunktnummer.Name = "comboBox_AnzahlNeuerPunktnummer";
            this.comboBox_AnzahlNeuerPunktnummer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_AnzahlNeuerPunktnummer.Properties.Items.AddRange(new object[] {
            "Punktnummer umbenennen",
            "Punktnummer-ID als Gruppenname verwenden",
            "Punktnummer zusätzlich in DB suchen",
            "ohne Punktnummer in Zeichnung zeichnen"});
            this.comboBox_AnzahlNeuerPunktnummer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBox_AnzahlNeuerPunktnummer.Size = new System.Drawing.Size(219, 22);
            this.comboBox_AnzahlNeuerPunktnummer.StyleController = this.layoutControl1;
            this.comboBox_AnzahlNeuerPunktnummer.TabIndex = 9;
            this.comboBox_AnzahlNeuerPunktnummer.SelectedIndexChanged += new System.EventHandler(this.comboBox_AnzahlNeuerPunktnummer_SelectedIndexChanged);
            // 
            // tb_AnzahlOhnePunktnummer
            // 
            this.tb_AnzahlOhnePunktnummer.Enabled = false;
            this.tb_AnzahlOhnePunktnummer.Location = new System.Drawing.Point(15, 271);
            this.tb_AnzahlOhnePunktnummer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_AnzahlOhnePunktnummer.Name = "tb_AnzahlOhnePunktnummer";
            this.tb_AnzahlOhnePunktnummer.Size = new System.Drawing.Size(250, 22);
            this.tb_AnzahlOhnePunktnummer.StyleController = this.layoutControl1;
            this.tb_AnzahlOhnePunktnummer.TabIndex = 8;
            // 
            // tb_AnzahlVorhandenerPunktnummer
            // 
            this.tb_AnzahlVorhandenerPunktnummer.Enabled = false;
            this.tb_AnzahlVorhandenerPunktnummer.Location = new System.Drawing.Point(15, 222);
            this.tb_AnzahlVorhandenerPunktnummer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_AnzahlVorhandenerPunktnummer.Name = "tb_AnzahlVorhandenerPunktnummer";
            this.tb_AnzahlVorhandenerPunktnummer.Size = new System.Drawing.Size(250, 22);
            this.tb_AnzahlVorhandenerPunktnummer.StyleController = this.layoutControl1;
            this.tb_AnzahlVorhandenerPunktnummer.TabIndex = 7;
            // 
            // tb_AnzahlNeuerPunktnummer
            // 
            this.tb_AnzahlNeuerPunktnummer.Enabled = false;
            this.tb_AnzahlNeuerPunktnummer.Location = new System.Drawing.Point(15, 173);
            this.tb_AnzahlNeuerPunktnummer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_AnzahlNeuerPunktnummer.Name = "tb_AnzahlNeuerPunktnummer";
            this.tb_AnzahlNeuerPunktnummer.Size = new System.Drawing.Size(250, 22);
            this.tb_AnzahlNeuerPunktnummer.StyleController = this.layoutControl1;
            this.tb_AnzahlNeuerPunktnummer.TabIndex = 6;
            // 
            // tb_AnzahlGesamt
            // 
            this.tb_AnzahlGesamt.Location = new System.Drawing.Point(78, 113);
            this.tb_AnzahlGesamt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_AnzahlGesamt.Name = "tb_AnzahlGesamt";
            this.tb_AnzahlGesamt.Properties.ReadOnly = true;
            this.tb_AnzahlGesamt.Size = new System.Drawing.Size(410, 22);
            this.tb_AnzahlGesamt.StyleController = this.layoutControl1;
            this.tb_AnzahlGesamt.TabIndex = 5;
            // 
            // labelControlQuestion
            // 
            this.labelControlQuestion.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlQuestion.Appearance.Options.UseFont = true;
            this.labelControlQuestion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlQuestion.Location = new System.Drawing.Point(3, 3);
            this.labelControlQuestion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControlQuestion.Name = "labelControlQuestion";
            this.labelControlQuestion.Size = new System.Drawing.Size(497, 42);
            this.labelControlQuestion.StyleController = this.layoutControl1;
            this.labelControlQuestion.TabIndex = 4;
            this.labelControlQuestion.Text = "Es wurden die folgenden doppelten Punktnummern ermittelt.\r\n\r\nFalls in der Übersich" +
    "t angezeigt, folgendes bitte beachten:";
            // 
            // textEdit_NeuvergabePrefix
            // 
            this.textEdit_NeuvergabePrefix.EditValue = "";
            this.textEdit_NeuvergabePrefix.Location = new System.Drawing.Point(15, 358);
            this.textEdit_NeuvergabePrefix.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_NeuvergabePrefix.Name = "textEdit_NeuvergabePrefix";
            this.textEdit_NeuvergabePrefix.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_NeuvergabePrefix.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_NeuvergabePrefix.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.textEdit_NeuvergabePrefix.Size = new System.Drawing.Size(473, 22);
            this.textEdit_NeuvergabePrefix.StyleController = this.layoutControl1;
            this.textEdit_NeuvergabePrefix.TabIndex = 15;
            this.textEdit_NeuvergabePrefix.EditValueChanged += new System.EventHandler(this.textEdit_NeuvergabePrefix_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_labelControlQuestion,
            this.emptySpaceItem1,
            this.layoutControlGroupPunkte,
            this.emptySpaceItem2,
            this.lc_Importieren_but,
            this.lc_but_Abbrechen});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(503, 490);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_labelControlQuestion
            // 
            this.lc_labelControlQuestion.Control = this.labelControlQuestion;
            this.lc_labelControlQuestion.CustomizationFormText = "lc_labelControlQuestion";
            this.lc_labelControlQuestion.Location = new System.Drawing.Point(0, 0);
            this.lc_labelControlQuestion.Name = "lc_labelControlQuestion";
            this.lc_labelControlQuestion.Size = new System.Drawing.Size(501, 46);
            this.lc_labelControlQuestion.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlQuestion.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 46);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(501, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupPunkte
            // 
            this.layoutControlGroupPunkte.CustomizationFormText = "Punktnummer verwalten";
            this.layoutControlGroupPunkte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_tb_AnzahlGesamt,
            this.lc_tb_AnzahlNeuerPunktnummer,
            this.lc_tb_AnzahlVorhandenerPunktnummer,
            this.lc_tb_AnzahlOhnePunktnummer,
            this.lc_comboBoxAnzahlNeuerPunktnummer,
            this.emptySpaceItem3,
            this.lc_cb_AnzahlVorhandenerPunktnummer,
            this.lc_cb_AnzahlOhnePunktnummer,
            this.emptySpaceItem4,
            this.lc_spinEdit_NeuvergabePunktnummer,
            this.lc_textEdit_NeuvergabePrefix});
            this.layoutControlGroupPunkte.Location = new System.Drawing.Point(0, 72);
            this.layoutControlGroupPunkte.Name = "layoutControlGroup1";
            this.layoutControlGroupPunkte.Size = new System.Drawing.Size(501, 368);
            this.layoutControlGroupPunkte.Text = "Punktnummer verwalten";
            // 
            // lc_tb_AnzahlGesamt
            // 
            this.lc_tb_AnzahlGesamt.Control = this.tb_AnzahlGesamt;
            this.lc_tb_AnzahlGesamt.CustomizationFormText = "Anz. Punkte insgesamt";
            this.lc_tb_AnzahlGesamt.Location = new System.Drawing.Point(0, 0);
            this.lc_tb_AnzahlGesamt.Name = "lc_tb_AnzahlGesamt";
            this.lc_tb_AnzahlGesamt.Size = new System.Drawing.Size(477, 29);
            this.lc_tb_AnzahlGesamt.Text = "Anz. Punkte insgesamt";
            this.lc_tb_AnzahlGesamt.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_tb_AnzahlGesamt.TextSize = new System.Drawing.Size(58, 25);
            this.lc_tb_AnzahlGesamt.TextToControlDistance = 5;
            // 
            // lc_tb_AnzahlNeuerPunktnummer
            // 
            this.lc_tb_AnzahlNeuerPunktnummer.Control = this.tb_AnzahlNeuerPunktnummer;
            this.lc_tb_AnzahlNeuerPunktnummer.CustomizationFormText = "Neue Punktnummer";
            this.lc_tb_AnzahlNeuerPunktnummer.Location = new System.Drawing.Point(0, 41);
            this.lc_tb_AnzahlNeuerPunktnummer.Name = "lc_tb_AnzahlNeuerPunktnummer";
            this.lc_tb_AnzahlNeuerPunktnummer.Size = new System.Drawing.Size(254, 49);
            this.lc_tb_AnzahlNeuerPunktnummer.Text = "Neue Punktnummer";
            this.lc_tb_AnzahlNeuerPunktnummer.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_tb_AnzahlNeuerPunktnummer.TextSize = new System.Drawing.Size(182, 16);
            // 
            // lc_tb_AnzahlVorhandenerPunktnummer
            // 
            this.lc_tb_AnzahlVorhandenerPunktnummer.Control = this.tb_AnzahlVorhandenerPunktnummer;
            this.lc_tb_AnzahlVorhandenerPunktnummer.CustomizationFormText = "Vorhandene Punktnummer";
            this.lc_tb_AnzahlVorhandenerPunktnummer.Location = new System.Drawing.Point(0, 90);
            this.lc_tb_AnzahlVorhandenerPunktnummer.Name = "lc_tb_AnzahlVorhandenerPunktnummer";
            this.lc_tb_AnzahlVorhandenerPunktnummer.Size = new System.Drawing.Size(254, 49);
            this.lc_tb_AnzahlVorhandenerPunktnummer.Text = "Vorhandene Punktnummer";
            this.lc_tb_AnzahlVorhandenerPunktnummer.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_tb_AnzahlVorhandenerPunktnummer.TextSize = new System.Drawing.Size(182, 16);
            // 
            // lc_tb_AnzahlOhnePunktnummer
            // 
            this.lc_tb_AnzahlOhnePunktnummer.Control = this.tb_AnzahlOhnePunktnummer;
            this.lc_tb_AnzahlOhnePunktnummer.CustomizationFormText = "Punkte ohne Punktnummer";
            this.lc_tb_AnzahlOhnePunktnummer.Location = new System.Drawing.Point(0, 139);
            this.lc_tb_AnzahlOhnePunktnummer.Name = "lc_tb_AnzahlOhnePunktnummer";
            this.lc_tb_AnzahlOhnePunktnummer.Size = new System.Drawing.Size(254, 49);
            this.lc_tb_AnzahlOhnePunktnummer.Text = "Punkte ohne Punktnummer";
            this.lc_tb_AnzahlOhnePunktnummer.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_tb_AnzahlOhnePunktnummer.TextSize = new System.Drawing.Size(182, 16);
            // 
            // lc_comboBoxAnzahlNeuerPunktnummer
            // 
            this.lc_comboBoxAnzahlNeuerPunktnummer.Control = this.comboBox_AnzahlNeuerPunktnummer;
            this.lc_comboBoxAnzahlNeuerPunktnummer.CustomizationFormText = "Modus";
            this.lc_comboBoxAnzahlNeuerPunktnummer.Location = new System.Drawing.Point(254, 41);
            this.lc_comboBoxAnzahlNeuerPunktnummer.MaxSize = new System.Drawing.Size(223, 49);
            this.lc_comboBoxAnzahlNeuerPunktnummer.MinSize = new System.Drawing.Size(223, 49);
            this.lc_comboBoxAnzahlNeuerPunktnummer.Name = "lc_comboBoxAnzahlNeuerPunktnummer";
            this.lc_comboBoxAnzahlNeuerPunktnummer.Size = new System.Drawing.Size(223, 49);
            this.lc_comboBoxAnzahlNeuerPunktnummer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxAnzahlNeuerPunktnummer.Text = "Modus";
            this.lc_comboBoxAnzahlNeuerPunktnummer.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_comboBoxAnzahlNeuerPunktnummer.TextSize = new System.Drawing.Size(182, 16);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 29);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(477, 12);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_cb_AnzahlVorhandenerPunktnummer
            // 
            this.lc_cb_AnzahlVorhandenerPunktnummer.Control = this.comboBox_AnzahlVorhandenerPunktnummer;
            this.lc_cb_AnzahlVorhandenerPunktnummer.CustomizationFormText = "Modus";
            this.lc_cb_AnzahlVorhandenerPunktnummer.Location = new System.Drawing.Point(254, 90);
            this.lc_cb_AnzahlVorhandenerPunktnummer.MaxSize = new System.Drawing.Size(223, 49);
            this.lc_cb_AnzahlVorhandenerPunktnummer.MinSize = new System.Drawing.Size(223, 49);
            this.lc_cb_AnzahlVorhandenerPunktnummer.Name = "lc_cb_AnzahlVorhandenerPunktnummer";
            this.lc_cb_AnzahlVorhandenerPunktnummer.Size = new System.Drawing.Size(223, 49);
            this.lc_cb_AnzahlVorhandenerPunktnummer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_cb_AnzahlVorhandenerPunktnummer.Text = "Modus";
            this.lc_cb_AnzahlVorhandenerPunktnummer.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_cb_AnzahlVorhandenerPunktnummer.TextSize = new System.Drawing.Size(182, 16);
            // 
            // lc_cb_AnzahlOhnePunktnummer
            // 
            this.lc_cb_AnzahlOhnePunktnummer.Control = this.comboBox_AnzahlOhnePunktnummer;
            this.lc_cb_AnzahlOhnePunktnummer.CustomizationFormText = "Modus";
            this.lc_cb_AnzahlOhnePunktnummer.Location = new System.Drawing.Point(254, 139);
            this.lc_cb_AnzahlOhnePunktnummer.MaxSize = new System.Drawing.Size(223, 49);
            this.lc_cb_AnzahlOhnePunktnummer.MinSize = new System.Drawing.Size(223, 49);
            this.lc_cb_AnzahlOhnePunktnummer.Name = "lc_cb_AnzahlOhnePunktnummer";
            this.lc_cb_AnzahlOhnePunktnummer.Size = new System.Drawing.Size(223, 49);
            this.lc_cb_AnzahlOhnePunktnummer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_cb_AnzahlOhnePunktnummer.Text = "Modus";
            this.lc_cb_AnzahlOhnePunktnummer.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_cb_AnzahlOhnePunktnummer.TextSize = new System.Drawing.Size(182, 16);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 188);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(477, 38);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_spinEdit_NeuvergabePunktnummer
            // 
            this.lc_spinEdit_NeuvergabePunktnummer.Control = this.spinEdit_NeuvergabePunktnummer;
            this.lc_spinEdit_NeuvergabePunktnummer.CustomizationFormText = "Neue Nummer";
            this.lc_spinEdit_NeuvergabePunktnummer.Location = new System.Drawing.Point(0, 271);
            this.lc_spinEdit_NeuvergabePunktnummer.Name = "lc_spinEdit_NeuvergabePunktnummer";
            this.lc_spinEdit_NeuvergabePunktnummer.Size = new System.Drawing.Size(477, 47);
            this.lc_spinEdit_NeuvergabePunktnummer.Text = "Neue Nummer";
            this.lc_spinEdit_NeuvergabePunktnummer.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_spinEdit_NeuvergabePunktnummer.TextSize = new System.Drawing.Size(182, 16);
            // 
            // lc_textEdit_NeuvergabePrefix
            // 
            this.lc_textEdit_NeuvergabePrefix.Control = this.textEdit_NeuvergabePrefix;
            this.lc_textEdit_NeuvergabePrefix.Location = new System.Drawing.Point(0, 226);
            this.lc_textEdit_NeuvergabePrefix.Name = "lc_textEdit_NeuvergabePrefix";
            this.lc_textEdit_NeuvergabePrefix.Size = new System.Drawing.Size(477, 45);
            this.lc_textEdit_NeuvergabePrefix.Text = "Neue Nummer Präfix (optional)";
            this.lc_textEdit_NeuvergabePrefix.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_textEdit_NeuvergabePrefix.TextSize = new System.Drawing.Size(182, 16);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 440);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(501, 17);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_Importieren_but
            // 
            this.lc_Importieren_but.Control = this.but_Importieren;
            this.lc_Importieren_but.CustomizationFormText = "lc_Importieren_but";
            this.lc_Importieren_but.Location = new System.Drawing.Point(0, 457);
            this.lc_Importieren_but.Name = "lc_Importieren_but";
            this.lc_Importieren_but.Size = new System.Drawing.Size(250, 31);
            this.lc_Importieren_but.TextSize = new System.Drawing.Size(0, 0);
            this.lc_Importieren_but.TextVisible = false;
            // 
            // lc_but_Abbrechen
            // 
            this.lc_but_Abbrechen.Control = this.but_Abbrechen;
            this.lc_but_Abbrechen.CustomizationFormText = "lc_but_Abbrechen";
            this.lc_but_Abbrechen.Location = new System.Drawing.Point(250, 457);
            this.lc_but_Abbrechen.Name = "lc_but_Abbrechen";
            this.lc_but_Abbrechen.Size = new System.Drawing.Size(251, 31);
            this.lc_but_Abbrechen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Abbrechen.TextVisible = false;
            // 
            // xctrlBasisPunktnummerPruefung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlBasisPunktnummerPruefung";
            this.Size = new System.Drawing.Size(503, 490);
            this.Load += new System.EventHandler(this.xctrlBasisPunktnummerPruefung_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_NeuvergabePunktnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_AnzahlOhnePunktnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_AnzahlVorhandenerPunktnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_AnzahlNeuerPunktnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_AnzahlOhnePunktnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_AnzahlVorhandenerPunktnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_AnzahlNeuerPunktnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_AnzahlGesamt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NeuvergabePrefix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlQuestion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPunkte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_AnzahlGesamt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_AnzahlNeuerPunktnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_AnzahlVorhandenerPunktnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_AnzahlOhnePunktnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxAnzahlNeuerPunktnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_AnzahlVorhandenerPunktnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_AnzahlOhnePunktnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_spinEdit_NeuvergabePunktnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_NeuvergabePrefix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Importieren_but)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Abbrechen)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
