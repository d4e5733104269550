using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// The two angles (degrees) of the edge and break line test of the current horizon, entered in
    /// the "Winkelwerte" window: a break line is reported when its triangles bend by less than the
    /// break line angle, another edge when they bend by the edge angle or more. OK confirms the
    /// window, Abbrechen cancels it.
    /// </summary>
    public class xCtrlTestBreakLines : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly SpinEdit spinEditBreakLineAngle = new SpinEdit { Name = "spinEditBreakLineAngle" };
        private readonly SpinEdit spinEditEdgeAngle = new SpinEdit { Name = "spinEditEdgeAngle" };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Text = "OK" };
        private readonly SimpleButton simpleButtonCancel = new SimpleButton { Name = "simpleButtonCancel", Text = "Abbrechen" };

        public xCtrlTestBreakLines()
        {
            Name = "xCtrlTestBreakLines";
            Size = new System.Drawing.Size(300, 110);
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
            table.Controls.Add(new LabelControl { Text = "Bruchkanten [°]" }, 0, 0);
            table.Controls.Add(spinEditBreakLineAngle, 1, 0);
            table.Controls.Add(new LabelControl { Text = "Kanten [°]" }, 0, 1);
            table.Controls.Add(spinEditEdgeAngle, 1, 1);
            table.Controls.Add(simpleButtonOK, 0, 2);
            table.Controls.Add(simpleButtonCancel, 1, 2);
            Controls.Add(table);
            foreach (var spin in new[] { spinEditBreakLineAngle, spinEditEdgeAngle })
            {
                spin.Properties.IsFloatValue = true;
                spin.Properties.MinValue = 0;
                spin.Properties.MaxValue = 180;
            }
            simpleButtonOK.Click += (s, e) => Confirm(DialogResult.OK);
            simpleButtonCancel.Click += (s, e) => Confirm(DialogResult.Cancel);
        }

        private void Confirm(DialogResult result)
        {
            if (ParentForm != null)
            {
                ParentForm.DialogResult = result;
                ParentForm.Close();
            }
        }

        public double BreakLineAngle
        {
            get { return (double)spinEditBreakLineAngle.Value; }
            set { spinEditBreakLineAngle.Value = (decimal)value; }
        }

        public double EdgeAngle
        {
            get { return (double)spinEditEdgeAngle.Value; }
            set { spinEditEdgeAngle.Value = (decimal)value; }
        }
    }
}
