namespace lorsaTra{
    partial class xctrlPunktwerteAuswahl{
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
        private void InitializeComponent(){
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Punktstil = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_PUNKTGRUPPE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lookUpEdit_PunktcodeAuswahl = new DevExpress.XtraEditors.LookUpEdit();
            this.textEdit_Punktnummer = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEdit_Punktnummer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_lookUpEdit_PunktcodeAuswahl = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEdit_PUNKTGRUPPE = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEdit_Punktstil = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Punktstil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PUNKTGRUPPE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_PunktcodeAuswahl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Punktnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_Punktnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lookUpEdit_PunktcodeAuswahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_PUNKTGRUPPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_Punktstil)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Punktstil);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_PUNKTGRUPPE);
            this.layoutControl1.Controls.Add(this.lookUpEdit_PunktcodeAuswahl);
            this.layoutControl1.Controls.Add(this.textEdit_Punktnummer);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1980, 643, 1160, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(434, 125);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Punktstil
            // 
            this.comboBoxEdit_Punktstil.Location = new System.Drawing.Point(139, 93);
            this.comboBoxEdit_Punktstil.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBoxEdit_Punktstil.Name = "comboBoxEdit_Punktstil";
            this.comboBoxEdit_Punktstil.Properties.AutoHeight = false;
            this.comboBoxEdit_Punktstil.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Punktstil.Size = new System.Drawing.Size(294, 31);
            this.comboBoxEdit_Punktstil.StyleController = this.layoutControl1;
            this.comboBoxEdit_Punktstil.TabIndex = 8;
            // 
            // comboBoxEdit_PUNKTGRUPPE
            // 
            this.comboBoxEdit_PUNKTGRUPPE.Location = new System.Drawing.Point(139, 1);
            this.comboBoxEdit_PUNKTGRUPPE.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBoxEdit_PUNKTGRUPPE.Name = "comboBoxEdit_PUNKTGRUPPE";
            this.comboBoxEdit_PUNKTGRUPPE.Properties.AutoHeight = false;
            this.comboBoxEdit_PUNKTGRUPPE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_PUNKTGRUPPE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_PUNKTGRUPPE.Size = new System.Drawing.Size(294, 29);
            this.comboBoxEdit_PUNKTGRUPPE.StyleController = this.layoutControl1;
            this.comboBoxEdit_PUNKTGRUPPE.TabIndex = 7;
            this.comboBoxEdit_PUNKTGRUPPE.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_PUNKTGRUPPE_SelectedIndexChanged);
            this.comboBoxEdit_PUNKTGRUPPE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboBoxEdit_PUNKTGRUPPE_MouseDown);
            // 
            // lookUpEdit_PunktcodeAuswahl
            // 
            this.lookUpEdit_PunktcodeAuswahl.Location = new System.Drawing.Point(139, 63);
            this.lookUpEdit_PunktcodeAuswahl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lookUpEdit_PunktcodeAuswahl.Name = "lookUpEdit_PunktcodeAuswahl";
            this.lookUpEdit_PunktcodeAuswahl.Properties.AutoHeight = false;
            this.lookUpEdit_PunktcodeAuswahl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit_PunktcodeAuswahl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lookUpEdit_PunktcodeAuswahl.Size = new System.Drawing.Size(294, 28);
            this.lookUpEdit_PunktcodeAuswahl.StyleController = this.layoutControl1;
            this.lookUpEdit_PunktcodeAuswahl.TabIndex = 6;
            this.lookUpEdit_PunktcodeAuswahl.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.lookUpEdit_PunktcodeAuswahl_ProcessNewValue);
            // 
            // textEdit_Punktnummer
            // 
            this.textEdit_Punktnummer.Location = new System.Drawing.Point(139, 32);
            this.textEdit_Punktnummer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textEdit_Punktnummer.Name = "textEdit_Punktnummer";
            this.textEdit_Punktnummer.Properties.AutoHeight = false;
            this.textEdit_Punktnummer.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEdit_Punktnummer.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEdit_Punktnummer.Properties.MaskSettings.Set("MaskType", DevExpress.XtraEditors.Mask.MaskType.Numeric);
            this.textEdit_Punktnummer.Properties.ReadOnly = true;
            this.textEdit_Punktnummer.Size = new System.Drawing.Size(294, 29);
            this.textEdit_Punktnummer.StyleController = this.layoutControl1;
            this.textEdit_Punktnummer.TabIndex = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEdit_Punktnummer,
            this.lc_lookUpEdit_PunktcodeAuswahl,
            this.lc_comboBoxEdit_PUNKTGRUPPE,
            this.lc_comboBoxEdit_Punktstil});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(434, 125);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEdit_Punktnummer
            // 
            this.lc_textEdit_Punktnummer.Control = this.textEdit_Punktnummer;
            this.lc_textEdit_Punktnummer.CustomizationFormText = "Punktnummer:";
            this.lc_textEdit_Punktnummer.Location = new System.Drawing.Point(0, 31);
            this.lc_textEdit_Punktnummer.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_textEdit_Punktnummer.MinSize = new System.Drawing.Size(202, 31);
            this.lc_textEdit_Punktnummer.Name = "lc_textEdit_Punktnummer";
            this.lc_textEdit_Punktnummer.Size = new System.Drawing.Size(434, 31);
            this.lc_textEdit_Punktnummer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEdit_Punktnummer.Text = "Punktnummer:";
            this.lc_textEdit_Punktnummer.TextSize = new System.Drawing.Size(130, 16);
            // 
            // lc_lookUpEdit_PunktcodeAuswahl
            // 
            this.lc_lookUpEdit_PunktcodeAuswahl.Control = this.lookUpEdit_PunktcodeAuswahl;
            this.lc_lookUpEdit_PunktcodeAuswahl.CustomizationFormText = "Punkt-Code:";
            this.lc_lookUpEdit_PunktcodeAuswahl.Location = new System.Drawing.Point(0, 62);
            this.lc_lookUpEdit_PunktcodeAuswahl.MaxSize = new System.Drawing.Size(0, 30);
            this.lc_lookUpEdit_PunktcodeAuswahl.MinSize = new System.Drawing.Size(202, 30);
            this.lc_lookUpEdit_PunktcodeAuswahl.Name = "lc_lookUpEdit_PunktcodeAuswahl";
            this.lc_lookUpEdit_PunktcodeAuswahl.Size = new System.Drawing.Size(434, 30);
            this.lc_lookUpEdit_PunktcodeAuswahl.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_lookUpEdit_PunktcodeAuswahl.Text = "Punkt-Code:";
            this.lc_lookUpEdit_PunktcodeAuswahl.TextSize = new System.Drawing.Size(130, 16);
            // 
            // lc_comboBoxEdit_PUNKTGRUPPE
            // 
            this.lc_comboBoxEdit_PUNKTGRUPPE.Control = this.comboBoxEdit_PUNKTGRUPPE;
            this.lc_comboBoxEdit_PUNKTGRUPPE.CustomizationFormText = "Punkt-Lage:";
            this.lc_comboBoxEdit_PUNKTGRUPPE.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEdit_PUNKTGRUPPE.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_comboBoxEdit_PUNKTGRUPPE.MinSize = new System.Drawing.Size(202, 31);
            this.lc_comboBoxEdit_PUNKTGRUPPE.Name = "lc_comboBoxEdit_PUNKTGRUPPE";
            this.lc_comboBoxEdit_PUNKTGRUPPE.Size = new System.Drawing.Size(434, 31);
            this.lc_comboBoxEdit_PUNKTGRUPPE.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEdit_PUNKTGRUPPE.Text = "Punkt-Lage:";
            this.lc_comboBoxEdit_PUNKTGRUPPE.TextSize = new System.Drawing.Size(130, 16);
            // 
            // lc_comboBoxEdit_Punktstil
            // 
            this.lc_comboBoxEdit_Punktstil.Control = this.comboBoxEdit_Punktstil;
            this.lc_comboBoxEdit_Punktstil.CustomizationFormText = "Punktstil:";
            this.lc_comboBoxEdit_Punktstil.Location = new System.Drawing.Point(0, 92);
            this.lc_comboBoxEdit_Punktstil.MaxSize = new System.Drawing.Size(0, 33);
            this.lc_comboBoxEdit_Punktstil.MinSize = new System.Drawing.Size(202, 33);
            this.lc_comboBoxEdit_Punktstil.Name = "lc_comboBoxEdit_Punktstil";
            this.lc_comboBoxEdit_Punktstil.Size = new System.Drawing.Size(434, 33);
            this.lc_comboBoxEdit_Punktstil.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEdit_Punktstil.Text = "Punktstil:";
            this.lc_comboBoxEdit_Punktstil.TextSize = new System.Drawing.Size(130, 16);
            this.lc_comboBoxEdit_Punktstil.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // xctrlPunktwerteAuswahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "xctrlPunktwerteAuswahl";
            this.Size = new System.Drawing.Size(434, 125);
            this.Load += new System.EventHandler(this.xctrlPunktwerteAuswahl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Punktstil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PUNKTGRUPPE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_PunktcodeAuswahl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Punktnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEdit_Punktnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_lookUpEdit_PunktcodeAuswahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_PUNKTGRUPPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEdit_Punktstil)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit_PunktcodeAuswahl;
        private DevExpress.XtraEditors.TextEdit textEdit_Punktnummer;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEdit_Punktnummer;
        private DevExpress.XtraLayout.LayoutControlItem lc_lookUpEdit_PunktcodeAuswahl;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_PUNKTGRUPPE;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_PUNKTGRUPPE;
		private global::DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Punktstil;
		private global::DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEdit_Punktstil;
    }
}
