/*
 * A user control that puts two spin editors and a check box in a two-column table and, on each Ok
 * click, packs their current values into a PointReductionParams raised through CloseRequest.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using fennoNor.garvotor_common;

namespace lorsaTra.Common.TriangulationEditor
{
    /// <summary>
    /// Asks for the settings of a point reduction; Ok hands them to CloseRequest.
    /// </summary>
    public class xctrlPointReductionParams : DevExpress.XtraEditors.XtraUserControl
    {
        readonly SpinEdit _maxDeviation = new SpinEdit { Name = "spinEditMaxDeviation", Value = 0.01m };
        /// <summary>
        /// Entered in degrees; the value is turned into an Angle only when Ok is clicked.
        /// </summary>
        readonly SpinEdit _angle = new SpinEdit { Name = "spinEditAngleThreshold", Value = 10m };
        readonly CheckEdit _ignoreCorners = new CheckEdit { Name = "checkEditIgnoreCorners", Text = "Ecken entfernen erlaubt" };

        public xctrlPointReductionParams()
        {
            Name = "xctrlPointReductionParams";
            // Rows are given by index: the check box and Ok sit in column 1 of rows 2 and 3,
            // leaving column 0 empty there.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.Controls.Add(new LabelControl { Text = "Max. Abweichung [m]", AutoSize = true }, 0, 0);
            table.Controls.Add(_maxDeviation, 1, 0);
            table.Controls.Add(new LabelControl { Text = "Knickwinkel [°]", AutoSize = true }, 0, 1);
            table.Controls.Add(_angle, 1, 1);
            table.Controls.Add(_ignoreCorners, 1, 2);
            var ok = new SimpleButton { Name = "simpleButtonOk", Text = "Ok" };
            // With no handler attached the click does nothing; the decimal spin values are cast to
            // double, so 10 becomes Angle.FromDEG(10.0).
            ok.Click += (s, e) => CloseRequest?.Invoke(new PointReductionParams
            {
                MaxDeviation = (double)_maxDeviation.Value,
                AngleThreshold = Angle.FromDEG((double)_angle.Value),
                IgnoreCorners = _ignoreCorners.Checked,
            });
            table.Controls.Add(ok, 1, 3);
            Controls.Add(table);
        }

        /// <summary>
        /// The control never closes itself; the handler decides what happens.
        /// </summary>
        public event System.Action<PointReductionParams> CloseRequest;
    }
}
