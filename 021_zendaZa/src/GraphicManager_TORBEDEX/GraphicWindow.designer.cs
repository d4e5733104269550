namespace GraphicManager_TORBEDEX
{
    partial class GraphicWindow
    {
        /// <summary> 
        /// Erquired designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clear all needed ressources.
        /// </summary>
        /// <param name="disposing">true if managed resource shall be released; otherwise false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Needed method support whereby designer - the contents of the method will not be changed
        /// don't use editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GraphicWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "GraphicWindow";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.GraphicWindow_Load);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.GraphicWindow_MouseWheel);
            this.MouseLeave += new System.EventHandler(this.GraphicWindow_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GraphicWindow_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphicWindow_MouseMove);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GraphicWindow_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphicWindow_MouseDown);
            this.Resize += new System.EventHandler(this.GraphicWindow_Resize);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GraphicWindow_KeyPress);
            this.MouseHover += new System.EventHandler(this.GraphicWindow_MouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphicWindow_MouseUp);
            this.SizeChanged += new System.EventHandler(this.GraphicWindow_SizeChanged);
            this.MouseEnter += new System.EventHandler(this.GraphicWindow_MouseEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GraphicWindow_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
