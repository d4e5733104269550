using System.Windows.Forms;
using DevExpress.XtraEditors;
using quaveNia;

namespace quaveNia
{
    /// <summary>
    /// reusable dialog to show a usercontrol
    /// </summary>
    public class frmDialog : XtraForm
    {
        private System.ComponentModel.IContainer components;
        bool _maximizeBox = true;

        /// <summary>
        /// reusable dialog to show a usercontrol
        /// </summary>
        /// <param name="Title">title of the dialog</param>
        public frmDialog(string Title, bool maximizeBox)
        {
            // Both constructors store the flag before any panel is added, because AddControl reads
            // it to choose the border and buttons.
            InitializeComponent();
            _maximizeBox = maximizeBox;

            this.Text = Title;
            // Centring on the owner replaces the screen-centred start position set by the designer
            // code.
            this.StartPosition = FormStartPosition.CenterParent;
         }

        /// <summary>
        /// reusable dialog to show a usercontrol
        /// </summary>
        /// <param name="Title">title of the dialog</param>
        /// <param name="control">Usercontrol to add</param>
        public frmDialog(string Title, bool maximizeBox, XtraUserControl control)
        {
            InitializeComponent();
            _maximizeBox = maximizeBox;

            this.Text = Title;
            this.StartPosition = FormStartPosition.CenterParent;
            control.Dock = DockStyle.Fill;
            AddControl(control);
        }

        /// <summary>
        /// configure the xtra form
        /// </summary>
        /// <param name="UserControl"></param>
        public void AddControl(XtraUserControl UserControl)
        {


            UserControl.Dock = DockStyle.Fill;

            //set size of form
            this.Size = new System.Drawing.Size(UserControl.Size.Width + 8, UserControl.Size.Height + 20);
            // The form cannot shrink below its opening size, which is the panel size plus 8 by 20
            // pixels (a 400x300 panel opens a 408x320 form).
            this.MinimumSize = this.Size;

            //whether have maximizeBox
            this.MinimizeBox = this.CloseBox = this.MaximizeBox = _maximizeBox;

            // Without the maximize box the window is a fixed tool window whose maximum size equals
            // its opening size.
            if (!_maximizeBox)
            {
                this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                // With the minimum size set just above, this pins the form to exactly one size.
                this.MaximumSize = this.Size;

            }
            else
            {
                // An empty maximum size lets the docked panel grow with the form when it is
                // resized.
                UserControl.MaximumSize = System.Drawing.Size.Empty;
                FormBorderStyle = FormBorderStyle.SizableToolWindow;
            }
            //rmove MaximumSize
            UserControl.MaximumSize = System.Drawing.Size.Empty;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;

            UserControl.Dock = DockStyle.Fill;
            // The panel is added last, so its docked fill uses the form size and border style set
            // above.
            Controls.Add(UserControl);


        }

        /// <summary>
        /// close the main dialog with the control in it
        /// </summary>
        /// <param name="control"></param>
        static public void CloseForm(XtraUserControl control)
        {
            ((XtraForm)control.Parent).Close();

        }

        /// <summary>
        /// dispose dialog
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(886, 390);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmDialog";
            this.TopMost = true;
            this.ResumeLayout(false);


        }

        #endregion


    }


}
