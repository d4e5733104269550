using System.ComponentModel;
using System.Windows.Forms;

namespace lorsaTra.Basis.Ansichten
{
    public class xctrlDetailViewControlCut : DevExpress.XtraEditors.XtraUserControl
    {
        private IContainer components;

        public xctrlDetailViewControlCut()
        {
            InitializeComponent();
        }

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
			SuspendLayout();
			AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Name = "xctrlDetailViewControlCut";
			Size = new System.Drawing.Size(381, 412);
			ResumeLayout(false);
        }
    }
}
