using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using fennoNor;

namespace WeldeLin
{
    /// <summary>
    /// Computes the kink of a house connection that rises from its connecting point with the
    /// entered slope until it reaches the entered depth below the ground at its end, from where it
    /// runs level. kinkStat and kinkElev are the kink; myResult is Cancel unless OK is pressed.
    /// </summary>
    public class xCtrlCalcPipeSlope : XtraUserControl
    {
        public DialogResult myResult = DialogResult.Cancel;
        public double kinkStat;
        public double kinkElev;
        private readonly double startElevation;
        private readonly double endSoilHeight;
        private readonly double length;
        private readonly TextEdit textSlope = new TextEdit { Text = "2" };
        private readonly TextEdit textDepth = new TextEdit();
        private readonly LabelControl labelResult = new LabelControl();

        public xCtrlCalcPipeSlope(double startElevation, double endSoilHeight, double length2D)
        {
            this.startElevation = startElevation;
            this.endSoilHeight = endSoilHeight;
            length = length2D;
            Width = 320;
            Height = 130;
            addRow("Gefälle [%]", textSlope, 8);
            addRow("Tiefe am Ende [m]", textDepth, 36);
            labelResult.SetBounds(8, 66, 300, 20);
            SimpleButton ok = new SimpleButton { Text = "OK" };
            ok.SetBounds(120, 94, 90, 26);
            ok.Click += (s, e) =>
            {
                if (!calculate()) return;
                myResult = DialogResult.OK;
                ParentForm?.Close();
            };
            SimpleButton cancel = new SimpleButton { Text = "Abbrechen" };
            cancel.SetBounds(218, 94, 90, 26);
            cancel.Click += (s, e) => ParentForm?.Close();
            textSlope.EditValueChanged += (s, e) => calculate();
            textDepth.EditValueChanged += (s, e) => calculate();
            Controls.AddRange(new Control[] { labelResult, ok, cancel });
        }

        private void addRow(string text, TextEdit edit, int y)
        {
            LabelControl label = new LabelControl { Text = text };
            label.SetBounds(8, y + 2, 130, 20);
            edit.SetBounds(146, y, 162, 22);
            Controls.Add(label);
            Controls.Add(edit);
        }

        /// <summary>
        /// The kink lies where the rising pipe meets the end elevation; none when that is not
        /// between the connecting point and the end.
        /// </summary>
        private bool calculate()
        {
            kinkStat = 0;
            kinkElev = 0;
            if (!garvotorFormat.TryParse(textSlope.Text, out double slope) || slope <= 0
                || !garvotorFormat.TryParse(textDepth.Text, out double depth))
                return false;
            double endElevation = endSoilHeight - depth;
            double station = (endElevation - startElevation) / (slope / 100.0);
            if (station <= 0 || station >= length)
            {
                labelResult.Text = "-";
                return false;
            }
            kinkStat = station;
            kinkElev = endElevation;
            labelResult.Text = garvotorFormat.format(kinkStat, 2) + " m / " + garvotorFormat.format(kinkElev, 3);
            return true;
        }
    }
}
