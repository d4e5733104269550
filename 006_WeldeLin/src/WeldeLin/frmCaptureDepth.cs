using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using fennoNor;

namespace WeldeLin
{
    /// <summary>
    /// Asks for a depth or a height while manholes are captured. Val is the entry, 0 when the entry
    /// was empty, not a number or cancelled.
    /// </summary>
    public class frmCaptureDepth : XtraForm
    {
        public double Val = 0;
        private readonly TextEdit textValue = new TextEdit();
        private readonly LabelControl labelUnit = new LabelControl();

        public frmCaptureDepth()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 80);
            textValue.SetBounds(12, 12, 200, 22);
            labelUnit.SetBounds(220, 14, 68, 20);
            labelUnit.Text = "[m]";
            SimpleButton ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(196, 46, 92, 26);
            AcceptButton = ok;
            FormClosing += (s, e) =>
            {
                double v;
                Val = DialogResult == DialogResult.OK && garvotorFormat.TryParse(textValue.Text, out v) ? v : 0;
            };
            Controls.AddRange(new Control[] { textValue, labelUnit, ok });
        }

        /// <summary>
        /// true: relative depth below the cover, false: absolute height.
        /// </summary>
        public void setModus(bool isDepth)
        {
            labelUnit.Text = isDepth ? "Tiefe [m]" : "Höhe [m]";
        }

        public void clearValue()
        {
            textValue.Text = "";
        }

        public void setValue(double value)
        {
            textValue.Text = value.ToString("0.000");
        }
    }
}
