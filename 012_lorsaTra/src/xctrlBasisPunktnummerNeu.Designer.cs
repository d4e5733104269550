namespace lorsaTra
{
    partial class xctrlBasisPunktnummerNeu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.tb_Praefix = new DevExpress.XtraEditors.TextEdit();
            this.but_Abbrechen = new DevExpress.XtraEditors.SimpleButton();
            this.but_Importieren = new DevExpress.XtraEditors.SimpleButton();
            this.spinEdit_NeuvergabePunktnummer = new DevExpress.XtraEditors.SpinEdit();
            this.comboBox_AnzahlOhnePunktnummer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBox_AnzahlVorhandenerPunktnummer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tb_AnzahlOhnePunktnummer = new DevExpress.XtraEditors.TextEdit();
            this.tb_AnzahlVorhandenerPunktnummer = new DevExpress.XtraEditors.TextEdit();
            this.tb_AnzahlGesamt = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupPunkte = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_tb_AnzahlGesamt = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_tb_AnzahlVorhandenerPunktnummer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_tb_AnzahlOhnePunktnummer = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_cb_AnzahlVorhandenerPunktnummer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_cb_AnzahlOhnePunktnummer = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_spinEdit_NeuvergabePunktnummer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_tb_Praefix = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_Importieren_but = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Abbrechen = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Praefix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_NeuvergabePunktnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_AnzahlOhnePunktnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_AnzahlVorhandenerPunktnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_AnzahlOhnePunktnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_AnzahlVorhandenerPunktnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_AnzahlGesamt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPunkte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_AnzahlGesamt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_AnzahlVorhandenerPunktnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_AnzahlOhnePunktnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_AnzahlVorhandenerPunktnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_AnzahlOhnePunktnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_spinEdit_NeuvergabePunktnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_Praefix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Importieren_but)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Abbrechen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.tb_Praefix);
            this.layoutControl1.Controls.Add(this.but_Abbrechen);
            this.layoutControl1.Controls.Add(this.but_Importieren);
            this.layoutControl1.Controls.Add(this.spinEdit_NeuvergabePunktnummer);
            this.layoutControl1.Controls.Add(this.comboBox_AnzahlOhnePunktnummer);
            this.layoutControl1.Controls.Add(this.comboBox_AnzahlVorhandenerPunktnummer);
            this.layoutControl1.Controls.Add(this.tb_AnzahlOhnePunktnummer);
            this.layoutControl1.Controls.Add(this.tb_AnzahlVorhandenerPunktnummer);
            this.layoutControl1.Controls.Add(this.tb_AnzahlGesamt);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(439, -651, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(406, 270);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // tb_Praefix
            // 
            this.tb_Praefix.Location = new System.Drawing.Point(18, 184);
            this.tb_Praefix.Name = "tb_Praefix";
            this.tb_Praefix.Size = new System.Drawing.Size(179, 20);
            this.tb_Praefix.StyleController = this.layoutControl1;
            this.tb_Praefix.TabIndex = 15;
            // 
            // but_Abbrechen
            // 
            this.but_Abbrechen.Location = new System.Drawing.Point(204, 233);
            this.but_Abbrechen.Name = "but_Abbrechen";
            this.but_Abbrechen.Size = new System.Drawing.Size(199, 22);
            this.but_Abbrechen.StyleController = this.layoutControl1;
            this.but_Abbrechen.TabIndex = 14;
            this.but_Abbrechen.Text = "Abbrechen";
            this.but_Abbrechen.Click += new System.EventHandler(this.but_Abbrechen_Click);
            // 
            // but_Importieren
            // 
            this.but_Importieren.Location = new System.Drawing.Point(3, 233);
            this.but_Importieren.Name = "but_Importieren";
            this.but_Importieren.Size = new System.Drawing.Size(197, 22);
            this.but_Importieren.StyleController = this.layoutControl1;
            this.but_Importieren.TabIndex = 13;
            this.but_Importieren.Text = "Punkte umnummerieren";
            this.but_Importieren.Click += new System.EventHandler(this.but_Importieren_Click);
            // 
            // spinEdit_NeuvergabePunktnummer
            // 
            this.spinEdit_NeuvergabePunktnummer.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_NeuvergabePunktnummer.Location = new System.Drawing.Point(201, 184);
            this.spinEdit_NeuvergabePunktnummer.Name = "spinEdit_NeuvergabePunktnummer";
            this.spinEdit_NeuvergabePunktnummer.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_NeuvergabePunktnummer.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_NeuvergabePunktnummer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_NeuvergabePunktnummer.Size = new System.Drawing.Size(187, 20);
            this.spinEdit_NeuvergabePunktnummer.StyleController = this.layoutControl1;
            this.spinEdit_NeuvergabePunktnummer.TabIndex = 12;
            // 
            // comboBox_AnzahlOhnePunktnummer
            // 
            this.comboBox_AnzahlOhnePunktnummer.Location = new System.Drawing.Point(201, 130);
            this.comboBox_AnzahlOhnePunktnummer.Name = "comboBox_AnzahlOhnePunktnummer";
            this.comboBox_AnzahlOhnePunktnummer.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.comboBox_AnzahlOhnePunktnummer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_AnzahlOhnePunktnummer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBox_AnzahlOhnePunktnummer.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBox_Any_Properties_CustomItemDisplayText);
            this.comboBox_AnzahlOhnePunktnummer.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBox_Any_Properties_CustomDisplayText);
            this.comboBox_AnzahlOhnePunktnummer.Size = new System.Drawing.Size(187, 20);
            this.comboBox_AnzahlOhnePunktnummer.StyleController = this.layoutControl1;
            this.comboBox_AnzahlOhnePunktnummer.TabIndex = 11;
            // 
            // comboBox_AnzahlVorhandenerPunktnummer
            // 
            this.comboBox_AnzahlVorhandenerPunktnummer.Location = new System.Drawing.Point(201, 90);
            this.comboBox_AnzahlVorhandenerPunktnummer.Name = "comboBox_AnzahlVorhandenerPunktnummer";
            this.comboBox_AnzahlVorhandenerPunktnummer.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.comboBox_AnzahlVorhandenerPunktnummer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_AnzahlVorhandenerPunktnummer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBox_AnzahlVorhandenerPunktnummer.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBox_Any_Properties_CustomItemDisplayText);
            this.comboBox_AnzahlVorhandenerPunktnummer.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBox_Any_Properties_CustomDisplayText);
            this.comboBox_AnzahlVorhandenerPunktnummer.Size = new System.Drawing.Size(187, 20);
            this.comboBox_AnzahlVorhandenerPunktnummer.StyleController = this.layoutControl1;
            this.comboBox_AnzahlVorhandenerPunktnummer.TabIndex = 10;
            // 
            // tb_AnzahlOhnePunktnummer
            // 
            this.tb_AnzahlOhnePunktnummer.Enabled = false;
            this.tb_AnzahlOhnePunktnummer.Location = new System.Drawing.Point(18, 130);
            this.tb_AnzahlOhnePunktnummer.Name = "tb_AnzahlOhnePunktnummer";
            this.tb_AnzahlOhnePunktnummer.Size = new System.Drawing.Size(179, 20);
            this.tb_AnzahlOhnePunktnummer.StyleController = this.layoutControl1;
            this.tb_AnzahlOhnePunktnummer.TabIndex = 8;
            // 
            // tb_AnzahlVorhandenerPunktnummer
            // 
            this.tb_AnzahlVorhandenerPunktnummer.Enabled = false;
            this.tb_AnzahlVorhandenerPunktnummer.Location = new System.Drawing.Point(18, 90);
            this.tb_AnzahlVorhandenerPunktnummer.Name = "tb_AnzahlVorhandenerPunktnummer";
            this.tb_AnzahlVorhandenerPunktnummer.Size = new System.Drawing.Size(179, 20);
            this.tb_AnzahlVorhandenerPunktnummer.StyleController = this.layoutControl1;
            this.tb_AnzahlVorhandenerPunktnummer.TabIndex = 7;
            // 
            // tb_AnzahlGesamt
            // 
            this.tb_AnzahlGesamt.Location = new System.Drawing.Point(73, 39);
            this.tb_AnzahlGesamt.Name = "tb_AnzahlGesamt";
            this.tb_AnzahlGesamt.Properties.ReadOnly = true;
            this.tb_AnzahlGesamt.Size = new System.Drawing.Size(315, 20);
            this.tb_AnzahlGesamt.StyleController = this.layoutControl1;
            this.tb_AnzahlGesamt.TabIndex = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupPunkte,
            this.emptySpaceItem2,
            this.lc_Importieren_but,
            this.lc_but_Abbrechen,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(406, 270);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupPunkte
            // 
            this.layoutControlGroupPunkte.CustomizationFormText = "Punkte";
            this.layoutControlGroupPunkte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_tb_AnzahlGesamt,
            this.lc_tb_AnzahlVorhandenerPunktnummer,
            this.lc_tb_AnzahlOhnePunktnummer,
            this.emptySpaceItem3,
            this.lc_cb_AnzahlVorhandenerPunktnummer,
            this.lc_cb_AnzahlOhnePunktnummer,
            this.emptySpaceItem4,
            this.lc_spinEdit_NeuvergabePunktnummer,
            this.lc_tb_Praefix});
            this.layoutControlGroupPunkte.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupPunkte.Name = "layoutControlGroupPunkte";
            this.layoutControlGroupPunkte.Size = new System.Drawing.Size(404, 220);
            this.layoutControlGroupPunkte.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroupPunkte.Text = "Punkte";
            // 
            // lc_tb_AnzahlGesamt
            // 
            this.lc_tb_AnzahlGesamt.Control = this.tb_AnzahlGesamt;
            this.lc_tb_AnzahlGesamt.CustomizationFormText = "Gesamt:";
            this.lc_tb_AnzahlGesamt.Location = new System.Drawing.Point(0, 0);
            this.lc_tb_AnzahlGesamt.Name = "lc_tb_AnzahlGesamt";
            this.lc_tb_AnzahlGesamt.Size = new System.Drawing.Size(374, 24);
            this.lc_tb_AnzahlGesamt.Text = "Gesamt:";
            this.lc_tb_AnzahlGesamt.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_tb_AnzahlGesamt.TextSize = new System.Drawing.Size(50, 20);
            this.lc_tb_AnzahlGesamt.TextToControlDistance = 5;
            // 
            // lc_tb_AnzahlVorhandenerPunktnummer
            // 
            this.lc_tb_AnzahlVorhandenerPunktnummer.Control = this.tb_AnzahlVorhandenerPunktnummer;
            this.lc_tb_AnzahlVorhandenerPunktnummer.CustomizationFormText = "Punkte mit Punktnummer:";
            this.lc_tb_AnzahlVorhandenerPunktnummer.Location = new System.Drawing.Point(0, 35);
            this.lc_tb_AnzahlVorhandenerPunktnummer.Name = "lc_tb_AnzahlVorhandenerPunktnummer";
            this.lc_tb_AnzahlVorhandenerPunktnummer.Size = new System.Drawing.Size(183, 40);
            this.lc_tb_AnzahlVorhandenerPunktnummer.Text = "Punkte mit Punktnummer:";
            this.lc_tb_AnzahlVorhandenerPunktnummer.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_tb_AnzahlVorhandenerPunktnummer.TextSize = new System.Drawing.Size(151, 13);
            // 
            // lc_tb_AnzahlOhnePunktnummer
            // 
            this.lc_tb_AnzahlOhnePunktnummer.Control = this.tb_AnzahlOhnePunktnummer;
            this.lc_tb_AnzahlOhnePunktnummer.CustomizationFormText = "Punkte ohne Punktnummer:";
            this.lc_tb_AnzahlOhnePunktnummer.Location = new System.Drawing.Point(0, 75);
            this.lc_tb_AnzahlOhnePunktnummer.Name = "lc_tb_AnzahlOhnePunktnummer";
            this.lc_tb_AnzahlOhnePunktnummer.Size = new System.Drawing.Size(183, 40);
            this.lc_tb_AnzahlOhnePunktnummer.Text = "Punkte ohne Punktnummer:";
            this.lc_tb_AnzahlOhnePunktnummer.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_tb_AnzahlOhnePunktnummer.TextSize = new System.Drawing.Size(151, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(374, 11);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_cb_AnzahlVorhandenerPunktnummer
            // 
            this.lc_cb_AnzahlVorhandenerPunktnummer.Control = this.comboBox_AnzahlVorhandenerPunktnummer;
            this.lc_cb_AnzahlVorhandenerPunktnummer.CustomizationFormText = "Aktion:";
            this.lc_cb_AnzahlVorhandenerPunktnummer.Location = new System.Drawing.Point(183, 35);
            this.lc_cb_AnzahlVorhandenerPunktnummer.MaxSize = new System.Drawing.Size(191, 40);
            this.lc_cb_AnzahlVorhandenerPunktnummer.MinSize = new System.Drawing.Size(191, 40);
            this.lc_cb_AnzahlVorhandenerPunktnummer.Name = "lc_cb_AnzahlVorhandenerPunktnummer";
            this.lc_cb_AnzahlVorhandenerPunktnummer.Size = new System.Drawing.Size(191, 40);
            this.lc_cb_AnzahlVorhandenerPunktnummer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_cb_AnzahlVorhandenerPunktnummer.Text = "Aktion:";
            this.lc_cb_AnzahlVorhandenerPunktnummer.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_cb_AnzahlVorhandenerPunktnummer.TextSize = new System.Drawing.Size(151, 13);
            // 
            // lc_cb_AnzahlOhnePunktnummer
            // 
            this.lc_cb_AnzahlOhnePunktnummer.Control = this.comboBox_AnzahlOhnePunktnummer;
            this.lc_cb_AnzahlOhnePunktnummer.CustomizationFormText = "Aktion:";
            this.lc_cb_AnzahlOhnePunktnummer.Location = new System.Drawing.Point(183, 75);
            this.lc_cb_AnzahlOhnePunktnummer.MaxSize = new System.Drawing.Size(191, 40);
            this.lc_cb_AnzahlOhnePunktnummer.MinSize = new System.Drawing.Size(191, 40);
            this.lc_cb_AnzahlOhnePunktnummer.Name = "lc_cb_AnzahlOhnePunktnummer";
            this.lc_cb_AnzahlOhnePunktnummer.Size = new System.Drawing.Size(191, 40);
            this.lc_cb_AnzahlOhnePunktnummer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_cb_AnzahlOhnePunktnummer.Text = "Aktion:";
            this.lc_cb_AnzahlOhnePunktnummer.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_cb_AnzahlOhnePunktnummer.TextSize = new System.Drawing.Size(151, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 115);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(374, 14);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_spinEdit_NeuvergabePunktnummer
            // 
            this.lc_spinEdit_NeuvergabePunktnummer.Control = this.spinEdit_NeuvergabePunktnummer;
            this.lc_spinEdit_NeuvergabePunktnummer.CustomizationFormText = "Nächste neue Punktnummer:";
            this.lc_spinEdit_NeuvergabePunktnummer.Location = new System.Drawing.Point(183, 129);
            this.lc_spinEdit_NeuvergabePunktnummer.MaxSize = new System.Drawing.Size(191, 40);
            this.lc_spinEdit_NeuvergabePunktnummer.MinSize = new System.Drawing.Size(191, 40);
            this.lc_spinEdit_NeuvergabePunktnummer.Name = "lc_spinEdit_NeuvergabePunktnummer";
            this.lc_spinEdit_NeuvergabePunktnummer.Size = new System.Drawing.Size(191, 40);
            this.lc_spinEdit_NeuvergabePunktnummer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_spinEdit_NeuvergabePunktnummer.Text = "Nächste neue Punktnummer:";
            this.lc_spinEdit_NeuvergabePunktnummer.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_spinEdit_NeuvergabePunktnummer.TextSize = new System.Drawing.Size(151, 13);
            // 
            // lc_tb_Praefix
            // 
            this.lc_tb_Praefix.Control = this.tb_Praefix;
            this.lc_tb_Praefix.CustomizationFormText = "Präfix:";
            this.lc_tb_Praefix.Location = new System.Drawing.Point(0, 129);
            this.lc_tb_Praefix.Name = "lc_tb_Praefix";
            this.lc_tb_Praefix.Size = new System.Drawing.Size(183, 40);
            this.lc_tb_Praefix.Text = "Präfix:";
            this.lc_tb_Praefix.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_tb_Praefix.TextSize = new System.Drawing.Size(151, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 220);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(404, 10);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_Importieren_but
            // 
            this.lc_Importieren_but.Control = this.but_Importieren;
            this.lc_Importieren_but.CustomizationFormText = "lc_Importieren_but";
            this.lc_Importieren_but.Location = new System.Drawing.Point(0, 230);
            this.lc_Importieren_but.Name = "lc_Importieren_but";
            this.lc_Importieren_but.Size = new System.Drawing.Size(201, 26);
            this.lc_Importieren_but.TextSize = new System.Drawing.Size(0, 0);
            this.lc_Importieren_but.TextVisible = false;
            // 
            // lc_but_Abbrechen
            // 
            this.lc_but_Abbrechen.Control = this.but_Abbrechen;
            this.lc_but_Abbrechen.CustomizationFormText = "lc_but_Abbrechen";
            this.lc_but_Abbrechen.Location = new System.Drawing.Point(201, 230);
            this.lc_but_Abbrechen.Name = "lc_but_Abbrechen";
            this.lc_but_Abbrechen.Size = new System.Drawing.Size(203, 26);
            this.lc_but_Abbrechen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Abbrechen.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 256);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 12);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 12);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(404, 12);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlBasisPunktnummerNeu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlBasisPunktnummerNeu";
            this.Size = new System.Drawing.Size(406, 270);
            this.Load += new System.EventHandler(this.xctrlBasisPunktnummerPruefung_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb_Praefix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_NeuvergabePunktnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_AnzahlOhnePunktnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_AnzahlVorhandenerPunktnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_AnzahlOhnePunktnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_AnzahlVorhandenerPunktnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_AnzahlGesamt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPunkte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_AnzahlGesamt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_AnzahlVorhandenerPunktnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_AnzahlOhnePunktnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_AnzahlVorhandenerPunktnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_cb_AnzahlOhnePunktnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_spinEdit_NeuvergabePunktnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_tb_Praefix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Importieren_but)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Abbrechen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_Abbrechen;
        private DevExpress.XtraEditors.SimpleButton but_Importieren;
        private DevExpress.XtraEditors.SpinEdit spinEdit_NeuvergabePunktnummer;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_AnzahlOhnePunktnummer;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_AnzahlVorhandenerPunktnummer;
        private DevExpress.XtraEditors.TextEdit tb_AnzahlOhnePunktnummer;
        private DevExpress.XtraEditors.TextEdit tb_AnzahlVorhandenerPunktnummer;
        private DevExpress.XtraEditors.TextEdit tb_AnzahlGesamt;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPunkte;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_AnzahlGesamt;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_AnzahlVorhandenerPunktnummer;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_AnzahlOhnePunktnummer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem lc_cb_AnzahlVorhandenerPunktnummer;
        private DevExpress.XtraLayout.LayoutControlItem lc_cb_AnzahlOhnePunktnummer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem lc_spinEdit_NeuvergabePunktnummer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem lc_Importieren_but;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Abbrechen;
        private DevExpress.XtraEditors.TextEdit tb_Praefix;
        private DevExpress.XtraLayout.LayoutControlItem lc_tb_Praefix;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
