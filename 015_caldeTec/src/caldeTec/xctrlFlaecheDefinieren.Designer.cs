namespace caldeTec
{
    partial class xctrlFlaecheDefinieren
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
            this.comboBoxEditMaterial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditTyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.colorEditFarbe = new DevExpress.XtraEditors.ColorEdit();
            this.listBoxControlPunkte = new DevExpress.XtraEditors.ListBoxControl();
            this.but_PunktAnUmringEinfuegen = new DevExpress.XtraEditors.SimpleButton();
            this.but_UmringZuruecksetzen = new DevExpress.XtraEditors.SimpleButton();
            this.but_OK = new DevExpress.XtraEditors.SimpleButton();
            this.but_DeleteSelectedPoints = new DevExpress.XtraEditors.SimpleButton();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_OK = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_but_PunktAnUmringEinfuegen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_UmringZuruecksetzen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_listBoxControlPunkte = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_colorEditFarbe = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_DeleteSelectedPoints = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboboxEditMaterial = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaterial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditFarbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlPunkte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAnUmringEinfuegen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_UmringZuruecksetzen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_listBoxControlPunkte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorEditFarbe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_DeleteSelectedPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboboxEditMaterial)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comboBoxEditMaterial);
            this.layoutControl1.Controls.Add(this.but_Cancel);
            this.layoutControl1.Controls.Add(this.comboBoxEditTyp);
            this.layoutControl1.Controls.Add(this.colorEditFarbe);
            this.layoutControl1.Controls.Add(this.listBoxControlPunkte);
            this.layoutControl1.Controls.Add(this.but_PunktAnUmringEinfuegen);
            this.layoutControl1.Controls.Add(this.but_UmringZuruecksetzen);
            this.layoutControl1.Controls.Add(this.but_OK);
            this.layoutControl1.Controls.Add(this.but_DeleteSelectedPoints);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(281, 319);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "";
            // 
            // comboBoxEditMaterial
            // 
            this.comboBoxEditMaterial.Location = new System.Drawing.Point(66, 36);
            this.comboBoxEditMaterial.Name = "";
            this.comboBoxEditMaterial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMaterial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditMaterial.Size = new System.Drawing.Size(203, 20);
            this.comboBoxEditMaterial.StyleController = this.layoutControl1;
            this.comboBoxEditMaterial.TabIndex = 13;
            // 
            // but_Cancel
            // 
            this.but_Cancel.Location = new System.Drawing.Point(142, 285);
            this.but_Cancel.Name = "";
            this.but_Cancel.Size = new System.Drawing.Size(127, 22);
            this.but_Cancel.StyleController = this.layoutControl1;
            this.but_Cancel.TabIndex = 12;
            this.but_Cancel.Text = "";
            this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
            // 
            // comboBoxEditTyp
            // 
            this.comboBoxEditTyp.Location = new System.Drawing.Point(66, 84);
            this.comboBoxEditTyp.Name = "";
            this.comboBoxEditTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTyp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditTyp.Size = new System.Drawing.Size(203, 20);
            this.comboBoxEditTyp.StyleController = this.layoutControl1;
            this.comboBoxEditTyp.TabIndex = 11;
            this.comboBoxEditTyp.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditTyp_SelectedIndexChanged);
            // 
            // colorEditFarbe
            // 
            this.colorEditFarbe.EditValue = System.Drawing.Color.Gray;
            this.colorEditFarbe.Location = new System.Drawing.Point(66, 60);
            this.colorEditFarbe.Name = "";
            this.colorEditFarbe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditFarbe.Size = new System.Drawing.Size(203, 20);
            this.colorEditFarbe.StyleController = this.layoutControl1;
            this.colorEditFarbe.TabIndex = 10;
            // 
            // listBoxControlPunkte
            // 
            this.listBoxControlPunkte.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxControlPunkte.Location = new System.Drawing.Point(12, 144);
            this.listBoxControlPunkte.Name = "";
            this.listBoxControlPunkte.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxControlPunkte.Size = new System.Drawing.Size(257, 101);
            this.listBoxControlPunkte.StyleController = this.layoutControl1;
            this.listBoxControlPunkte.TabIndex = 8;
            // 
            // but_PunktAnUmringEinfuegen
            // 
            this.but_PunktAnUmringEinfuegen.Location = new System.Drawing.Point(12, 118);
            this.but_PunktAnUmringEinfuegen.Name = "";
            this.but_PunktAnUmringEinfuegen.Size = new System.Drawing.Size(126, 22);
            this.but_PunktAnUmringEinfuegen.StyleController = this.layoutControl1;
            this.but_PunktAnUmringEinfuegen.TabIndex = 7;
            this.but_PunktAnUmringEinfuegen.Text = "";
            this.but_PunktAnUmringEinfuegen.Click += new System.EventHandler(this.but_PunktAnUmringEinfuegen_Click);
            // 
            // but_UmringZuruecksetzen
            // 
            this.but_UmringZuruecksetzen.Location = new System.Drawing.Point(12, 249);
            this.but_UmringZuruecksetzen.Name = "";
            this.but_UmringZuruecksetzen.Size = new System.Drawing.Size(257, 22);
            this.but_UmringZuruecksetzen.StyleController = this.layoutControl1;
            this.but_UmringZuruecksetzen.TabIndex = 6;
            this.but_UmringZuruecksetzen.Text = "";
            this.but_UmringZuruecksetzen.Click += new System.EventHandler(this.but_UmringZuruecksetzen_Click);
            // 
            // but_OK
            // 
            this.but_OK.Location = new System.Drawing.Point(12, 285);
            this.but_OK.Name = "";
            this.but_OK.Size = new System.Drawing.Size(126, 22);
            this.but_OK.StyleController = this.layoutControl1;
            this.but_OK.TabIndex = 5;
            this.but_OK.Text = "";
            this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
            // 
            // but_DeleteSelectedPoints
            // 
            this.but_DeleteSelectedPoints.Location = new System.Drawing.Point(142, 118);
            this.but_DeleteSelectedPoints.Name = "";
            this.but_DeleteSelectedPoints.Size = new System.Drawing.Size(127, 22);
            this.but_DeleteSelectedPoints.StyleController = this.layoutControl1;
            this.but_DeleteSelectedPoints.TabIndex = 9;
            this.but_DeleteSelectedPoints.Text = "";
            this.but_DeleteSelectedPoints.Click += new System.EventHandler(this.but_DeleteSelectedPoints_Click);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(66, 12);
            this.textEditName.Name = "";
            this.textEditName.Size = new System.Drawing.Size(203, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditName,
            this.lc_but_OK,
            this.emptySpaceItem1,
            this.lc_but_PunktAnUmringEinfuegen,
            this.lc_but_UmringZuruecksetzen,
            this.lc_listBoxControlPunkte,
            this.lc_colorEditFarbe,
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.layoutControlItem2,
            this.lc_but_DeleteSelectedPoints,
            this.lc_comboboxEditMaterial});
            this.layoutControlGroup1.Name = "";
            this.layoutControlGroup1.Size = new System.Drawing.Size(281, 319);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditName.Name = "";
            this.lc_textEditName.Size = new System.Drawing.Size(261, 24);
            this.lc_textEditName.Text = "";
            this.lc_textEditName.TextSize = new System.Drawing.Size(42, 13);
            // 
            // lc_but_OK
            // 
            this.lc_but_OK.Control = this.but_OK;
            this.lc_but_OK.CustomizationFormText = "";
            this.lc_but_OK.Location = new System.Drawing.Point(0, 273);
            this.lc_but_OK.Name = "";
            this.lc_but_OK.Size = new System.Drawing.Size(130, 26);
            this.lc_but_OK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_OK.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem1.Name = "";
            this.emptySpaceItem1.Size = new System.Drawing.Size(261, 10);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_but_PunktAnUmringEinfuegen
            // 
            this.lc_but_PunktAnUmringEinfuegen.Control = this.but_PunktAnUmringEinfuegen;
            this.lc_but_PunktAnUmringEinfuegen.CustomizationFormText = "";
            this.lc_but_PunktAnUmringEinfuegen.Location = new System.Drawing.Point(0, 106);
            this.lc_but_PunktAnUmringEinfuegen.Name = "";
            this.lc_but_PunktAnUmringEinfuegen.Size = new System.Drawing.Size(130, 26);
            this.lc_but_PunktAnUmringEinfuegen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_PunktAnUmringEinfuegen.TextVisible = false;
            // 
            // lc_but_UmringZuruecksetzen
            // 
            this.lc_but_UmringZuruecksetzen.Control = this.but_UmringZuruecksetzen;
            this.lc_but_UmringZuruecksetzen.CustomizationFormText = "";
            this.lc_but_UmringZuruecksetzen.Location = new System.Drawing.Point(0, 237);
            this.lc_but_UmringZuruecksetzen.Name = "";
            this.lc_but_UmringZuruecksetzen.Size = new System.Drawing.Size(261, 26);
            this.lc_but_UmringZuruecksetzen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_UmringZuruecksetzen.TextVisible = false;
            // 
            // lc_listBoxControlPunkte
            // 
            this.lc_listBoxControlPunkte.Control = this.listBoxControlPunkte;
            this.lc_listBoxControlPunkte.CustomizationFormText = "";
            this.lc_listBoxControlPunkte.Location = new System.Drawing.Point(0, 132);
            this.lc_listBoxControlPunkte.Name = "";
            this.lc_listBoxControlPunkte.Size = new System.Drawing.Size(261, 105);
            this.lc_listBoxControlPunkte.TextSize = new System.Drawing.Size(0, 0);
            this.lc_listBoxControlPunkte.TextVisible = false;
            // 
            // lc_colorEditFarbe
            // 
            this.lc_colorEditFarbe.Control = this.colorEditFarbe;
            this.lc_colorEditFarbe.CustomizationFormText = "";
            this.lc_colorEditFarbe.Location = new System.Drawing.Point(0, 48);
            this.lc_colorEditFarbe.Name = "";
            this.lc_colorEditFarbe.Size = new System.Drawing.Size(261, 24);
            this.lc_colorEditFarbe.Text = "";
            this.lc_colorEditFarbe.TextSize = new System.Drawing.Size(42, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEditTyp;
            this.layoutControlItem1.CustomizationFormText = "";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem1.Name = "";
            this.layoutControlItem1.Size = new System.Drawing.Size(261, 24);
            this.layoutControlItem1.Text = "";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(42, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 263);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem2.Name = "";
            this.emptySpaceItem2.Size = new System.Drawing.Size(261, 10);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.but_Cancel;
            this.layoutControlItem2.Location = new System.Drawing.Point(130, 273);
            this.layoutControlItem2.Name = "";
            this.layoutControlItem2.Size = new System.Drawing.Size(131, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // lc_but_DeleteSelectedPoints
            // 
            this.lc_but_DeleteSelectedPoints.Control = this.but_DeleteSelectedPoints;
            this.lc_but_DeleteSelectedPoints.CustomizationFormText = "";
            this.lc_but_DeleteSelectedPoints.Location = new System.Drawing.Point(130, 106);
            this.lc_but_DeleteSelectedPoints.Name = "";
            this.lc_but_DeleteSelectedPoints.Size = new System.Drawing.Size(131, 26);
            this.lc_but_DeleteSelectedPoints.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_DeleteSelectedPoints.TextVisible = false;
            // 
            // lc_comboboxEditMaterial
            // 
            this.lc_comboboxEditMaterial.Control = this.comboBoxEditMaterial;
            this.lc_comboboxEditMaterial.Location = new System.Drawing.Point(0, 24);
            this.lc_comboboxEditMaterial.Name = "";
            this.lc_comboboxEditMaterial.Size = new System.Drawing.Size(261, 24);
            this.lc_comboboxEditMaterial.Text = "";
            this.lc_comboboxEditMaterial.TextSize = new System.Drawing.Size(42, 13);
            // 
            // xctrlFlaecheDefinieren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "";
            this.Size = new System.Drawing.Size(281, 319);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaterial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditFarbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlPunkte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_PunktAnUmringEinfuegen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_UmringZuruecksetzen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_listBoxControlPunkte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorEditFarbe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_DeleteSelectedPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboboxEditMaterial)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_PunktAnUmringEinfuegen;
        private DevExpress.XtraEditors.SimpleButton but_UmringZuruecksetzen;
        private DevExpress.XtraEditors.SimpleButton but_OK;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_OK;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_UmringZuruecksetzen;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_PunktAnUmringEinfuegen;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlPunkte;
        private DevExpress.XtraEditors.SimpleButton but_DeleteSelectedPoints;
        private DevExpress.XtraLayout.LayoutControlItem lc_listBoxControlPunkte;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_DeleteSelectedPoints;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.ColorEdit colorEditFarbe;
        private DevExpress.XtraLayout.LayoutControlItem lc_colorEditFarbe;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTyp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton but_Cancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMaterial;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboboxEditMaterial;
    }
}
