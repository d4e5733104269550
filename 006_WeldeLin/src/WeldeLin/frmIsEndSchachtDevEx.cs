/*
 * Asks for one positive trench width and returns it in _PitWidth, with isCanceled cleared.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using fennoNor;

namespace WeldeLin
{
    /// <summary>
    /// Asks for the trench width at a manhole that ends a pipe run (_Depth is shown for
    /// orientation). isCanceled stays true unless a width is entered and confirmed.
    /// </summary>
    public class frmIsEndSchachtDevEx : XtraForm
    {
        /// <summary>
        /// The caller sets _GroupBoxtext and _Depth after construction; they are read only when the
        /// form is shown.
        /// </summary>
        public string _GroupBoxtext = "";
        public double _Depth = 0;
        public double _PitWidth = 0;
        public bool isCanceled = true;
        private readonly LabelControl labelInfo = new LabelControl();
        private readonly TextEdit textWidth = new TextEdit();

        public frmIsEndSchachtDevEx()
        {
            Text = "Grabenbreite";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 110);
            labelInfo.SetBounds(12, 12, 316, 20);
            LabelControl labelWidth = new LabelControl { Text = "Grabenbreite [m]" };
            labelWidth.SetBounds(12, 44, 120, 20);
            textWidth.SetBounds(140, 42, 188, 22);
            SimpleButton ok = new SimpleButton { Text = "OK" };
            ok.SetBounds(236, 76, 92, 26);
            ok.Click += (s, e) =>
            {
                double w;
                // Text that does not parse and widths of zero or below leave the dialog open with
                // nothing changed, so 0 is rejected and the user must enter a larger value.
                if (!garvotorFormat.TryParse(textWidth.Text, out w) || w <= 0)
                    return;
                _PitWidth = w;
                isCanceled = false;
                DialogResult = DialogResult.OK;
                Close();
            };
            // The label is built in Shown rather than in the constructor, so values set before
            // showing are used; a depth of 1.234 shows as "(1.23 m)" after the text.
            Shown += (s, e) => labelInfo.Text = _GroupBoxtext + "  (" + _Depth.ToString("0.00") + " m)";
            Controls.AddRange(new Control[] { labelInfo, labelWidth, textWidth, ok });
        }
    }
}
