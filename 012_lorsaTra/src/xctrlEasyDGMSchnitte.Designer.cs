namespace lorsaTra
{
    partial class xctrlEasyDGMSchnitte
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
            this.layoutControlSchnitte = new DevExpress.XtraLayout.LayoutControl();
            this.listBoxControlSchnitte = new DevExpress.XtraEditors.ListBoxControl();
            this.layoutControlGroupSchnitte = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSchnitte)).BeginInit();
            this.layoutControlSchnitte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlSchnitte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSchnitte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlSchnitte
            // 
            this.layoutControlSchnitte.AllowCustomization = false;
            this.layoutControlSchnitte.Controls.Add(this.listBoxControlSchnitte);
            this.layoutControlSchnitte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlSchnitte.Location = new System.Drawing.Point(0, 0);
            this.layoutControlSchnitte.Name = "LayoutControlSchnitte";
            this.layoutControlSchnitte.Root = this.layoutControlGroupSchnitte;
            this.layoutControlSchnitte.Size = new System.Drawing.Size(310, 441);
            this.layoutControlSchnitte.TabIndex = 1;
            this.layoutControlSchnitte.Text = "layoutControl1";
            // 
            // listBoxControlSchnitte
            // 
            this.listBoxControlSchnitte.Location = new System.Drawing.Point(3, 3);
            this.listBoxControlSchnitte.Name = "listBoxControlSchnitte";
            this.listBoxControlSchnitte.Size = new System.Drawing.Size(304, 435);
            this.listBoxControlSchnitte.StyleController = this.layoutControlSchnitte;
            this.listBoxControlSchnitte.TabIndex = 4;
            this.listBoxControlSchnitte.SelectedIndexChanged += new System.EventHandler(this.listBoxControlSchnitte_SelectedIndexChanged);
            // 
            // layoutControlGroupSchnitte
            // 
            this.layoutControlGroupSchnitte.CustomizationFormText = "Bestand";
            this.layoutControlGroupSchnitte.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroupSchnitte.GroupBordersVisible = false;
            this.layoutControlGroupSchnitte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroupSchnitte.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupSchnitte.Name = "Bestand";
            this.layoutControlGroupSchnitte.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroupSchnitte.Size = new System.Drawing.Size(310, 441);
            this.layoutControlGroupSchnitte.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.listBoxControlSchnitte;
            this.layoutControlItem1.CustomizationFormText = "MonitoringStations";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "MonitoringStations";
            this.layoutControlItem1.Size = new System.Drawing.Size(308, 439);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlEasyDGMSchnitte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlSchnitte);
            this.Name = "xctrlEasyDGMSchnitte";
            this.Size = new System.Drawing.Size(310, 441);
            this.Load += new System.EventHandler(this.xctrlEasyDGMSchnitte_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSchnitte)).EndInit();
            this.layoutControlSchnitte.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlSchnitte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSchnitte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControlSchnitte;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSchnitte;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlSchnitte;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
