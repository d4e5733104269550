namespace evmeVia
{
    partial class xctrlBodenaufbauAnlegen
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
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Von der Komponenten-Designerklasse generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xctrlLayerSelectionBodenaufbau = new evmeVia.xctrlLayerSelection();
            this.simpleButtonPickRaum = new DevExpress.XtraEditors.SimpleButton();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPickRaum = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_xctrlLayerSelection1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickRaum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlLayerSelection1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.xctrlLayerSelectionBodenaufbau);
            this.layoutControl1.Controls.Add(this.simpleButtonPickRaum);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(327, 592);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // xctrlLayerSelectionBodenaufbau
            // 
            this.xctrlLayerSelectionBodenaufbau.Location = new System.Drawing.Point(10, 34);
            this.xctrlLayerSelectionBodenaufbau.Name = "xctrlLayerSelectionBodenaufbau";
            this.xctrlLayerSelectionBodenaufbau.Size = new System.Drawing.Size(307, 280);
            this.xctrlLayerSelectionBodenaufbau.TabIndex = 8;
            // 
            // simpleButtonPickRaum
            // 
            this.simpleButtonPickRaum.Location = new System.Drawing.Point(12, 316);
            this.simpleButtonPickRaum.Name = "simpleButtonPickRaum";
            this.simpleButtonPickRaum.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonPickRaum.StyleController = this.layoutControl1;
            this.simpleButtonPickRaum.TabIndex = 6;
            this.simpleButtonPickRaum.Text = "Übernehmen";
            this.simpleButtonPickRaum.Click += new System.EventHandler(this.simpleButtonPickRaum_Click);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(55, 12);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(260, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            this.textEditName.EditValueChanged += new System.EventHandler(this.textEditName_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditName,
            this.lc_simpleButtonPickRaum,
            this.emptySpaceItem1,
            this.lc_xctrlLayerSelection1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "Name";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditName.Name = "lc_textEditName";
            this.lc_textEditName.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditName.Text = "Name";
            this.lc_textEditName.TextSize = new System.Drawing.Size(31, 13);
            // 
            // lc_simpleButtonPickRaum
            // 
            this.lc_simpleButtonPickRaum.Control = this.simpleButtonPickRaum;
            this.lc_simpleButtonPickRaum.CustomizationFormText = "lc_simpleButtonPickRaum";
            this.lc_simpleButtonPickRaum.Location = new System.Drawing.Point(0, 304);
            this.lc_simpleButtonPickRaum.Name = "lc_simpleButtonPickRaum";
            this.lc_simpleButtonPickRaum.Size = new System.Drawing.Size(307, 26);
            this.lc_simpleButtonPickRaum.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPickRaum.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 330);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(307, 242);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_xctrlLayerSelection1
            // 
            this.lc_xctrlLayerSelection1.Control = this.xctrlLayerSelectionBodenaufbau;
            this.lc_xctrlLayerSelection1.CustomizationFormText = "lc_xctrlLayerSelection";
            this.lc_xctrlLayerSelection1.Location = new System.Drawing.Point(0, 24);
            this.lc_xctrlLayerSelection1.MaxSize = new System.Drawing.Size(0, 280);
            this.lc_xctrlLayerSelection1.MinSize = new System.Drawing.Size(100, 280);
            this.lc_xctrlLayerSelection1.Name = "lc_xctrlLayerSelection";
            this.lc_xctrlLayerSelection1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lc_xctrlLayerSelection1.Size = new System.Drawing.Size(307, 280);
            this.lc_xctrlLayerSelection1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_xctrlLayerSelection1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_xctrlLayerSelection1.TextVisible = false;
            // 
            // xctrlBodenaufbauAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlBodenaufbauAnlegen";
            this.Size = new System.Drawing.Size(327, 592);
            this.Load += new System.EventHandler(this.xctrlBodenaufbauAnlegen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickRaum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlLayerSelection1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
