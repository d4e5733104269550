namespace norsaNo {
    partial class xctrlDeckenmakroAnlegen {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlDeckenmakroAnlegen));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditTyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditSparte = new norsaNo.ComboBoxSparte();
            this.xctrlSchichtHinzufuegen1 = new norsaNo.xctrlSchichtHinzufuegen();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupSchicht1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditSparte = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditTyp = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSparte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSchicht1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditSparte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditTyp)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEditTyp);
            this.layoutControl1.Controls.Add(this.comboBoxEditSparte);
            this.layoutControl1.Controls.Add(this.xctrlSchichtHinzufuegen1);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2595, 418, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(546, 1139);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEditTyp
            // 
            this.comboBoxEditTyp.Location = new System.Drawing.Point(82, 99);
            this.comboBoxEditTyp.Margin = new System.Windows.Forms.Padding(6);
            this.comboBoxEditTyp.Name = "comboBoxEditTyp";
            this.comboBoxEditTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTyp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditTyp.Size = new System.Drawing.Size(439, 44);
            this.comboBoxEditTyp.StyleController = this.layoutControl1;
            this.comboBoxEditTyp.TabIndex = 12;
            // 
            // comboBoxEditSparte
            // 
            this.comboBoxEditSparte.Location = new System.Drawing.Point(82, 52);
            this.comboBoxEditSparte.Margin = new System.Windows.Forms.Padding(6);
            this.comboBoxEditSparte.Name = "comboBoxEditSparte";
            this.comboBoxEditSparte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSparte.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditSparte.Size = new System.Drawing.Size(439, 44);
            this.comboBoxEditSparte.StyleController = this.layoutControl1;
            this.comboBoxEditSparte.TabIndex = 11;
            this.comboBoxEditSparte.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSparte_SelectedIndexChanged);
            // 
            // xctrlSchichtHinzufuegen1
            // 
            this.xctrlSchichtHinzufuegen1._DickeIsVariable = false;
            this.xctrlSchichtHinzufuegen1._KZ = "";
            this.xctrlSchichtHinzufuegen1._Material = null;
            this.xctrlSchichtHinzufuegen1._SchichtName = "";
            this.xctrlSchichtHinzufuegen1.Location = new System.Drawing.Point(12, 189);
            this.xctrlSchichtHinzufuegen1.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.xctrlSchichtHinzufuegen1.Name = "xctrlSchichtHinzufuegen1";
            this.xctrlSchichtHinzufuegen1.Size = new System.Drawing.Size(501, 913);
            this.xctrlSchichtHinzufuegen1.TabIndex = 10;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(4, 1121);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(6);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(517, 40);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 8;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(82, 5);
            this.textEditName.Margin = new System.Windows.Forms.Padding(6);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(439, 44);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditName,
            this.lc_simpleButtonOK,
            this.layoutControlGroupSchicht1,
            this.lc_comboBoxEditSparte,
            this.lc_comboBoxEditTyp});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(525, 1166);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "Name :";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditName.MaxSize = new System.Drawing.Size(0, 47);
            this.lc_textEditName.MinSize = new System.Drawing.Size(170, 47);
            this.lc_textEditName.Name = "lc_text2Edit";
            this.lc_textEditName.Size = new System.Drawing.Size(525, 47);
            this.lc_textEditName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditName.Text = "Name :";
            this.lc_textEditName.TextSize = new System.Drawing.Size(55, 25);
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 1116);
            this.lc_simpleButtonOK.MaxSize = new System.Drawing.Size(0, 50);
            this.lc_simpleButtonOK.MinSize = new System.Drawing.Size(83, 50);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(525, 50);
            this.lc_simpleButtonOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // layoutControlGroupSchicht1
            // 
            this.layoutControlGroupSchicht1.CustomizationFormText = "Schicht";
            this.layoutControlGroupSchicht1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroupSchicht1.Location = new System.Drawing.Point(0, 141);
            this.layoutControlGroupSchicht1.Name = "layoutControlGroupSchicht1";
            this.layoutControlGroupSchicht1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroupSchicht1.Size = new System.Drawing.Size(525, 975);
            this.layoutControlGroupSchicht1.Text = "Schicht";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xctrlSchichtHinzufuegen1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(509, 923);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lc_comboBoxEditSparte
            // 
            this.lc_comboBoxEditSparte.Control = this.comboBoxEditSparte;
            this.lc_comboBoxEditSparte.Location = new System.Drawing.Point(0, 47);
            this.lc_comboBoxEditSparte.MaxSize = new System.Drawing.Size(0, 47);
            this.lc_comboBoxEditSparte.MinSize = new System.Drawing.Size(170, 47);
            this.lc_comboBoxEditSparte.Name = "lc_montDruck_comboBoxEdit";
            this.lc_comboBoxEditSparte.Size = new System.Drawing.Size(525, 47);
            this.lc_comboBoxEditSparte.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditSparte.Text = "Sparte:";
            this.lc_comboBoxEditSparte.TextSize = new System.Drawing.Size(55, 25);
            // 
            // lc_comboBoxEditTyp
            // 
            this.lc_comboBoxEditTyp.Control = this.comboBoxEditTyp;
            this.lc_comboBoxEditTyp.Location = new System.Drawing.Point(0, 94);
            this.lc_comboBoxEditTyp.MaxSize = new System.Drawing.Size(0, 47);
            this.lc_comboBoxEditTyp.MinSize = new System.Drawing.Size(170, 47);
            this.lc_comboBoxEditTyp.Name = "lc_montDaten_comboBoxEdit";
            this.lc_comboBoxEditTyp.Size = new System.Drawing.Size(525, 47);
            this.lc_comboBoxEditTyp.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditTyp.Text = "Typ:";
            this.lc_comboBoxEditTyp.TextSize = new System.Drawing.Size(55, 25);
            // 
            // xctrlDeckenmakroAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "xctrlDeckenmakroAnlegen";
            this.Size = new System.Drawing.Size(546, 1139);
            this.Load += new System.EventHandler(this.xctrlDeckenmakroAnlegen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSparte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSchicht1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditSparte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditTyp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSchicht1;
        private xctrlSchichtHinzufuegen xctrlSchichtHinzufuegen1;
        private ComboBoxSparte comboBoxEditSparte;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditSparte;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTyp;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditTyp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
