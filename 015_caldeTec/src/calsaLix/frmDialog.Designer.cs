namespace calsaLix
{
    using DevExpress.XtraEditors;
    using System;

    public class frmDialog : XtraForm
    {
        #region Variable

        private System.ComponentModel.IContainer components = null;
        private bool _maximizeBox = true;

        #endregion
        #region Event

        public event System.EventHandler EditModeFinished;

        #endregion
        #region public Method

        public frmDialog(string Title, bool maximizeBox)
        {
            this.InitializeComponent();
            this._maximizeBox = maximizeBox;

            this.Text = Title;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }

        public frmDialog(string Title, bool maximizeBox, XtraUserControl control)
        {
            this.InitializeComponent();
            this._maximizeBox = maximizeBox;

            this.Text = Title;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

            this.AddControl(control);
        }

        public void AddControl(XtraUserControl UserControl)
        {
            UserControl.Dock = System.Windows.Forms.DockStyle.Fill;

            this.Size = new System.Drawing.Size(UserControl.Size.Width + 8, UserControl.Size.Height + 20);
            this.MinimumSize = this.Size;
            this.MinimizeBox = this.CloseBox = this.MaximizeBox = _maximizeBox;

            if (_maximizeBox)
            {
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                this.MaximumSize = this.Size;
            }
            else
            {
                UserControl.MaximumSize = System.Drawing.Size.Empty;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            }
            UserControl.MaximumSize = System.Drawing.Size.Empty;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Controls.Add(UserControl);
        }

        public static void CloseForm(XtraUserControl control)
        {
            ((XtraForm)control.Parent).Close();
        }

        public void CloseFormEventHandler()
        {
            foreach (System.Windows.Forms.Control c in this.Controls)
            {
                if (c is xctrlVorgangMitOrtVerknüpfen)
                {
                    this.RaiseEditModeFinishedEvent();
                }
            }
        }

        #endregion
        #region Overwriten Method

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 425);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmDialog";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDialog_FormClosed);

            this.ResumeLayout(false);
        }

        #endregion
        #region protected Method

        protected virtual void RaiseEditModeFinishedEvent()
        {
            if (EditModeFinished != null)
                EditModeFinished(this, EventArgs.Empty);
        }

        #endregion
        #region private Method

        private void frmDialog_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            CloseFormEventHandler();
        }

        #endregion
    }
}
