/*
 * Edits a drill hole's name, centre point and radius and writes them back when the apply button is
 * clicked. setData loads an existing hole into the inputs, while setDefaultValues drops the
 * current hole, so the next Apply creates one through drillHoleContainer._Instance. ActDrillHole
 * carries that state between calls, so whichever of the two ran last decides whether Apply creates
 * or edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace briraVik.garvotor_soilLayers
{
    /// <summary>
    /// Base data of a drill hole: name, position, height and radius. "Übernehmen" writes them to
    /// the drill hole (a new one is created for a new hole) and reports the change.
    /// </summary>
    public class xCtrlBaseData : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly TextBox textName = new TextBox();
        private readonly NumericUpDown spinX = CreateSpin();
        private readonly NumericUpDown spinY = CreateSpin();
        private readonly NumericUpDown spinZ = CreateSpin();
        private readonly NumericUpDown spinRadius = CreateSpin();
        private readonly Button buttonApply = new Button { Text = "Übernehmen" };

        public event EventHandler dataChanged;

        public garvotor_drillHole ActDrillHole { get; private set; }

        public xCtrlBaseData()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.AddRange(new Control[] { new Label { Text = "Name" }, textName, new Label { Text = "X" }, spinX, new Label { Text = "Y" }, spinY, new Label { Text = "Z" }, spinZ, new Label { Text = "Radius" }, spinRadius, buttonApply });
            Controls.Add(panel);
            buttonApply.Click += (s, e) => Apply();
        }

        private static NumericUpDown CreateSpin()
        {
            // The range of ±100,000,000 bounds what setData can display. Assigning a value outside
            // it makes NumericUpDown throw ArgumentOutOfRangeException, so a hole with a larger
            // coordinate or radius cannot be loaded.
            return new NumericUpDown { DecimalPlaces = 3, Minimum = -100000000, Maximum = 100000000, Width = 120 };
        }

        public void setData(garvotor_drillHole hole)
        {
            ActDrillHole = hole;
            textName.Text = hole.MyName;
            spinX.Value = (decimal)hole.CenterPoint.X;
            spinY.Value = (decimal)hole.CenterPoint.Y;
            spinZ.Value = (decimal)hole.CenterPoint.Z;
            spinRadius.Value = (decimal)hole.Radius;
        }

        public void setDefaultValues(double radius)
        {
            // Only the radius is reset. The name and coordinates keep whatever the inputs last
            // showed, and those are the values Apply passes to createDrillHole.
            ActDrillHole = null;
            spinRadius.Value = (decimal)radius;
        }

        private void Apply()
        {
            if (ActDrillHole == null)
            {
                ActDrillHole = drillHoleContainer._Instance.createDrillHole(textName.Text, (double)spinX.Value, (double)spinY.Value, (double)spinZ.Value, (double)spinRadius.Value, Guid.Empty, new List<baseSoilLayer>());
            }
            else
            {
                ActDrillHole.setData(textName.Text, (double)spinX.Value, (double)spinY.Value, (double)spinZ.Value, (double)spinRadius.Value, Guid.Empty);
            }
            // dataChanged fires after either branch, with this control as sender. The
            // null-conditional call skips it when no handler is attached.
            dataChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
