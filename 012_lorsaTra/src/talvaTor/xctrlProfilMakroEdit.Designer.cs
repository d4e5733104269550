namespace talvaTor
{
    partial class xctrlProfilMakroEdit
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
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.but_Ok = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.listBoxControl_Macro = new DevExpress.XtraEditors.ListBoxControl();
            this.localGraphicControl2D = new lorlaZa.graphicControl2D();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_MacroSelection = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_but_Ok = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_MacroSelection = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_Macro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_MacroSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_Ok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_MacroSelection)).BeginInit();
            this.SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.but_Ok);
            this.dataLayoutControl1.Controls.Add(this.splitContainerControl1);
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2642, 239, 650, 400);
            this.dataLayoutControl1.Root = this.Root;
            this.dataLayoutControl1.Size = new System.Drawing.Size(465, 489);
            this.dataLayoutControl1.TabIndex = 0;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // but_Ok
            // 
            this.but_Ok.Location = new System.Drawing.Point(2, 465);
            this.but_Ok.Name = "but_Ok";
            this.but_Ok.Size = new System.Drawing.Size(461, 22);
            this.but_Ok.StyleController = this.dataLayoutControl1;
            this.but_Ok.TabIndex = 7;
            this.but_Ok.Text = "Übernehmen";
            this.but_Ok.Click += new System.EventHandler(this.but_Ok_Click);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(5, 26);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.listBoxControl_Macro);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.localGraphicControl2D);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(455, 432);
            this.splitContainerControl1.SplitterPosition = 223;
            this.splitContainerControl1.TabIndex = 6;
            // 
            // listBoxControl_Macro
            // 
            this.listBoxControl_Macro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxControl_Macro.Location = new System.Drawing.Point(0, 0);
            this.listBoxControl_Macro.Name = "listBoxControl_Macro";
            this.listBoxControl_Macro.Size = new System.Drawing.Size(455, 223);
            this.listBoxControl_Macro.TabIndex = 4;
            this.listBoxControl_Macro.SelectedIndexChanged += new System.EventHandler(this.listBoxControl_Macro_SelectedIndexChanged);
            // 
            // localGraphicControl2D
            // 
            this.localGraphicControl2D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localGraphicControl2D.Location = new System.Drawing.Point(0, 0);
            this.localGraphicControl2D.Name = "localGraphicControl2D";
            this.localGraphicControl2D.Size = new System.Drawing.Size(455, 199);
            this.localGraphicControl2D.TabIndex = 5;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_but_Ok,
            this.lcg_MacroSelection});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(465, 489);
            this.Root.TextVisible = false;
            // 
            // lci_MacroSelection
            // 
            this.lci_MacroSelection.Control = this.splitContainerControl1;
            this.lci_MacroSelection.Location = new System.Drawing.Point(0, 0);
            this.lci_MacroSelection.Name = "lci_MacroSelection";
            this.lci_MacroSelection.Size = new System.Drawing.Size(459, 436);
            this.lci_MacroSelection.Text = "Pfadmakro wählen:";
            this.lci_MacroSelection.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lci_MacroSelection.TextLocation = DevExpress.Utils.Locations.Right;
            this.lci_MacroSelection.TextSize = new System.Drawing.Size(0, 0);
            this.lci_MacroSelection.TextToControlDistance = 0;
            this.lci_MacroSelection.TextVisible = false;
            // 
            // lci_but_Ok
            // 
            this.lci_but_Ok.Control = this.but_Ok;
            this.lci_but_Ok.Location = new System.Drawing.Point(0, 463);
            this.lci_but_Ok.Name = "lci_but_Ok";
            this.lci_but_Ok.Size = new System.Drawing.Size(465, 26);
            this.lci_but_Ok.TextSize = new System.Drawing.Size(0, 0);
            this.lci_but_Ok.TextVisible = false;
            // 
            // lcg_MacroSelection
            // 
            this.lcg_MacroSelection.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_MacroSelection});
            this.lcg_MacroSelection.Location = new System.Drawing.Point(0, 0);
            this.lcg_MacroSelection.Name = "lcg_MacroSelection";
            this.lcg_MacroSelection.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcg_MacroSelection.Size = new System.Drawing.Size(465, 463);
            this.lcg_MacroSelection.Text = "Pfadmakro wählen:";
            // 
            // xctrlProfilMakroEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataLayoutControl1);
            this.Name = "xctrlProfilMakroEdit";
            this.Size = new System.Drawing.Size(465, 489);
            this.Load += new System.EventHandler(this.xctrlProfilMakroEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_Macro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_MacroSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_but_Ok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_MacroSelection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private lorlaZa.graphicControl2D localGraphicControl2D;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_Macro;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem lci_MacroSelection;
        private DevExpress.XtraEditors.SimpleButton but_Ok;
        private DevExpress.XtraLayout.LayoutControlItem lci_but_Ok;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_MacroSelection;
    }
}
