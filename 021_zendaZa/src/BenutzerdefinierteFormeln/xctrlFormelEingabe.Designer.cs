namespace BenutzerdefinierteFormeln
{
    partial class xctrlFormelEingabe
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
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_SpezifischesGewicht = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_BearbeitenSpeichern = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Speichern = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_BearbeitenVerwerfen = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit_Werte = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Formel = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton_Hinzufuegen = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Modul = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Typ = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Positionen = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_FormelName = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Position = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_VariableHinzufuegen = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4_meineFormel = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_SpezifischesGewicht = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_BearbeitenVerwerfen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Speichern = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_BearbeitenSpeichern = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SpezifischesGewicht.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Werte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Formel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modul.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Typ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FormelName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Position.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_VariableHinzufuegen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4_meineFormel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SpezifischesGewicht)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_BearbeitenVerwerfen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Speichern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_BearbeitenSpeichern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.textEdit_SpezifischesGewicht);
            this.layoutControl1.Controls.Add(this.simpleButton_BearbeitenSpeichern);
            this.layoutControl1.Controls.Add(this.simpleButton_Speichern);
            this.layoutControl1.Controls.Add(this.simpleButton_BearbeitenVerwerfen);
            this.layoutControl1.Controls.Add(this.memoEdit_Werte);
            this.layoutControl1.Controls.Add(this.memoEdit_Formel);
            this.layoutControl1.Controls.Add(this.simpleButton_Hinzufuegen);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Modul);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Typ);
            this.layoutControl1.Controls.Add(this.simpleButton_Positionen);
            this.layoutControl1.Controls.Add(this.textEdit_FormelName);
            this.layoutControl1.Controls.Add(this.textEdit_Position);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_VariableHinzufuegen);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1149, -44, 546, 491);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(660, 630);
            this.layoutControl1.TabIndex = 14;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_SpezifischesGewicht
            // 
            this.textEdit_SpezifischesGewicht.EditValue = "";
            this.textEdit_SpezifischesGewicht.Location = new System.Drawing.Point(146, 149);
            this.textEdit_SpezifischesGewicht.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_SpezifischesGewicht.Name = "textEdit_SpezifischesGewicht";
            this.textEdit_SpezifischesGewicht.Properties.Mask.EditMask = "([0-9]*(\\,[0-9]+)?|\\,[0-9]+)";
            this.textEdit_SpezifischesGewicht.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEdit_SpezifischesGewicht.Size = new System.Drawing.Size(499, 22);
            this.textEdit_SpezifischesGewicht.StyleController = this.layoutControl1;
            this.textEdit_SpezifischesGewicht.TabIndex = 22;
            this.textEdit_SpezifischesGewicht.EditValueChanged += new System.EventHandler(this.textEdit_SpezifischesGewicht_EditValueChanged);
            // 
            // simpleButton_BearbeitenSpeichern
            // 
            this.simpleButton_BearbeitenSpeichern.Location = new System.Drawing.Point(332, 600);
            this.simpleButton_BearbeitenSpeichern.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_BearbeitenSpeichern.Name = "simpleButton_BearbeitenSpeichern";
            this.simpleButton_BearbeitenSpeichern.Size = new System.Drawing.Size(325, 27);
            this.simpleButton_BearbeitenSpeichern.StyleController = this.layoutControl1;
            this.simpleButton_BearbeitenSpeichern.TabIndex = 4;
            this.simpleButton_BearbeitenSpeichern.Text = "Speichern";
            this.simpleButton_BearbeitenSpeichern.Click += new System.EventHandler(this.simpleButton_BearbeitenSpeichern_Click);
            // 
            // simpleButton_Speichern
            // 
            this.simpleButton_Speichern.Location = new System.Drawing.Point(3, 569);
            this.simpleButton_Speichern.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_Speichern.Name = "simpleButton_Speichern";
            this.simpleButton_Speichern.Size = new System.Drawing.Size(654, 27);
            this.simpleButton_Speichern.StyleController = this.layoutControl1;
            this.simpleButton_Speichern.TabIndex = 20;
            this.simpleButton_Speichern.Text = "Speichern";
            this.simpleButton_Speichern.Click += new System.EventHandler(this.simpleButton_Speichern_Click);
            // 
            // simpleButton_BearbeitenVerwerfen
            // 
            this.simpleButton_BearbeitenVerwerfen.Location = new System.Drawing.Point(3, 600);
            this.simpleButton_BearbeitenVerwerfen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_BearbeitenVerwerfen.Name = "simpleButton_BearbeitenVerwerfen";
            this.simpleButton_BearbeitenVerwerfen.Size = new System.Drawing.Size(325, 27);
            this.simpleButton_BearbeitenVerwerfen.StyleController = this.layoutControl1;
            this.simpleButton_BearbeitenVerwerfen.TabIndex = 21;
            this.simpleButton_BearbeitenVerwerfen.Text = "Abbrechen";
            this.simpleButton_BearbeitenVerwerfen.Click += new System.EventHandler(this.simpleButton_BearbeitenVerwerfen_Click);
            // 
            // memoEdit_Werte
            // 
            this.memoEdit_Werte.Location = new System.Drawing.Point(6, 427);
            this.memoEdit_Werte.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.memoEdit_Werte.Name = "memoEdit_Werte";
            this.memoEdit_Werte.Properties.ReadOnly = true;
            this.memoEdit_Werte.Size = new System.Drawing.Size(648, 135);
            this.memoEdit_Werte.StyleController = this.layoutControl1;
            this.memoEdit_Werte.TabIndex = 1;
            this.memoEdit_Werte.EditValueChanged += new System.EventHandler(this.memoEdit_Werte_EditValueChanged);
            // 
            // memoEdit_Formel
            // 
            this.memoEdit_Formel.EditValue = "";
            this.memoEdit_Formel.Location = new System.Drawing.Point(6, 246);
            this.memoEdit_Formel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.memoEdit_Formel.Name = "memoEdit_Formel";
            this.memoEdit_Formel.Size = new System.Drawing.Size(648, 145);
            this.memoEdit_Formel.StyleController = this.layoutControl1;
            this.memoEdit_Formel.TabIndex = 2;
            this.memoEdit_Formel.EditValueChanged += new System.EventHandler(this.memoEdit_Formel_EditValueChanged);
            this.memoEdit_Formel.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.memoEdit_Formel_EditValueChanging);
            // 
            // simpleButton_Hinzufuegen
            // 
            this.simpleButton_Hinzufuegen.Location = new System.Drawing.Point(619, 175);
            this.simpleButton_Hinzufuegen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_Hinzufuegen.Name = "simpleButton_Hinzufuegen";
            this.simpleButton_Hinzufuegen.Size = new System.Drawing.Size(26, 26);
            this.simpleButton_Hinzufuegen.StyleController = this.layoutControl1;
            this.simpleButton_Hinzufuegen.TabIndex = 19;
            this.simpleButton_Hinzufuegen.Click += new System.EventHandler(this.simpleButton_Hinzufuegen_Click);
            // 
            // comboBoxEdit_Modul
            // 
            this.comboBoxEdit_Modul.Location = new System.Drawing.Point(146, 41);
            this.comboBoxEdit_Modul.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEdit_Modul.Name = "comboBoxEdit_Modul";
            this.comboBoxEdit_Modul.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Modul.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Modul.Size = new System.Drawing.Size(499, 22);
            this.comboBoxEdit_Modul.StyleController = this.layoutControl1;
            this.comboBoxEdit_Modul.TabIndex = 17;
            this.comboBoxEdit_Modul.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Modul_SelectedIndexChanged);
            // 
            // comboBoxEdit_Typ
            // 
            this.comboBoxEdit_Typ.EditValue = "";
            this.comboBoxEdit_Typ.Location = new System.Drawing.Point(146, 93);
            this.comboBoxEdit_Typ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEdit_Typ.Name = "comboBoxEdit_Typ";
            this.comboBoxEdit_Typ.Properties.AutoComplete = false;
            this.comboBoxEdit_Typ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Typ.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Typ.Size = new System.Drawing.Size(499, 22);
            this.comboBoxEdit_Typ.StyleController = this.layoutControl1;
            this.comboBoxEdit_Typ.TabIndex = 16;
            this.comboBoxEdit_Typ.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Typ_SelectedIndexChanged);
            // 
            // simpleButton_Positionen
            // 
            this.simpleButton_Positionen.Location = new System.Drawing.Point(618, 119);
            this.simpleButton_Positionen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_Positionen.Name = "simpleButton_Positionen";
            this.simpleButton_Positionen.Size = new System.Drawing.Size(27, 26);
            this.simpleButton_Positionen.StyleController = this.layoutControl1;
            this.simpleButton_Positionen.TabIndex = 13;
            this.simpleButton_Positionen.Click += new System.EventHandler(this.simpleButton_Positionen_Click);
            // 
            // textEdit_FormelName
            // 
            this.textEdit_FormelName.EditValue = "Meine Formel";
            this.textEdit_FormelName.Location = new System.Drawing.Point(146, 67);
            this.textEdit_FormelName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_FormelName.Name = "textEdit_FormelName";
            this.textEdit_FormelName.Size = new System.Drawing.Size(499, 22);
            this.textEdit_FormelName.StyleController = this.layoutControl1;
            this.textEdit_FormelName.TabIndex = 5;
            this.textEdit_FormelName.EditValueChanged += new System.EventHandler(this.textEdit_FormelName_EditValueChanged);
            // 
            // textEdit_Position
            // 
            this.textEdit_Position.Location = new System.Drawing.Point(146, 119);
            this.textEdit_Position.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_Position.Name = "textEdit_Position";
            this.textEdit_Position.Properties.AutoHeight = false;
            this.textEdit_Position.Properties.ReadOnly = true;
            this.textEdit_Position.Size = new System.Drawing.Size(468, 26);
            this.textEdit_Position.StyleController = this.layoutControl1;
            this.textEdit_Position.TabIndex = 7;
            this.textEdit_Position.EditValueChanged += new System.EventHandler(this.textEdit_Position_EditValueChanged);
            // 
            // comboBoxEdit_VariableHinzufuegen
            // 
            this.comboBoxEdit_VariableHinzufuegen.Location = new System.Drawing.Point(146, 175);
            this.comboBoxEdit_VariableHinzufuegen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEdit_VariableHinzufuegen.Name = "comboBoxEdit_VariableHinzufuegen";
            this.comboBoxEdit_VariableHinzufuegen.Properties.AutoComplete = false;
            this.comboBoxEdit_VariableHinzufuegen.Properties.AutoHeight = false;
            this.comboBoxEdit_VariableHinzufuegen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_VariableHinzufuegen.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_VariableHinzufuegen.Size = new System.Drawing.Size(469, 26);
            this.comboBoxEdit_VariableHinzufuegen.StyleController = this.layoutControl1;
            this.comboBoxEdit_VariableHinzufuegen.TabIndex = 8;
            this.comboBoxEdit_VariableHinzufuegen.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_VariableHinzufuegen_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroup4_meineFormel,
            this.lci_BearbeitenVerwerfen,
            this.lci_Speichern,
            this.lci_BearbeitenSpeichern});
            this.layoutControlGroup1.Name = "autoGeneratedGroup0";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(660, 630);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 214);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(658, 181);
            this.layoutControlGroup2.Text = "Formel für Position";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.memoEdit_Formel;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(652, 149);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 395);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(658, 171);
            this.layoutControlGroup3.Text = "Ergebnis Vorschau";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.memoEdit_Werte;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(652, 139);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroup4_meineFormel
            // 
            this.layoutControlGroup4_meineFormel.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.lci_SpezifischesGewicht,
            this.layoutControlItem2,
            this.layoutControlItem8,
            this.layoutControlItem9});
            this.layoutControlGroup4_meineFormel.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4_meineFormel.Name = "layoutControlGroup4_meineFormel";
            this.layoutControlGroup4_meineFormel.Size = new System.Drawing.Size(658, 214);
            this.layoutControlGroup4_meineFormel.Text = "Meine Formel";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_FormelName;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(634, 26);
            this.layoutControlItem1.Text = "Name der Formel:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(119, 16);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.comboBoxEdit_Typ;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(634, 26);
            this.layoutControlItem3.Text = "Typ auswählen:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(119, 16);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Position;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(603, 30);
            this.layoutControlItem4.Text = "Position:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(119, 16);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.comboBoxEdit_VariableHinzufuegen;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 134);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(604, 30);
            this.layoutControlItem5.Text = "Variable hinzufügen";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(119, 16);
            // 
            // lci_SpezifischesGewicht
            // 
            this.lci_SpezifischesGewicht.Control = this.textEdit_SpezifischesGewicht;
            this.lci_SpezifischesGewicht.Location = new System.Drawing.Point(0, 108);
            this.lci_SpezifischesGewicht.Name = "lci_SpezifischesGewicht";
            this.lci_SpezifischesGewicht.Size = new System.Drawing.Size(634, 26);
            this.lci_SpezifischesGewicht.Text = "Spezifisches Gewicht";
            this.lci_SpezifischesGewicht.TextSize = new System.Drawing.Size(119, 16);
            this.lci_SpezifischesGewicht.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxEdit_Modul;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(634, 26);
            this.layoutControlItem2.Text = "Modul auswählen:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(119, 16);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.simpleButton_Positionen;
            this.layoutControlItem8.Location = new System.Drawing.Point(603, 78);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(31, 30);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(31, 30);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.simpleButton_Hinzufuegen;
            this.layoutControlItem9.Location = new System.Drawing.Point(604, 134);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(23, 30);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(30, 30);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // lci_BearbeitenVerwerfen
            // 
            this.lci_BearbeitenVerwerfen.Control = this.simpleButton_BearbeitenVerwerfen;
            this.lci_BearbeitenVerwerfen.Location = new System.Drawing.Point(0, 597);
            this.lci_BearbeitenVerwerfen.Name = "lci_BearbeitenVerwerfen";
            this.lci_BearbeitenVerwerfen.Size = new System.Drawing.Size(329, 31);
            this.lci_BearbeitenVerwerfen.TextSize = new System.Drawing.Size(0, 0);
            this.lci_BearbeitenVerwerfen.TextVisible = false;
            this.lci_BearbeitenVerwerfen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_Speichern
            // 
            this.lci_Speichern.Control = this.simpleButton_Speichern;
            this.lci_Speichern.Location = new System.Drawing.Point(0, 566);
            this.lci_Speichern.Name = "lci_Speichern";
            this.lci_Speichern.Size = new System.Drawing.Size(658, 31);
            this.lci_Speichern.TextSize = new System.Drawing.Size(0, 0);
            this.lci_Speichern.TextVisible = false;
            // 
            // lci_BearbeitenSpeichern
            // 
            this.lci_BearbeitenSpeichern.Control = this.simpleButton_BearbeitenSpeichern;
            this.lci_BearbeitenSpeichern.Location = new System.Drawing.Point(329, 597);
            this.lci_BearbeitenSpeichern.Name = "lci_BearbeitenSpeichern";
            this.lci_BearbeitenSpeichern.Size = new System.Drawing.Size(329, 31);
            this.lci_BearbeitenSpeichern.TextSize = new System.Drawing.Size(0, 0);
            this.lci_BearbeitenSpeichern.TextVisible = false;
            this.lci_BearbeitenSpeichern.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // xctrlFormelEingabe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlFormelEingabe";
            this.Size = new System.Drawing.Size(528, 504);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SpezifischesGewicht.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Werte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Formel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modul.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Typ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FormelName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Position.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_VariableHinzufuegen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4_meineFormel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_SpezifischesGewicht)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_BearbeitenVerwerfen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Speichern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_BearbeitenSpeichern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_BearbeitenSpeichern;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Speichern;
        private DevExpress.XtraEditors.SimpleButton simpleButton_BearbeitenVerwerfen;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Hinzufuegen;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Modul;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Positionen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4_meineFormel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem lci_BearbeitenVerwerfen;
        private DevExpress.XtraLayout.LayoutControlItem lci_Speichern;
        private DevExpress.XtraLayout.LayoutControlItem lci_BearbeitenSpeichern;
        private DevExpress.XtraLayout.LayoutControlItem lci_SpezifischesGewicht;
        public DevExpress.XtraEditors.MemoEdit memoEdit_Werte;
        public DevExpress.XtraEditors.MemoEdit memoEdit_Formel;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Typ;
        public DevExpress.XtraEditors.TextEdit textEdit_FormelName;
        public DevExpress.XtraEditors.TextEdit textEdit_Position;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_VariableHinzufuegen;
        public DevExpress.XtraEditors.TextEdit textEdit_SpezifischesGewicht;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
    }
}
