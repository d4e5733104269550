namespace pelveNo
{
    partial class xctrlAbrechnungszeitraeume
    {
        /// <summary> 
        /// erforderliche Designervariable.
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
            this.layoutControlAZ = new DevExpress.XtraLayout.LayoutControl();
            this.treeListAZ = new DevExpress.XtraTreeList.TreeList();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlAZ)).BeginInit();
            this.layoutControlAZ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlAZ
            // 
            this.layoutControlAZ.AllowCustomization = false;
            this.layoutControlAZ.Controls.Add(this.treeListAZ);
            this.layoutControlAZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlAZ.Location = new System.Drawing.Point(0, 0);
            this.layoutControlAZ.Name = "layoutControlAZ";
            this.layoutControlAZ.Root = this.layoutControlGroup1;
            this.layoutControlAZ.Size = new System.Drawing.Size(371, 374);
            this.layoutControlAZ.TabIndex = 0;
            this.layoutControlAZ.Text = "layoutControl1";
            // 
            // treeListAZ
            // 
            this.treeListAZ.Location = new System.Drawing.Point(11, 10);
            this.treeListAZ.Name = "treeListAZ";
            this.treeListAZ.Size = new System.Drawing.Size(349, 354);
            this.treeListAZ.TabIndex = 4;
            this.treeListAZ.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListAZ_FocusedNodeChanged);
            this.treeListAZ.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeListAZ_CellValueChanged);
            this.treeListAZ.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeListAZ_ShowingEditor);
            this.treeListAZ.Click += new System.EventHandler(this.treeListAZ_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AllowCustomizeChildren = false;
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(371, 374);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.treeListAZ;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(353, 358);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlAbrechnungszeitraeume
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlAZ);
            this.Name = "xctrlAbrechnungszeitraeume";
            this.Size = new System.Drawing.Size(371, 374);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlAZ)).EndInit();
            this.layoutControlAZ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListAZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControlAZ;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraTreeList.TreeList treeListAZ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
