/*
 * Hosts a single user control in a fixed tool window that stays on top, with its title taken from
 * the constructor. The window is centred on its parent and sized to the hosted control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace talvaTor
{
    public partial class frmDialog : DevExpress.XtraEditors.XtraForm
    {
        public frmDialog(string Title)
        {
            InitializeComponent();
            Text = Title;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }

        public frmDialog(string Title, XtraUserControl control)
        {
            InitializeComponent();
            Text = Title;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            AddControl(control);
        }
        private void frmDialog_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Size is read from the control before it is added. For example, a 400x300 control gives a
        /// 420x330 form, which is also set as the maximum size, so the form cannot be enlarged
        /// beyond it.
        /// </summary>
        public void AddControl(XtraUserControl UserControl)
        {
            UserControl.Dock = DockStyle.Fill;
            Size = new Size(UserControl.Size.Width + 20, UserControl.Size.Height + 30);
            MaximumSize = Size;
            Controls.Add(UserControl);
        }
    }
}
