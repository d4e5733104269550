namespace lorsaTra.easyGM
{
    partial class xctrlEasyGMEditSchicht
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.pictureEditError = new DevExpress.XtraEditors.PictureEdit();
            this.checkEdit_ALLE_SCHICHTEN = new DevExpress.XtraEditors.CheckEdit();
            this.checkedListBoxControl_SCHICHTEN = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_UEBERSTAND_AENDERN = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_WINKEL_AENDERN = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_BOESCHUNG_UEBERNEHMEN = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_UEBERSTAND_EINHEIT = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_UEBERSTAND_WERT = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_WINKEL_EINHEIT = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_WINKEL_WERT = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_BOESCHUNG_NORMAL_KOMPLETT = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_BOESCHUNG_NORMAL = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_WINKEL_WERT = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEdit_UEBERSTAND_WERT = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEdit_WINKEL_EINHEIT = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButton_BOESCHUNG_UEBERNEHMEN = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkedListBoxControl_SCHICHTEN = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControl_UEBERSTAND_EINHEIT = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEdit_ALLE_SCHICHTEN = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_pictureEditError = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemError = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.comboBoxEdit_WINKEL_AUSWAHL = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lc_comboBoxEdit_WINKEL_AUSWAHL = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ALLE_SCHICHTEN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl_SCHICHTEN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UEBERSTAND_WERT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_WINKEL_EINHEIT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_WINKEL_WERT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_WINKEL_WERT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_UEBERSTAND_WERT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_WINKEL_EINHEIT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_BOESCHUNG_UEBERNEHMEN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControl_SCHICHTEN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControl_UEBERSTAND_EINHEIT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_ALLE_SCHICHTEN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_pictureEditError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_WINKEL_AUSWAHL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_WINKEL_AUSWAHL)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.pictureEditError);
            this.layoutControl1.Controls.Add(this.checkEdit_ALLE_SCHICHTEN);
            this.layoutControl1.Controls.Add(this.checkedListBoxControl_SCHICHTEN);
            this.layoutControl1.Controls.Add(this.simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN);
            this.layoutControl1.Controls.Add(this.simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN);
            this.layoutControl1.Controls.Add(this.simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN);
            this.layoutControl1.Controls.Add(this.simpleButton_UEBERSTAND_AENDERN);
            this.layoutControl1.Controls.Add(this.simpleButton_WINKEL_AENDERN);
            this.layoutControl1.Controls.Add(this.simpleButton_BOESCHUNG_UEBERNEHMEN);
            this.layoutControl1.Controls.Add(this.labelControl_UEBERSTAND_EINHEIT);
            this.layoutControl1.Controls.Add(this.textEdit_UEBERSTAND_WERT);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_WINKEL_EINHEIT);
            this.layoutControl1.Controls.Add(this.textEdit_WINKEL_WERT);
            this.layoutControl1.Controls.Add(this.simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN);
            this.layoutControl1.Controls.Add(this.simpleButton_BOESCHUNG_NORMAL_KOMPLETT);
            this.layoutControl1.Controls.Add(this.simpleButton_BOESCHUNG_NORMAL);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_WINKEL_AUSWAHL);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2560, 367, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(340, 596);
            this.layoutControl1.TabIndex = 5;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // pictureEditError
            // 
            this.pictureEditError.Location = new System.Drawing.Point(24, 97);
            this.pictureEditError.Name = "pictureEditError";
            this.pictureEditError.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditError.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditError.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditError.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditError.Size = new System.Drawing.Size(16, 20);
            this.pictureEditError.StyleController = this.layoutControl1;
            this.pictureEditError.TabIndex = 22;
            // 
            // checkEdit_ALLE_SCHICHTEN
            // 
            this.checkEdit_ALLE_SCHICHTEN.Location = new System.Drawing.Point(24, 263);
            this.checkEdit_ALLE_SCHICHTEN.Name = "checkEdit_ALLE_SCHICHTEN";
            this.checkEdit_ALLE_SCHICHTEN.Properties.Caption = "Alle";
            this.checkEdit_ALLE_SCHICHTEN.Size = new System.Drawing.Size(292, 20);
            this.checkEdit_ALLE_SCHICHTEN.StyleController = this.layoutControl1;
            this.checkEdit_ALLE_SCHICHTEN.TabIndex = 21;
            this.checkEdit_ALLE_SCHICHTEN.CheckedChanged += new System.EventHandler(this.checkEdit_ALLE_SCHICHTEN_CheckedChanged);
            // 
            // checkedListBoxControl_SCHICHTEN
            // 
            this.checkedListBoxControl_SCHICHTEN.CheckOnClick = true;
            this.checkedListBoxControl_SCHICHTEN.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxControl_SCHICHTEN.Location = new System.Drawing.Point(44, 113);
            this.checkedListBoxControl_SCHICHTEN.Name = "checkedListBoxControl_SCHICHTEN";
            this.checkedListBoxControl_SCHICHTEN.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.checkedListBoxControl_SCHICHTEN.Size = new System.Drawing.Size(272, 146);
            this.checkedListBoxControl_SCHICHTEN.StyleController = this.layoutControl1;
            this.checkedListBoxControl_SCHICHTEN.TabIndex = 20;
            this.checkedListBoxControl_SCHICHTEN.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControl_SCHICHTEN_ItemCheck);
            this.checkedListBoxControl_SCHICHTEN.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxControl_SCHICHTEN_SelectedIndexChanged);
            // 
            // simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN
            // 
            this.simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN.Location = new System.Drawing.Point(152, 442);
            this.simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN.Name = "simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN";
            this.simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN.Size = new System.Drawing.Size(164, 22);
            this.simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN.StyleController = this.layoutControl1;
            this.simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN.TabIndex = 19;
            this.simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN.Text = "Abschnitt";
            this.simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN.Click += new System.EventHandler(this.simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN_Click);
            // 
            // simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN
            // 
            this.simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN.Location = new System.Drawing.Point(24, 442);
            this.simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN.Name = "simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN";
            this.simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN.Size = new System.Drawing.Size(124, 22);
            this.simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN.StyleController = this.layoutControl1;
            this.simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN.TabIndex = 18;
            this.simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN.Text = "Segmente";
            this.simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN.Click += new System.EventHandler(this.simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN_Click);
            // 
            // simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN
            // 
            this.simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN.Location = new System.Drawing.Point(153, 71);
            this.simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN.Name = "simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN";
            this.simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN.Size = new System.Drawing.Size(163, 22);
            this.simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN.StyleController = this.layoutControl1;
            this.simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN.TabIndex = 17;
            this.simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN.Text = "Abschnitt";
            this.simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN.Click += new System.EventHandler(this.simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN_Click);
            // 
            // simpleButton_UEBERSTAND_AENDERN
            // 
            this.simpleButton_UEBERSTAND_AENDERN.Location = new System.Drawing.Point(153, 45);
            this.simpleButton_UEBERSTAND_AENDERN.Name = "simpleButton_UEBERSTAND_AENDERN";
            this.simpleButton_UEBERSTAND_AENDERN.Size = new System.Drawing.Size(163, 22);
            this.simpleButton_UEBERSTAND_AENDERN.StyleController = this.layoutControl1;
            this.simpleButton_UEBERSTAND_AENDERN.TabIndex = 16;
            this.simpleButton_UEBERSTAND_AENDERN.Text = "Übestand ändern";
            this.simpleButton_UEBERSTAND_AENDERN.Click += new System.EventHandler(this.simpleButton_UEBERSTAND_AENDERN_Click);
            // 
            // simpleButton_WINKEL_AENDERN
            // 
            this.simpleButton_WINKEL_AENDERN.Location = new System.Drawing.Point(24, 45);
            this.simpleButton_WINKEL_AENDERN.Name = "simpleButton_WINKEL_AENDERN";
            this.simpleButton_WINKEL_AENDERN.Size = new System.Drawing.Size(125, 22);
            this.simpleButton_WINKEL_AENDERN.StyleController = this.layoutControl1;
            this.simpleButton_WINKEL_AENDERN.TabIndex = 15;
            this.simpleButton_WINKEL_AENDERN.Text = "<b>Winkel</b> ändern";
            this.simpleButton_WINKEL_AENDERN.Click += new System.EventHandler(this.simpleButton_WINKEL_AENDERN_Click);
            // 
            // simpleButton_BOESCHUNG_UEBERNEHMEN
            // 
            this.simpleButton_BOESCHUNG_UEBERNEHMEN.Location = new System.Drawing.Point(24, 335);
            this.simpleButton_BOESCHUNG_UEBERNEHMEN.Name = "simpleButton_BOESCHUNG_UEBERNEHMEN";
            this.simpleButton_BOESCHUNG_UEBERNEHMEN.Size = new System.Drawing.Size(292, 22);
            this.simpleButton_BOESCHUNG_UEBERNEHMEN.StyleController = this.layoutControl1;
            this.simpleButton_BOESCHUNG_UEBERNEHMEN.TabIndex = 14;
            this.simpleButton_BOESCHUNG_UEBERNEHMEN.Text = "Übernehmen";
            this.simpleButton_BOESCHUNG_UEBERNEHMEN.Click += new System.EventHandler(this.simpleButton_BOESCHUNG_AENDERN_Click);
            // 
            // labelControl_UEBERSTAND_EINHEIT
            // 
            this.labelControl_UEBERSTAND_EINHEIT.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_UEBERSTAND_EINHEIT.Appearance.Options.UseFont = true;
            this.labelControl_UEBERSTAND_EINHEIT.Location = new System.Drawing.Point(217, 311);
            this.labelControl_UEBERSTAND_EINHEIT.Name = "labelControl_UEBERSTAND_EINHEIT";
            this.labelControl_UEBERSTAND_EINHEIT.Size = new System.Drawing.Size(99, 20);
            this.labelControl_UEBERSTAND_EINHEIT.StyleController = this.layoutControl1;
            this.labelControl_UEBERSTAND_EINHEIT.TabIndex = 12;
            this.labelControl_UEBERSTAND_EINHEIT.Text = "in mm";
            // 
            // textEdit_UEBERSTAND_WERT
            // 
            this.textEdit_UEBERSTAND_WERT.EditValue = "0,0";
            this.textEdit_UEBERSTAND_WERT.Location = new System.Drawing.Point(90, 311);
            this.textEdit_UEBERSTAND_WERT.Name = "textEdit_UEBERSTAND_WERT";
            this.textEdit_UEBERSTAND_WERT.Size = new System.Drawing.Size(123, 20);
            this.textEdit_UEBERSTAND_WERT.StyleController = this.layoutControl1;
            this.textEdit_UEBERSTAND_WERT.TabIndex = 11;
            this.textEdit_UEBERSTAND_WERT.EditValueChanged += new System.EventHandler(this.textEdit_UEBERSTAND_WERT_EditValueChanged);
            // 
            // comboBoxEdit_WINKEL_EINHEIT
            // 
            this.comboBoxEdit_WINKEL_EINHEIT.EditValue = "%";
            this.comboBoxEdit_WINKEL_EINHEIT.Location = new System.Drawing.Point(152, 287);
            this.comboBoxEdit_WINKEL_EINHEIT.Name = "comboBoxEdit_WINKEL_EINHEIT";
            this.comboBoxEdit_WINKEL_EINHEIT.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit_WINKEL_EINHEIT.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit_WINKEL_EINHEIT.Properties.AutoHeight = false;
            this.comboBoxEdit_WINKEL_EINHEIT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_WINKEL_EINHEIT.Properties.Items.AddRange(new object[] {
            "°",
            "%",
            "‰",
            "m"});
            this.comboBoxEdit_WINKEL_EINHEIT.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_WINKEL_EINHEIT.Size = new System.Drawing.Size(61, 20);
            this.comboBoxEdit_WINKEL_EINHEIT.StyleController = this.layoutControl1;
            this.comboBoxEdit_WINKEL_EINHEIT.TabIndex = 10;
            this.comboBoxEdit_WINKEL_EINHEIT.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_WINKEL_EINHEIT_SelectedIndexChanged);
            // 
            // textEdit_WINKEL_WERT
            // 
            this.textEdit_WINKEL_WERT.EditValue = "0,0";
            this.textEdit_WINKEL_WERT.Location = new System.Drawing.Point(90, 287);
            this.textEdit_WINKEL_WERT.Name = "textEdit_WINKEL_WERT";
            this.textEdit_WINKEL_WERT.Size = new System.Drawing.Size(58, 20);
            this.textEdit_WINKEL_WERT.StyleController = this.layoutControl1;
            this.textEdit_WINKEL_WERT.TabIndex = 9;
            this.textEdit_WINKEL_WERT.EditValueChanged += new System.EventHandler(this.textEdit_WINKEL_WERT_EditValueChanged);
            // 
            // simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN
            // 
            this.simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN.Location = new System.Drawing.Point(24, 71);
            this.simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN.Name = "simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN";
            this.simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN.Size = new System.Drawing.Size(125, 22);
            this.simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN.StyleController = this.layoutControl1;
            this.simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN.TabIndex = 8;
            this.simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN.Text = "Segmente";
            this.simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN.Click += new System.EventHandler(this.simpleButton_SEGMENTE_WAEHLEN_Click);
            // 
            // simpleButton_BOESCHUNG_NORMAL_KOMPLETT
            // 
            this.simpleButton_BOESCHUNG_NORMAL_KOMPLETT.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton_BOESCHUNG_NORMAL_KOMPLETT.Location = new System.Drawing.Point(152, 416);
            this.simpleButton_BOESCHUNG_NORMAL_KOMPLETT.Name = "simpleButton_BOESCHUNG_NORMAL_KOMPLETT";
            this.simpleButton_BOESCHUNG_NORMAL_KOMPLETT.Size = new System.Drawing.Size(164, 22);
            this.simpleButton_BOESCHUNG_NORMAL_KOMPLETT.StyleController = this.layoutControl1;
            this.simpleButton_BOESCHUNG_NORMAL_KOMPLETT.TabIndex = 4;
            this.simpleButton_BOESCHUNG_NORMAL_KOMPLETT.Text = "Gesamtprojekt";
            this.simpleButton_BOESCHUNG_NORMAL_KOMPLETT.Click += new System.EventHandler(this.simpleButton_BOESCHUNG_NORMAL_KOMPLETT_Click);
            // 
            // simpleButton_BOESCHUNG_NORMAL
            // 
            this.simpleButton_BOESCHUNG_NORMAL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton_BOESCHUNG_NORMAL.Location = new System.Drawing.Point(24, 416);
            this.simpleButton_BOESCHUNG_NORMAL.Name = "simpleButton_BOESCHUNG_NORMAL";
            this.simpleButton_BOESCHUNG_NORMAL.Size = new System.Drawing.Size(124, 22);
            this.simpleButton_BOESCHUNG_NORMAL.StyleController = this.layoutControl1;
            this.simpleButton_BOESCHUNG_NORMAL.TabIndex = 2;
            this.simpleButton_BOESCHUNG_NORMAL.Text = "Segmente";
            this.simpleButton_BOESCHUNG_NORMAL.Click += new System.EventHandler(this.simpleButton_BOESCHUNG_NORMAL_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.emptySpaceItem3});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(340, 596);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 361);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(320, 10);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.lc_simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN,
            this.layoutControlItem2,
            this.lc_simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN,
            this.lc_textEdit_WINKEL_WERT,
            this.lc_textEdit_UEBERSTAND_WERT,
            this.lc_comboBoxEdit_WINKEL_EINHEIT,
            this.lc_simpleButton_BOESCHUNG_UEBERNEHMEN,
            this.lc_checkedListBoxControl_SCHICHTEN,
            this.lc_labelControl_UEBERSTAND_EINHEIT,
            this.lc_checkEdit_ALLE_SCHICHTEN,
            this.lc_pictureEditError,
            this.emptySpaceItemError,
            this.lc_comboBoxEdit_WINKEL_AUSWAHL});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(320, 361);
            this.layoutControlGroup2.Text = "Bearbeiten";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButton_WINKEL_AENDERN;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(129, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lc_simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN
            // 
            this.lc_simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN.Control = this.simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN;
            this.lc_simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN.Location = new System.Drawing.Point(129, 26);
            this.lc_simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN.Name = "lc_simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN";
            this.lc_simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN.Size = new System.Drawing.Size(167, 26);
            this.lc_simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN.TextVisible = false;
            this.lc_simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButton_UEBERSTAND_AENDERN;
            this.layoutControlItem2.Location = new System.Drawing.Point(129, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(167, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // lc_simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN
            // 
            this.lc_simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN.Control = this.simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN;
            this.lc_simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN.Location = new System.Drawing.Point(0, 26);
            this.lc_simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN.Name = "lc_simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN";
            this.lc_simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN.Size = new System.Drawing.Size(129, 26);
            this.lc_simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN.TextVisible = false;
            this.lc_simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_textEdit_WINKEL_WERT
            // 
            this.lc_textEdit_WINKEL_WERT.Control = this.textEdit_WINKEL_WERT;
            this.lc_textEdit_WINKEL_WERT.Location = new System.Drawing.Point(0, 242);
            this.lc_textEdit_WINKEL_WERT.Name = "lc_textEdit_WINKEL_WERT";
            this.lc_textEdit_WINKEL_WERT.Size = new System.Drawing.Size(128, 24);
            this.lc_textEdit_WINKEL_WERT.Text = "Wert";
            this.lc_textEdit_WINKEL_WERT.TextSize = new System.Drawing.Size(54, 13);
            this.lc_textEdit_WINKEL_WERT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_textEdit_UEBERSTAND_WERT
            // 
            this.lc_textEdit_UEBERSTAND_WERT.Control = this.textEdit_UEBERSTAND_WERT;
            this.lc_textEdit_UEBERSTAND_WERT.Location = new System.Drawing.Point(0, 266);
            this.lc_textEdit_UEBERSTAND_WERT.Name = "lc_textEdit_UEBERSTAND_WERT";
            this.lc_textEdit_UEBERSTAND_WERT.Size = new System.Drawing.Size(193, 24);
            this.lc_textEdit_UEBERSTAND_WERT.Text = "Wert";
            this.lc_textEdit_UEBERSTAND_WERT.TextSize = new System.Drawing.Size(54, 13);
            this.lc_textEdit_UEBERSTAND_WERT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_comboBoxEdit_WINKEL_EINHEIT
            // 
            this.lc_comboBoxEdit_WINKEL_EINHEIT.Control = this.comboBoxEdit_WINKEL_EINHEIT;
            this.lc_comboBoxEdit_WINKEL_EINHEIT.Location = new System.Drawing.Point(128, 242);
            this.lc_comboBoxEdit_WINKEL_EINHEIT.MinSize = new System.Drawing.Size(54, 22);
            this.lc_comboBoxEdit_WINKEL_EINHEIT.Name = "lc_comboBoxEdit_WINKEL_EINHEIT";
            this.lc_comboBoxEdit_WINKEL_EINHEIT.Size = new System.Drawing.Size(65, 24);
            this.lc_comboBoxEdit_WINKEL_EINHEIT.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEdit_WINKEL_EINHEIT.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxEdit_WINKEL_EINHEIT.TextVisible = false;
            this.lc_comboBoxEdit_WINKEL_EINHEIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_simpleButton_BOESCHUNG_UEBERNEHMEN
            // 
            this.lc_simpleButton_BOESCHUNG_UEBERNEHMEN.Control = this.simpleButton_BOESCHUNG_UEBERNEHMEN;
            this.lc_simpleButton_BOESCHUNG_UEBERNEHMEN.Location = new System.Drawing.Point(0, 290);
            this.lc_simpleButton_BOESCHUNG_UEBERNEHMEN.Name = "lc_simpleButton_BOESCHUNG_UEBERNEHMEN";
            this.lc_simpleButton_BOESCHUNG_UEBERNEHMEN.Size = new System.Drawing.Size(296, 26);
            this.lc_simpleButton_BOESCHUNG_UEBERNEHMEN.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButton_BOESCHUNG_UEBERNEHMEN.TextVisible = false;
            this.lc_simpleButton_BOESCHUNG_UEBERNEHMEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_checkedListBoxControl_SCHICHTEN
            // 
            this.lc_checkedListBoxControl_SCHICHTEN.Control = this.checkedListBoxControl_SCHICHTEN;
            this.lc_checkedListBoxControl_SCHICHTEN.Location = new System.Drawing.Point(20, 52);
            this.lc_checkedListBoxControl_SCHICHTEN.MaxSize = new System.Drawing.Size(0, 166);
            this.lc_checkedListBoxControl_SCHICHTEN.MinSize = new System.Drawing.Size(58, 166);
            this.lc_checkedListBoxControl_SCHICHTEN.Name = "lc_checkedListBoxControl_SCHICHTEN";
            this.lc_checkedListBoxControl_SCHICHTEN.Size = new System.Drawing.Size(276, 166);
            this.lc_checkedListBoxControl_SCHICHTEN.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkedListBoxControl_SCHICHTEN.Text = "Auswahl";
            this.lc_checkedListBoxControl_SCHICHTEN.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_checkedListBoxControl_SCHICHTEN.TextSize = new System.Drawing.Size(54, 13);
            this.lc_checkedListBoxControl_SCHICHTEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_labelControl_UEBERSTAND_EINHEIT
            // 
            this.lc_labelControl_UEBERSTAND_EINHEIT.Control = this.labelControl_UEBERSTAND_EINHEIT;
            this.lc_labelControl_UEBERSTAND_EINHEIT.Location = new System.Drawing.Point(193, 266);
            this.lc_labelControl_UEBERSTAND_EINHEIT.MinSize = new System.Drawing.Size(23, 15);
            this.lc_labelControl_UEBERSTAND_EINHEIT.Name = "lc_labelControl_UEBERSTAND_EINHEIT";
            this.lc_labelControl_UEBERSTAND_EINHEIT.Size = new System.Drawing.Size(103, 24);
            this.lc_labelControl_UEBERSTAND_EINHEIT.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControl_UEBERSTAND_EINHEIT.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControl_UEBERSTAND_EINHEIT.TextVisible = false;
            this.lc_labelControl_UEBERSTAND_EINHEIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_checkEdit_ALLE_SCHICHTEN
            // 
            this.lc_checkEdit_ALLE_SCHICHTEN.Control = this.checkEdit_ALLE_SCHICHTEN;
            this.lc_checkEdit_ALLE_SCHICHTEN.Location = new System.Drawing.Point(0, 218);
            this.lc_checkEdit_ALLE_SCHICHTEN.Name = "lc_checkEdit_ALLE_SCHICHTEN";
            this.lc_checkEdit_ALLE_SCHICHTEN.Size = new System.Drawing.Size(296, 24);
            this.lc_checkEdit_ALLE_SCHICHTEN.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEdit_ALLE_SCHICHTEN.TextVisible = false;
            this.lc_checkEdit_ALLE_SCHICHTEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_pictureEditError
            // 
            this.lc_pictureEditError.Control = this.pictureEditError;
            this.lc_pictureEditError.Location = new System.Drawing.Point(0, 52);
            this.lc_pictureEditError.MinSize = new System.Drawing.Size(20, 24);
            this.lc_pictureEditError.Name = "lc_pictureEditError";
            this.lc_pictureEditError.Size = new System.Drawing.Size(20, 24);
            this.lc_pictureEditError.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_pictureEditError.TextSize = new System.Drawing.Size(0, 0);
            this.lc_pictureEditError.TextVisible = false;
            this.lc_pictureEditError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItemError
            // 
            this.emptySpaceItemError.AllowHotTrack = false;
            this.emptySpaceItemError.Location = new System.Drawing.Point(0, 76);
            this.emptySpaceItemError.Name = "emptySpaceItemError";
            this.emptySpaceItemError.Size = new System.Drawing.Size(20, 142);
            this.emptySpaceItemError.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItemError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.lc_simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN,
            this.lc_simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN,
            this.simpleSeparator1,
            this.layoutControlItem4});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 371);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(320, 98);
            this.layoutControlGroup3.Text = "Zurücksetzen";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButton_BOESCHUNG_NORMAL;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(128, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // lc_simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN
            // 
            this.lc_simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN.Control = this.simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN;
            this.lc_simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN.Location = new System.Drawing.Point(0, 26);
            this.lc_simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN.Name = "lc_simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN";
            this.lc_simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN.Size = new System.Drawing.Size(128, 26);
            this.lc_simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN.TextVisible = false;
            this.lc_simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN
            // 
            this.lc_simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN.Control = this.simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN;
            this.lc_simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN.Location = new System.Drawing.Point(128, 26);
            this.lc_simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN.Name = "lc_simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN";
            this.lc_simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN.Size = new System.Drawing.Size(168, 26);
            this.lc_simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN.TextVisible = false;
            this.lc_simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 52);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(296, 1);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButton_BOESCHUNG_NORMAL_KOMPLETT;
            this.layoutControlItem4.Location = new System.Drawing.Point(128, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(168, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 469);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(320, 107);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // comboBoxEdit_WINKEL_AUSWAHL
            // 
            this.comboBoxEdit_WINKEL_AUSWAHL.Location = new System.Drawing.Point(217, 287);
            this.comboBoxEdit_WINKEL_AUSWAHL.Name = "comboBoxEdit_WINKEL_AUSWAHL";
            this.comboBoxEdit_WINKEL_AUSWAHL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_WINKEL_AUSWAHL.Properties.Items.AddRange(new object[] {
            "Normal",
            "Vertikal",
            "Horizontal",
            "Senkrecht"});
            this.comboBoxEdit_WINKEL_AUSWAHL.Size = new System.Drawing.Size(99, 20);
            this.comboBoxEdit_WINKEL_AUSWAHL.StyleController = this.layoutControl1;
            this.comboBoxEdit_WINKEL_AUSWAHL.TabIndex = 23;
            this.comboBoxEdit_WINKEL_AUSWAHL.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_WINKEL_AUSWAHL_SelectedIndexChanged);
            // 
            // lc_comboBoxEdit_WINKEL_AUSWAHL
            // 
            this.lc_comboBoxEdit_WINKEL_AUSWAHL.Control = this.comboBoxEdit_WINKEL_AUSWAHL;
            this.lc_comboBoxEdit_WINKEL_AUSWAHL.Location = new System.Drawing.Point(193, 242);
            this.lc_comboBoxEdit_WINKEL_AUSWAHL.Name = "lc_comboBoxEdit_WINKEL_AUSWAHL";
            this.lc_comboBoxEdit_WINKEL_AUSWAHL.Size = new System.Drawing.Size(103, 24);
            this.lc_comboBoxEdit_WINKEL_AUSWAHL.TextSize = new System.Drawing.Size(0, 0);
            this.lc_comboBoxEdit_WINKEL_AUSWAHL.TextVisible = false;
            // 
            // xctrlEasyGMEditSchicht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlEasyGMEditSchicht";
            this.Size = new System.Drawing.Size(340, 596);
            this.Load += new System.EventHandler(this.xctrlEasyGMEditSchicht_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ALLE_SCHICHTEN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl_SCHICHTEN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_UEBERSTAND_WERT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_WINKEL_EINHEIT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_WINKEL_WERT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_WINKEL_WERT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_UEBERSTAND_WERT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_WINKEL_EINHEIT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_BOESCHUNG_UEBERNEHMEN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControl_SCHICHTEN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControl_UEBERSTAND_EINHEIT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEdit_ALLE_SCHICHTEN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_pictureEditError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_WINKEL_AUSWAHL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_WINKEL_AUSWAHL)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_BOESCHUNG_NORMAL;
        private DevExpress.XtraEditors.SimpleButton simpleButton_BOESCHUNG_NORMAL_KOMPLETT;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemError;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_WINKEL_EINHEIT;
        private DevExpress.XtraEditors.TextEdit textEdit_WINKEL_WERT;
        private DevExpress.XtraEditors.SimpleButton simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_WINKEL_WERT;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_WINKEL_EINHEIT;
        private DevExpress.XtraEditors.SimpleButton simpleButton_BOESCHUNG_UEBERNEHMEN;
        private DevExpress.XtraEditors.LabelControl labelControl_UEBERSTAND_EINHEIT;
        private DevExpress.XtraEditors.TextEdit textEdit_UEBERSTAND_WERT;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_UEBERSTAND_WERT;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControl_UEBERSTAND_EINHEIT;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButton_BOESCHUNG_UEBERNEHMEN;
        private DevExpress.XtraEditors.SimpleButton simpleButton_UEBERSTAND_AENDERN;
        private DevExpress.XtraEditors.SimpleButton simpleButton_WINKEL_AENDERN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN;
        private DevExpress.XtraEditors.SimpleButton simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN;
        private DevExpress.XtraEditors.SimpleButton simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl_SCHICHTEN;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkedListBoxControl_SCHICHTEN;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ALLE_SCHICHTEN;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEdit_ALLE_SCHICHTEN;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.PictureEdit pictureEditError;
        private DevExpress.XtraLayout.LayoutControlItem lc_pictureEditError;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_WINKEL_AUSWAHL;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_WINKEL_AUSWAHL;
    }
}
