using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WeldeLin
{
    /// <summary>
    /// The ground height at a connection differs from the new terrain: the user decides which one
    /// applies. isNewTopSoil is true for the new terrain height.
    /// </summary>
    public class frmHeightDecision : XtraForm
    {
        public bool isNewTopSoil = false;

        public frmHeightDecision(double oldHeight, double newHeight)
        {
            Text = "Geländehöhe";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 80);
            SimpleButton butOld = new SimpleButton { Text = "Bestand " + oldHeight.ToString("0.00"), DialogResult = DialogResult.No };
            butOld.SetBounds(12, 24, 150, 30);
            SimpleButton butNew = new SimpleButton { Text = "Neu " + newHeight.ToString("0.00"), DialogResult = DialogResult.Yes };
            butNew.SetBounds(178, 24, 150, 30);
            butNew.Click += (s, e) => isNewTopSoil = true;
            Controls.AddRange(new Control[] { butOld, butNew });
        }
    }
}
