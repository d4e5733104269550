/*
 * Builds a garvotorParametricLine from a picked line and lets its vertex table be edited in a grid
 * before the line is added to the project. Picking a line creates the line object and a fresh
 * DataTable bound to the grid. The absolut and relativ buttons apply the typed value to that
 * table. Interpolate writes the grid back into the line, fills missing values and refills the
 * table. Create writes the grid back, checks a closed line and adds it to the current or standard
 * line group, then clears the control for the next line.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using torvaRel;

namespace lorsaTra
{
    /// <summary>
    /// Makes a parametric line (garvotorParametricLine) from a line picked in the graphic: its
    /// vertices with station and height in a table, where the second height of each vertex is
    /// entered, set to an absolute level, set relative to the line's height or interpolated
    /// between given ones. Create adds the line to the current line group, where the parts placed
    /// along a line (TC_3Dparts.cloneAlongLine) take their heights from it.
    /// </summary>
    public class xCtrlParametricLine : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly PanelControl panelTop = new PanelControl { Dock = DockStyle.Top, Height = 34, Name = "panelTop" };
        private readonly SimpleButton butPickLine = new SimpleButton { Name = "butPickLine", Text = "Linie wählen", Dock = DockStyle.Left, Width = 110 };
        private readonly TextEdit textEditValue = new TextEdit { Name = "textEditValue", Dock = DockStyle.Left, Width = 80 };
        private readonly SimpleButton butAbsolut = new SimpleButton { Name = "butAbsolut", Text = "absolut", Dock = DockStyle.Left, Width = 80 };
        private readonly SimpleButton butRelativ = new SimpleButton { Name = "butRelativ", Text = "relativ", Dock = DockStyle.Left, Width = 80 };
        private readonly SimpleButton butInterpolate = new SimpleButton { Name = "butInterpolate", Text = "interpolieren", Dock = DockStyle.Left, Width = 90 };
        private readonly DevExpress.XtraGrid.GridControl gridControl = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl" };
        private readonly PanelControl panelButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 34, Name = "panelButtons" };
        private readonly SimpleButton butCreate = new SimpleButton { Name = "butCreate", Text = "Erstellen", Dock = DockStyle.Right, Width = 90 };

        /// <summary>
        /// Null until a line is picked and again after Create. Every handler checks it before doing
        /// anything.
        /// </summary>
        private garvotorParametricLine paramLine;
        /// <summary>
        /// The grid's data source. Grid edits reach paramLine only through setData, which
        /// interpolate and Create call first.
        /// </summary>
        private DataTable table;

        public xCtrlParametricLine()
        {
            Name = "xCtrlParametricLine";
            Width = 480;
            Height = 400;
            panelTop.Controls.Add(butInterpolate);
            panelTop.Controls.Add(butRelativ);
            panelTop.Controls.Add(butAbsolut);
            panelTop.Controls.Add(textEditValue);
            // Left-docked controls are placed in reverse order of adding, so the row reads pick,
            // value, absolut, relativ, interpolieren from left to right.
            panelTop.Controls.Add(butPickLine);
            panelButtons.Controls.Add(butCreate);
            Controls.Add(gridControl);
            Controls.Add(panelTop);
            Controls.Add(panelButtons);

            butPickLine.Click += butPickLine_Click;
            butAbsolut.Click += (s, e) =>
            {
                // Nothing happens without a picked line or when the value does not parse.
                // ReadValue then marks the field with an error.
                if (paramLine != null && ReadValue(out double z))
                    paramLine.setAbsolut(ref table, z);
            };
            butRelativ.Click += (s, e) =>
            {
                if (paramLine != null && ReadValue(out double dZ))
                    paramLine.setRelativ(ref table, dZ);
            };
            butInterpolate.Click += butInterpolate_Click;
            butCreate.Click += butCreate_Click;
        }

        private bool ReadValue(out double value)
        {
            // Clears an earlier error mark so that a valid entry shows none.
            textEditValue.ErrorText = "";
            if (fennoNor.garvotorFormat.TryParse(textEditValue.Text, out value))
                return true;
            textEditValue.ErrorText = "gültiger Wert erforderlich";
            return false;
        }

        private void butPickLine_Click(object sender, EventArgs e)
        {
            CommonDataNamedLine line = zendaZa.TC_LineEdit3D.pickLine("Wählen Sie die Linie aus");
            // A line needs at least two vertices. When nothing is found or the line is shorter,
            // the previous line and table are kept.
            if (line == null || line.VertexList.Count < 2)
            {
                garvotorMessageBox.ShowMessage("Es wurde keine entsprechende Linie gefunden", "Linie");
                return;
            }
            paramLine = new garvotorParametricLine(line) { Name = line.Name };
            // A new table for each pick, so nothing of an earlier line remains. iniTable prepares
            // it before fillDataTable writes the line into it.
            table = new DataTable();
            garvotorParametricLine.iniTable(ref table);
            paramLine.fillDataTable(ref table);
            gridControl.DataSource = table;
        }

        private void butInterpolate_Click(object sender, EventArgs e)
        {
            if (paramLine == null)
                return;
            // Copies the grid edits into the line first, so that interpolation starts from what
            // the user entered.
            paramLine.setData(table);
            // When interpolation fails, its message is shown and the table keeps the user's edits.
            if (!paramLine.interpolMissing(out string mssg))
            {
                garvotorMessageBox.ShowMessage(mssg, "Hinweis", null);
                return;
            }
            paramLine.fillDataTable(ref table);
        }

        private void butCreate_Click(object sender, EventArgs e)
        {
            if (paramLine == null)
                return;
            // The checks and the stored line must use the current grid values, so they are copied
            // in first.
            paramLine.setData(table);
            // A closed line must end at the height it starts with.
            if (paramLine.IsClosed() && !paramLine.testConnection())
            {
                garvotorMessageBox.ShowMessage("Erster und letzter Punkt der geschlossenen Linie haben verschiedene Höhen.", "Hinweis", null);
                return;
            }
            var lines = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            // Falls back to the standard line group when no group is current.
            var group = lines.CurrentLineGroup ?? lines.GetStandardLinegroup();
            group.LineList.Add(paramLine);
            group.GetDrawDataBuffer().Redraw();
            caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
            // Clearing the line and the grid stops a second click from adding the same object
            // twice. A new pick is required.
            paramLine = null;
            gridControl.DataSource = null;
        }
    }
}
