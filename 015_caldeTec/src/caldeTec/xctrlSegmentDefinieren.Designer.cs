namespace caldeTec
{
    partial class xctrlSegmentDefinieren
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
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditFlaechenFarbe = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditFlaeche = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_FlaechePicken = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Horizont = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_AuswahlEntfernen = new DevExpress.XtraEditors.SimpleButton();
            this.but_PunkteHinzufuegen = new DevExpress.XtraEditors.SimpleButton();
            this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.but_OK = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxControlPunkte = new DevExpress.XtraEditors.ListBoxControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_listBoxControlPunkte = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_but_OK = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEdit_Horizont = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFlaeche = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFlaechenFarbe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFlaechenFarbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFlaeche.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Horizont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlPunkte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_listBoxControlPunkte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_Horizont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFlaeche)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFlaechenFarbe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.textEditFlaechenFarbe);
            this.layoutControl1.Controls.Add(this.comboBoxEditFlaeche);
            this.layoutControl1.Controls.Add(this.but_FlaechePicken);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Horizont);
            this.layoutControl1.Controls.Add(this.but_AuswahlEntfernen);
            this.layoutControl1.Controls.Add(this.but_PunkteHinzufuegen);
            this.layoutControl1.Controls.Add(this.but_Cancel);
            this.layoutControl1.Controls.Add(this.but_OK);
            this.layoutControl1.Controls.Add(this.listBoxControlPunkte);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1414, 74, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(285, 366);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEditFlaechenFarbe
            // 
            this.textEditFlaechenFarbe.Enabled = false;
            this.textEditFlaechenFarbe.Location = new System.Drawing.Point(199, 300);
            this.textEditFlaechenFarbe.Margin = new System.Windows.Forms.Padding(0);
            this.textEditFlaechenFarbe.Name = "textEditFlaechenFarbe";
            this.textEditFlaechenFarbe.Properties.Appearance.BackColor = System.Drawing.Color.Black;
            this.textEditFlaechenFarbe.Properties.Appearance.Options.UseBackColor = true;
            this.textEditFlaechenFarbe.Properties.AutoHeight = false;
            this.textEditFlaechenFarbe.Size = new System.Drawing.Size(50, 20);
            this.textEditFlaechenFarbe.StyleController = this.layoutControl1;
            this.textEditFlaechenFarbe.TabIndex = 16;
            // 
            // comboBoxEditFlaeche
            // 
            this.comboBoxEditFlaeche.Location = new System.Drawing.Point(88, 300);
            this.comboBoxEditFlaeche.Name = "comboBoxEditFlaeche";
            this.comboBoxEditFlaeche.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.comboBoxEditFlaeche.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.comboBoxEditFlaeche.Properties.Appearance.Options.UseBackColor = true;
            this.comboBoxEditFlaeche.Properties.Appearance.Options.UseForeColor = true;
            this.comboBoxEditFlaeche.Properties.AutoHeight = false;
            this.comboBoxEditFlaeche.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFlaeche.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditFlaeche.Size = new System.Drawing.Size(107, 20);
            this.comboBoxEditFlaeche.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Auschnitt Segmentgeometrie";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Wählen Sie eine Fläche aus, die als Auschnitt in der Segmentgeometrie verwendet w" +
    "erden soll.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.comboBoxEditFlaeche.SuperTip = superToolTip1;
            this.comboBoxEditFlaeche.TabIndex = 15;
            this.comboBoxEditFlaeche.SelectedValueChanged += new System.EventHandler(this.comboBoxEditFlaeche_SelectedValueChanged);
            // 
            // but_FlaechePicken
            // 
            this.but_FlaechePicken.Location = new System.Drawing.Point(253, 300);
            this.but_FlaechePicken.Name = "but_FlaechePicken";
            this.but_FlaechePicken.Size = new System.Drawing.Size(21, 20);
            this.but_FlaechePicken.StyleController = this.layoutControl1;
            this.but_FlaechePicken.TabIndex = 13;
            this.but_FlaechePicken.Click += new System.EventHandler(this.but_FlaechePicken_Click);
            // 
            // comboBoxEdit_Horizont
            // 
            this.comboBoxEdit_Horizont.Location = new System.Drawing.Point(88, 34);
            this.comboBoxEdit_Horizont.Name = "comboBoxEdit_Horizont";
            this.comboBoxEdit_Horizont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Horizont.Size = new System.Drawing.Size(186, 20);
            this.comboBoxEdit_Horizont.StyleController = this.layoutControl1;
            this.comboBoxEdit_Horizont.TabIndex = 12;
            // 
            // but_AuswahlEntfernen
            // 
            this.but_AuswahlEntfernen.Location = new System.Drawing.Point(144, 68);
            this.but_AuswahlEntfernen.Name = "but_AuswahlEntfernen";
            this.but_AuswahlEntfernen.Size = new System.Drawing.Size(130, 22);
            this.but_AuswahlEntfernen.StyleController = this.layoutControl1;
            this.but_AuswahlEntfernen.TabIndex = 11;
            this.but_AuswahlEntfernen.Text = "Auswahl entfernen";
            this.but_AuswahlEntfernen.Click += new System.EventHandler(this.but_AuswahlEntfernen_Click);
            // 
            // but_PunkteHinzufuegen
            // 
            this.but_PunkteHinzufuegen.Location = new System.Drawing.Point(11, 68);
            this.but_PunkteHinzufuegen.Name = "but_PunkteHinzufuegen";
            this.but_PunkteHinzufuegen.Size = new System.Drawing.Size(129, 22);
            this.but_PunkteHinzufuegen.StyleController = this.layoutControl1;
            this.but_PunkteHinzufuegen.TabIndex = 9;
            this.but_PunkteHinzufuegen.Text = "Punkt(e) hinzufügen";
            this.but_PunkteHinzufuegen.Click += new System.EventHandler(this.but_PunkteHinzufuegen_Click);
            // 
            // but_Cancel
            // 
            this.but_Cancel.Location = new System.Drawing.Point(144, 334);
            this.but_Cancel.Name = "but_Cancel";
            this.but_Cancel.Size = new System.Drawing.Size(130, 22);
            this.but_Cancel.StyleController = this.layoutControl1;
            this.but_Cancel.TabIndex = 8;
            this.but_Cancel.Text = "Abbrechen";
            this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
            // 
            // but_OK
            // 
            this.but_OK.Location = new System.Drawing.Point(11, 334);
            this.but_OK.Name = "but_OK";
            this.but_OK.Size = new System.Drawing.Size(129, 22);
            this.but_OK.StyleController = this.layoutControl1;
            this.but_OK.TabIndex = 7;
            this.but_OK.Text = "OK";
            this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
            // 
            // listBoxControlPunkte
            // 
            this.listBoxControlPunkte.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxControlPunkte.Location = new System.Drawing.Point(11, 94);
            this.listBoxControlPunkte.Name = "listBoxControlPunkte";
            this.listBoxControlPunkte.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxControlPunkte.Size = new System.Drawing.Size(263, 202);
            this.listBoxControlPunkte.StyleController = this.layoutControl1;
            this.listBoxControlPunkte.TabIndex = 6;
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(88, 10);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(186, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditName,
            this.lc_listBoxControlPunkte,
            this.emptySpaceItem1,
            this.lc_but_OK,
            this.emptySpaceItem2,
            this.layoutControlItem1,
            this.lc_comboBoxEdit_Horizont,
            this.lc_but_Cancel,
            this.layoutControlItemFlaeche,
            this.layoutControlItemFlaechenFarbe,
            this.layoutControlItem3,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(285, 366);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "Name *";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditName.Name = "lc_textEditName";
            this.lc_textEditName.Size = new System.Drawing.Size(267, 24);
            this.lc_textEditName.Text = "Name *";
            this.lc_textEditName.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lc_listBoxControlPunkte
            // 
            this.lc_listBoxControlPunkte.Control = this.listBoxControlPunkte;
            this.lc_listBoxControlPunkte.CustomizationFormText = "lc_listBoxControlPunkte";
            this.lc_listBoxControlPunkte.Location = new System.Drawing.Point(0, 84);
            this.lc_listBoxControlPunkte.Name = "lc_listBoxControlPunkte";
            this.lc_listBoxControlPunkte.Size = new System.Drawing.Size(267, 206);
            this.lc_listBoxControlPunkte.TextSize = new System.Drawing.Size(0, 0);
            this.lc_listBoxControlPunkte.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(267, 10);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_but_OK
            // 
            this.lc_but_OK.Control = this.but_OK;
            this.lc_but_OK.CustomizationFormText = "lc_but_OK";
            this.lc_but_OK.Location = new System.Drawing.Point(0, 324);
            this.lc_but_OK.Name = "lc_but_OK";
            this.lc_but_OK.Size = new System.Drawing.Size(133, 26);
            this.lc_but_OK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_OK.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 314);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(267, 10);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.but_PunkteHinzufuegen;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(133, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lc_comboBoxEdit_Horizont
            // 
            this.lc_comboBoxEdit_Horizont.Control = this.comboBoxEdit_Horizont;
            this.lc_comboBoxEdit_Horizont.CustomizationFormText = "Horizont *";
            this.lc_comboBoxEdit_Horizont.Location = new System.Drawing.Point(0, 24);
            this.lc_comboBoxEdit_Horizont.Name = "lc_comboBoxEdit_Horizont";
            this.lc_comboBoxEdit_Horizont.Size = new System.Drawing.Size(267, 24);
            this.lc_comboBoxEdit_Horizont.Text = "Horizont *";
            this.lc_comboBoxEdit_Horizont.TextSize = new System.Drawing.Size(67, 13);
            // 
            // lc_but_Cancel
            // 
            this.lc_but_Cancel.Control = this.but_Cancel;
            this.lc_but_Cancel.CustomizationFormText = "lc_but_Cancel";
            this.lc_but_Cancel.Location = new System.Drawing.Point(133, 324);
            this.lc_but_Cancel.Name = "lc_but_Cancel";
            this.lc_but_Cancel.Size = new System.Drawing.Size(134, 26);
            this.lc_but_Cancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Cancel.TextVisible = false;
            // 
            // layoutControlItemFlaeche
            // 
            this.layoutControlItemFlaeche.Control = this.comboBoxEditFlaeche;
            this.layoutControlItemFlaeche.Location = new System.Drawing.Point(0, 290);
            this.layoutControlItemFlaeche.MinSize = new System.Drawing.Size(131, 24);
            this.layoutControlItemFlaeche.Name = "layoutControlItemFlaeche";
            this.layoutControlItemFlaeche.Size = new System.Drawing.Size(188, 24);
            this.layoutControlItemFlaeche.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemFlaeche.Text = "Auschnitt";
            this.layoutControlItemFlaeche.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItemFlaechenFarbe
            // 
            this.layoutControlItemFlaechenFarbe.Control = this.textEditFlaechenFarbe;
            this.layoutControlItemFlaechenFarbe.Location = new System.Drawing.Point(188, 290);
            this.layoutControlItemFlaechenFarbe.MaxSize = new System.Drawing.Size(54, 24);
            this.layoutControlItemFlaechenFarbe.MinSize = new System.Drawing.Size(54, 24);
            this.layoutControlItemFlaechenFarbe.Name = "layoutControlItemFlaechenFarbe";
            this.layoutControlItemFlaechenFarbe.Size = new System.Drawing.Size(54, 24);
            this.layoutControlItemFlaechenFarbe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemFlaechenFarbe.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemFlaechenFarbe.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.but_FlaechePicken;
            this.layoutControlItem3.Location = new System.Drawing.Point(242, 290);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(25, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.but_AuswahlEntfernen;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(133, 58);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(134, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // xctrlSegmentDefinieren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlSegmentDefinieren";
            this.Size = new System.Drawing.Size(285, 366);
            this.Load += new System.EventHandler(this.xctrlSegmentDefinieren_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditFlaechenFarbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFlaeche.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Horizont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlPunkte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_listBoxControlPunkte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_Horizont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFlaeche)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFlaechenFarbe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_Cancel;
        private DevExpress.XtraEditors.SimpleButton but_OK;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlPunkte;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_listBoxControlPunkte;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_OK;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Cancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton but_PunkteHinzufuegen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.SimpleButton but_AuswahlEntfernen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Horizont;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_Horizont;
        private DevExpress.XtraEditors.SimpleButton but_FlaechePicken;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFlaeche;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFlaeche;
        private DevExpress.XtraEditors.TextEdit textEditFlaechenFarbe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFlaechenFarbe;
    }
}
