namespace GALVIRIO
{
    sealed partial class xctrlGrabenAnlegen
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditSteigung = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditAuspraegung = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditAuspraegung = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditSteigung = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSteigung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAuspraegung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditAuspraegung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditSteigung)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.textEditSteigung);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.comboBoxEditAuspraegung);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(327, 592);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEditSteigung
            // 
            this.textEditSteigung.Location = new System.Drawing.Point(129, 60);
            this.textEditSteigung.Name = "textEditSteigung";
            this.textEditSteigung.Size = new System.Drawing.Size(186, 20);
            this.textEditSteigung.StyleController = this.layoutControl1;
            this.textEditSteigung.TabIndex = 7;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(12, 84);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 6;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // comboBoxEditAuspraegung
            // 
            this.comboBoxEditAuspraegung.Location = new System.Drawing.Point(129, 36);
            this.comboBoxEditAuspraegung.Name = "comboBoxEditAuspraegung";
            this.comboBoxEditAuspraegung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAuspraegung.Size = new System.Drawing.Size(186, 20);
            this.comboBoxEditAuspraegung.StyleController = this.layoutControl1;
            this.comboBoxEditAuspraegung.TabIndex = 5;
            this.comboBoxEditAuspraegung.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditAuspraegung_SelectedIndexChanged);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(129, 12);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(186, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditName,
            this.lc_comboBoxEditAuspraegung,
            this.lc_simpleButtonOK,
            this.lc_textEditSteigung});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "Name:";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditName.Name = "ilc_textEditName";
            this.lc_textEditName.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditName.Text = "Name:";
            this.lc_textEditName.TextSize = new System.Drawing.Size(114, 13);
            // 
            // lc_comboBoxEditAuspraegung
            // 
            this.lc_comboBoxEditAuspraegung.Control = this.comboBoxEditAuspraegung;
            this.lc_comboBoxEditAuspraegung.CustomizationFormText = "Ausprägung:";
            this.lc_comboBoxEditAuspraegung.Location = new System.Drawing.Point(0, 24);
            this.lc_comboBoxEditAuspraegung.Name = "ilc_comboBoxEditAuspraegung";
            this.lc_comboBoxEditAuspraegung.Size = new System.Drawing.Size(307, 24);
            this.lc_comboBoxEditAuspraegung.Text = "Ausprägung:";
            this.lc_comboBoxEditAuspraegung.TextSize = new System.Drawing.Size(114, 13);
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "ilc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 72);
            this.lc_simpleButtonOK.Name = "ilc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(307, 500);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_textEditSteigung
            // 
            this.lc_textEditSteigung.Control = this.textEditSteigung;
            this.lc_textEditSteigung.CustomizationFormText = "Steigung:";
            this.lc_textEditSteigung.Location = new System.Drawing.Point(0, 48);
            this.lc_textEditSteigung.Name = "ilc_textEditSteigung";
            this.lc_textEditSteigung.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditSteigung.Text = "Steigung:";
            this.lc_textEditSteigung.TextSize = new System.Drawing.Size(114, 13);
            // 
            // xctrlGrabenAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlGrabenAnlegen";
            this.Size = new System.Drawing.Size(327, 592);
            this.Load += new System.EventHandler(this.xctrlGrabenAnlegen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditSteigung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAuspraegung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditAuspraegung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditSteigung)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAuspraegung;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditAuspraegung;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraEditors.TextEdit textEditSteigung;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditSteigung;
    }
}
