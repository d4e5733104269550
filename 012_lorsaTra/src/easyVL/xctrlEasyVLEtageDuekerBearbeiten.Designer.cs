namespace lorsaTra.easyVL
{
    partial class xctrlEasyVLEtageDuekerBearbeiten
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
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPickBisStation = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPickVonStation = new DevExpress.XtraEditors.SimpleButton();
            this.textEditDeltaH = new DevExpress.XtraEditors.TextEdit();
            this.textEditBisStation = new DevExpress.XtraEditors.TextEdit();
            this.textEditVonStation = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditVonStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditBisStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditDeltaH = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPickVonStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPickBisStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDeltaH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBisStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVonStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditVonStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBisStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDeltaH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickVonStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickBisStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.simpleButtonPickBisStation);
            this.layoutControl1.Controls.Add(this.simpleButtonPickVonStation);
            this.layoutControl1.Controls.Add(this.textEditDeltaH);
            this.layoutControl1.Controls.Add(this.textEditBisStation);
            this.layoutControl1.Controls.Add(this.textEditVonStation);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(293, 484);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(12, 84);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(269, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 9;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonPickBisStation
            // 
            this.simpleButtonPickBisStation.Location = new System.Drawing.Point(259, 36);
            this.simpleButtonPickBisStation.Name = "simpleButtonPickBisStation";
            this.simpleButtonPickBisStation.Size = new System.Drawing.Size(22, 20);
            this.simpleButtonPickBisStation.StyleController = this.layoutControl1;
            this.simpleButtonPickBisStation.TabIndex = 8;
            this.simpleButtonPickBisStation.Click += new System.EventHandler(this.simpleButtonPickBisStation_Click);
            // 
            // simpleButtonPickVonStation
            // 
            this.simpleButtonPickVonStation.Location = new System.Drawing.Point(259, 12);
            this.simpleButtonPickVonStation.Name = "simpleButtonPickVonStation";
            this.simpleButtonPickVonStation.Size = new System.Drawing.Size(22, 20);
            this.simpleButtonPickVonStation.StyleController = this.layoutControl1;
            this.simpleButtonPickVonStation.TabIndex = 7;
            this.simpleButtonPickVonStation.Click += new System.EventHandler(this.simpleButtonPickVonStation_Click);
            // 
            // textEditDeltaH
            // 
            this.textEditDeltaH.EditValue = "0";
            this.textEditDeltaH.Location = new System.Drawing.Point(83, 60);
            this.textEditDeltaH.Name = "textEditDeltaH";
            this.textEditDeltaH.Size = new System.Drawing.Size(198, 20);
            this.textEditDeltaH.StyleController = this.layoutControl1;
            this.textEditDeltaH.TabIndex = 6;
            this.textEditDeltaH.EditValueChanged += new System.EventHandler(this.textEditDeltaH_EditValueChanged);
            // 
            // textEditBisStation
            // 
            this.textEditBisStation.EditValue = "0";
            this.textEditBisStation.Location = new System.Drawing.Point(83, 36);
            this.textEditBisStation.Name = "textEditBisStation";
            this.textEditBisStation.Size = new System.Drawing.Size(172, 20);
            this.textEditBisStation.StyleController = this.layoutControl1;
            this.textEditBisStation.TabIndex = 5;
            this.textEditBisStation.EditValueChanged += new System.EventHandler(this.textEditBisStation_EditValueChanged);
            // 
            // textEditVonStation
            // 
            this.textEditVonStation.EditValue = "0";
            this.textEditVonStation.Location = new System.Drawing.Point(83, 12);
            this.textEditVonStation.Name = "textEditVonStation";
            this.textEditVonStation.Size = new System.Drawing.Size(172, 20);
            this.textEditVonStation.StyleController = this.layoutControl1;
            this.textEditVonStation.TabIndex = 4;
            this.textEditVonStation.EditValueChanged += new System.EventHandler(this.textEditVonStation_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditVonStation,
            this.lc_textEditBisStation,
            this.lc_textEditDeltaH,
            this.lc_simpleButtonPickVonStation,
            this.lc_simpleButtonPickBisStation,
            this.lc_simpleButtonOK});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(293, 484);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditVonStation
            // 
            this.lc_textEditVonStation.Control = this.textEditVonStation;
            this.lc_textEditVonStation.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditVonStation.Name = "lc_textEditVonStation";
            this.lc_textEditVonStation.Size = new System.Drawing.Size(247, 24);
            this.lc_textEditVonStation.Text = "Von-Station:";
            this.lc_textEditVonStation.TextSize = new System.Drawing.Size(59, 13);
            // 
            // lc_textEditBisStation
            // 
            this.lc_textEditBisStation.Control = this.textEditBisStation;
            this.lc_textEditBisStation.Location = new System.Drawing.Point(0, 24);
            this.lc_textEditBisStation.Name = "lc_textEditBisStation";
            this.lc_textEditBisStation.Size = new System.Drawing.Size(247, 24);
            this.lc_textEditBisStation.Text = "Bis-Station:";
            this.lc_textEditBisStation.TextSize = new System.Drawing.Size(59, 13);
            // 
            // lc_textEditDeltaH
            // 
            this.lc_textEditDeltaH.Control = this.textEditDeltaH;
            this.lc_textEditDeltaH.Location = new System.Drawing.Point(0, 48);
            this.lc_textEditDeltaH.Name = "lc_textEditDeltaH";
            this.lc_textEditDeltaH.Size = new System.Drawing.Size(273, 24);
            this.lc_textEditDeltaH.Text = "DeltaH Start-Station:";
            this.lc_textEditDeltaH.TextSize = new System.Drawing.Size(59, 13);
            // 
            // lc_simpleButtonPickVonStation
            // 
            this.lc_simpleButtonPickVonStation.Control = this.simpleButtonPickVonStation;
            this.lc_simpleButtonPickVonStation.Location = new System.Drawing.Point(247, 0);
            this.lc_simpleButtonPickVonStation.MaxSize = new System.Drawing.Size(26, 24);
            this.lc_simpleButtonPickVonStation.MinSize = new System.Drawing.Size(26, 24);
            this.lc_simpleButtonPickVonStation.Name = "lc_simpleButtonPickVonStation";
            this.lc_simpleButtonPickVonStation.Size = new System.Drawing.Size(26, 24);
            this.lc_simpleButtonPickVonStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonPickVonStation.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPickVonStation.TextVisible = false;
            // 
            // lc_simpleButtonPickBisStation
            // 
            this.lc_simpleButtonPickBisStation.Control = this.simpleButtonPickBisStation;
            this.lc_simpleButtonPickBisStation.Location = new System.Drawing.Point(247, 24);
            this.lc_simpleButtonPickBisStation.MaxSize = new System.Drawing.Size(26, 24);
            this.lc_simpleButtonPickBisStation.MinSize = new System.Drawing.Size(26, 24);
            this.lc_simpleButtonPickBisStation.Name = "lc_simpleButtonPickBisStation";
            this.lc_simpleButtonPickBisStation.Size = new System.Drawing.Size(26, 24);
            this.lc_simpleButtonPickBisStation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonPickBisStation.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPickBisStation.TextVisible = false;
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 72);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(273, 392);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // xctrlEasyVLEtageDuekerBearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlEasyVLEtageDuekerBearbeiten";
            this.Size = new System.Drawing.Size(293, 484);
            this.Load += new System.EventHandler(this.xctrlEasyVLEtageDuekerBearbeiten_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditDeltaH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBisStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVonStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditVonStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBisStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDeltaH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickVonStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickBisStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditDeltaH;
        private DevExpress.XtraEditors.TextEdit textEditBisStation;
        private DevExpress.XtraEditors.TextEdit textEditVonStation;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditVonStation;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditBisStation;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditDeltaH;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPickBisStation;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPickVonStation;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPickVonStation;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPickBisStation;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
    }
}
