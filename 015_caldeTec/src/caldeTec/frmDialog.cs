/*
 * Hosts one user control in a fixed, topmost tool window set to open centered on its parent.
 * AddControl sizes the form to the control and locks that size as the maximum; the
 * validateOnClosing flag decides whether the closing handler overrides a pending cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace caldeTec
{
    public class frmDialog : XtraForm
    {
        #region Initialisierung

        private System.ComponentModel.IContainer components = null;
        private bool validationOnClosing = true;

        /// <summary>
        /// Konstruktur
        /// </summary>
        public frmDialog(string Title, bool validateOnClosing = true)
        {
            InitializeComponent();
            Text = Title;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            validationOnClosing = validateOnClosing;
        }

        #endregion

        private void frmDialog_Load(object sender, EventArgs e)
        {
        }

        public void AddControl(DevExpress.XtraEditors.XtraUserControl UserControl)
        {
            UserControl.Dock = DockStyle.Fill;
            // Form size is the control size plus 20 by 30; a 400 by 300 control gives a 420 by 330
            // form.
            Size = new Size(UserControl.Size.Width + 20, UserControl.Size.Height + 30);
            MaximumSize = this.Size;
            Controls.Add(UserControl);
        }

        private void frmDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Resetting Cancel lets the form close even if an earlier step, such as failed
            // validation of a child control, had set it.
            if (!validationOnClosing)
            {
                e.Cancel = false;
            }
        }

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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 430);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmDialog";
            this.Text = "frmDialog";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDialog_FormClosing);
            this.Load += new System.EventHandler(this.frmDialog_Load);
            this.ResumeLayout(false);
        }
    }
}
