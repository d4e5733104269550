namespace alveRo
{
    partial class FormsControl3D
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.WPFcontrol3D = new Control3D();
            this.SuspendLayout();
            // 
            // elementHost
            // 
            this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost.Location = new System.Drawing.Point(0, 0);
            this.elementHost.Margin = new System.Windows.Forms.Padding(0);
            this.elementHost.Name = "elementHost";
            this.elementHost.Size = new System.Drawing.Size(795, 448);
            this.elementHost.TabIndex = 0;
            this.elementHost.Child = this.WPFcontrol3D;
            // 
            // FormsControl3D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.elementHost);
            this.Name = "FormsControl3D";
            this.Size = new System.Drawing.Size(795, 448);
            this.Load += new System.EventHandler(this.FormsControl3D_Load);
            this.SizeChanged += new System.EventHandler(this.FormsControl3D_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormsControl3D_KeyDown);
            this.MouseEnter += new System.EventHandler(this.FormsControl3D_MouseEnter);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Integration.ElementHost elementHost;
        private Control3D WPFcontrol3D;
    }
}
