namespace solvino.lorlaZa.ImplementationSKIA
{
    partial class graphicControlSKIA
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public global::lorlaZa.SkiaControl ConnectedControl;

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
            this.SuspendLayout();
            // 
            // graphicControlSKIA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "graphicControlSKIA";
            this.Size = new System.Drawing.Size(399, 382);
            this.Load += new System.EventHandler(this.graphicControlSKIA_Load);
            this.Resize += new System.EventHandler(this.graphicControlSKIA_Resize);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
