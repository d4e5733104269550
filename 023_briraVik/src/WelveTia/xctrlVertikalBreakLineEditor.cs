/*
 * Lists, adds and deletes the vertical break lines of the surface that TorlaViaCLS._Instance
 * reports as active at the moment of each click. The constructor places the inputs below the list
 * and wires both buttons. Each handler reads the active surface again, changes it, then calls
 * RefreshList and Fachkonzept._Instance.refreshElevation so the list and the elevation view
 * follow. Adding depends on call order: addVerticalBreakLine first makes the new line the
 * surface's _ActVerticalBreakLine, and only then are the points appended to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LanbeTec;
using TorlaVia;

namespace WelveTia
{
    /// <summary>
    /// Edits the height change lines (vertical break lines) of the active surface: list, add with
    /// side, height difference and its points (names of surface points in line order), delete.
    /// </summary>
    public class xctrlVertikalBreakLineEditor : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly ListBox listLines = new ListBox { Dock = DockStyle.Fill };
        private readonly TextBox textName = new TextBox();
        private readonly TextBox textPoints = new TextBox();
        /// <summary>
        /// Limited to -1000 to 1000 with three decimals; the value is added to each point's own Z
        /// when the line is built.
        /// </summary>
        private readonly NumericUpDown spinDeltaZ = new NumericUpDown { DecimalPlaces = 3, Minimum = -1000, Maximum = 1000 };
        private readonly CheckBox checkRight = new CheckBox { Text = "rechts" };
        private readonly Button buttonAdd = new Button { Text = "Hinzufügen" };
        private readonly Button buttonDelete = new Button { Text = "Löschen" };

        public xctrlVertikalBreakLineEditor()
        {
            // Label and input side by side, one row each; the buttons in the last row.
            TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Bottom, ColumnCount = 2, AutoSize = true };
            panel.Controls.AddRange(new Control[] { new Label { Text = "Name", AutoSize = true }, textName, new Label { Text = "Punkte", AutoSize = true }, textPoints,
                new Label { Text = "Höhendifferenz", AutoSize = true }, spinDeltaZ, new Label(), checkRight, buttonAdd, buttonDelete });
            Controls.Add(listLines);
            Controls.Add(panel);
            buttonAdd.Click += (s, e) =>
            {
                GARVOTOR_Surface sur = TorlaViaCLS._Instance._ActSurface;
                // An empty name, or one already used as a key of _VerticalBreakLineList, is
                // refused without a message, so line names stay unique per surface.
                if (sur == null || textName.Text == "" || sur._VerticalBreakLineList.ContainsKey(textName.Text))
                {
                    return;
                }
                // The line runs through the named surface points in the order given; it needs two.
                List<GARVOTOR_SurfacePoint> points = textPoints.Text.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(sur.getSurfacePointByName).ToList();
                // A single unknown name makes getSurfacePointByName give null and cancels the
                // whole add. Example: "P1, P2;P3" splits into three names, while "P1" alone is
                // refused.
                if (points.Count < 2 || points.Contains(null))
                {
                    return;
                }
                sur.addVerticalBreakLine(textName.Text, checkRight.Checked, (double)spinDeltaZ.Value);
                // Each point gets its own height plus the line's _DeltaZ: with a delta of 0.5, a
                // point at 102.0 is stored at 102.5.
                points.ForEach(p => sur._ActVerticalBreakLine.addPoint(p, p._PositionZ + sur._ActVerticalBreakLine._DeltaZ));
                RefreshList();
                Fachkonzept._Instance.refreshElevation();
            };
            buttonDelete.Click += (s, e) =>
            {
                GARVOTOR_Surface sur = TorlaViaCLS._Instance._ActSurface;
                // The list and the elevation are refreshed only when the surface reports the name
                // as deleted.
                if (sur != null && listLines.SelectedItem is string name && sur.deleteVerticalBreaklinieByName(name))
                {
                    RefreshList();
                    Fachkonzept._Instance.refreshElevation();
                }
            };
            // Changes made to the active surface elsewhere appear only after the next add or
            // delete.
            RefreshList();
        }

        private void RefreshList()
        {
            listLines.Items.Clear();
            GARVOTOR_Surface sur = TorlaViaCLS._Instance._ActSurface;
            if (sur != null)
            {
                listLines.Items.AddRange(sur._VerticalBreakLineList.Keys.Cast<object>().ToArray());
            }
        }
    }
}
