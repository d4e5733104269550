/*
 * A user control for the weld points of one supply pipe, showing a read-only grid above an entry
 * row of station, date, number and welder. Adding parses the station and checks that it lies on
 * the pipe. It then stores the point, re-sorts the pipe's list and rebinds the grid. All points
 * live in pipe.WeldingPoints, and the grid only shows a copy taken at each refresh.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using fennoNor;

namespace brisaVia
{
    /// <summary>
    /// Weld points of a supply pipe: the list (station, date, number, welder) and the entry of a
    /// new weld point at a station of the pipe.
    /// </summary>
    public class xCtrlWeldingPoints : XtraUserControl
    {
        private readonly SupplyPipe pipe;
        private readonly GridControl grid = new GridControl();
        private readonly TextEdit textStation = new TextEdit();
        private readonly TextEdit textNumber = new TextEdit();
        private readonly TextEdit textWelder = new TextEdit();
        /// <summary>
        /// The date defaults to the day the control was built and keeps the last picked value
        /// between additions.
        /// </summary>
        private readonly DateEdit dateWeld = new DateEdit { DateTime = DateTime.Today };

        public xCtrlWeldingPoints(SupplyPipe pipe)
        {
            this.pipe = pipe;
            Width = 460;
            Height = 360;
            GridView view = new GridView(grid);
            grid.MainView = view;
            view.OptionsBehavior.Editable = false;
            grid.SetBounds(4, 4, 452, 250);
            textStation.SetBounds(4, 262, 110, 22);
            dateWeld.SetBounds(118, 262, 110, 22);
            textNumber.SetBounds(232, 262, 110, 22);
            textWelder.SetBounds(346, 262, 110, 22);
            SimpleButton add = new SimpleButton { Text = "Schweißpunkt hinzufügen" };
            add.SetBounds(4, 292, 452, 26);
            add.Click += (s, e) => addPoint();
            Controls.AddRange(new Control[] { grid, textStation, dateWeld, textNumber, textWelder, add });
            refreshList();
        }

        private void addPoint()
        {
            double stat;
            if (!garvotorFormat.TryParse(textStation.Text, out stat))
                return;
            SupplyPipe.Station station = new SupplyPipe.Station(pipe, stat);
            // A parse failure above returns silently. A station off the pipe is reported in a
            // message box, and nothing is added.
            if (!pipe.WeldingPoints.testPipeStation(station))
            {
                garvotorMessageBox.ShowMessage("Station liegt nicht auf der Leitung", "Schweißpunkte", null);
                return;
            }
            pipe.WeldingPoints.addWeldingPoint(new weldingPoint(station, dateWeld.DateTime, textNumber.Text, textWelder.Text));
            // Sorting right after each addition keeps the list ordered before the grid copy is
            // taken.
            pipe.WeldingPoints.sortList();
            refreshList();
        }

        private void refreshList()
        {
            // Copies the read-only view into a new list, so the grid shows a snapshot that is
            // replaced on every refresh.
            grid.DataSource = new System.Collections.Generic.List<weldingPoint>(pipe.WeldingPoints.WeldingPointsReadOnly);
        }
    }
}
