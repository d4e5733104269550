namespace lorlaZa
{
    partial class graphicControl2D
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // graphicControl2D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "";
            this.Size = new System.Drawing.Size(400, 400);
            this.Load += new System.EventHandler(this.graphicControl2D_Load);
            this.Resize += new System.EventHandler(this.graphicControl2D_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
