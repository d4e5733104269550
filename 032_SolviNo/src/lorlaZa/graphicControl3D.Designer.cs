namespace lorlaZa
{
    partial class graphicControl3D
    {
        private System.ComponentModel.IContainer components = null;

        private alveRo.FormsControl3D internalGraphicControl3D;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.internalGraphicControl3D = new alveRo.FormsControl3D();
            this.SuspendLayout();
            // 
            // internalGraphicControl3D
            // 
            this.internalGraphicControl3D.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.internalGraphicControl3D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.internalGraphicControl3D.Location = new System.Drawing.Point(0, 0);
            this.internalGraphicControl3D.Name = "";
            this.internalGraphicControl3D.Size = new System.Drawing.Size(932, 477);
            this.internalGraphicControl3D.TabIndex = 0;
            // 
            // graphicControl3D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.internalGraphicControl3D);
            this.Name = "";
            this.Size = new System.Drawing.Size(932, 477);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
