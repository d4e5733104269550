namespace talneRa
{
    partial class xctrlText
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

        private void InitializeComponent()
        {
            this.textBoxCtrl = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCtrl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxCtrl
            // 
            this.textBoxCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCtrl.Location = new System.Drawing.Point(0, 0);
            this.textBoxCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxCtrl.Name = "textBoxCtrl";
            this.textBoxCtrl.Size = new System.Drawing.Size(194, 20);
            this.textBoxCtrl.TabIndex = 0;
            this.textBoxCtrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCtrl_KeyDown);
            // 
            // xctrlText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.textBoxCtrl);
            this.Name = "xctrlText";
            this.Size = new System.Drawing.Size(194, 20);
            this.Load += new System.EventHandler(this.xctrlText_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCtrl.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.TextEdit textBoxCtrl;
    }
}
