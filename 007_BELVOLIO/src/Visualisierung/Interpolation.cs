/*
 * Ties a horizon chooser to interpolateHorizon, which reads and extends main's DataSet through
 * main.TabV before OK redraws through main. The lines found at the start are never updated, so
 * every gap station blends only stations that had the horizon beforehand: with the horizon at 0
 * and 30, station 10 uses t = 1/3 and station 20 uses t = 2/3, both taken from 0 and 30.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Interpolates a horizon at the stations of the axis that lack it: between the nearest
    /// stations before and after that have the horizon with the same number of points, each
    /// point is interpolated linearly by station.
    /// </summary>
    public class Interpolation : Form
    {
        private easyQP main;
        private ComboBox comboBoxHorizon = new ComboBox();

        public Interpolation(easyQP main)
        {
            this.main = main;
            this.ClientSize = new Size(300, 90);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            comboBoxHorizon.Dock = DockStyle.Top;
            comboBoxHorizon.DropDownStyle = ComboBoxStyle.DropDownList;
            // Names come from every row of the Horizont table, not just the selected axis, and
            // each exact, case-sensitive text is listed once.
            foreach (DataRow horizon in main.MainDataSet.Tables["Horizont"].Rows)
            {
                if (!comboBoxHorizon.Items.Contains(horizon["Horizontname"].ToString()))
                {
                    comboBoxHorizon.Items.Add(horizon["Horizontname"].ToString());
                }
            }
            this.Controls.Add(comboBoxHorizon);
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.Dock = DockStyle.Bottom;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            this.Controls.Add(buttonOK);
            // There is no Cancel button; closing the window skips interpolation.
            this.AcceptButton = buttonOK;
        }

        /// <summary>
        /// The horizon chosen last; preselected when the dialog opens.
        /// </summary>
        public string LastSelectedHorizon
        {
            get { return comboBoxHorizon.Text; }
            // A name not in the list leaves the selection as it is.
            set { if (comboBoxHorizon.Items.Contains(value)) comboBoxHorizon.SelectedItem = value; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With no name chosen the dialog just closes, with no change and no redraw.
            if (comboBoxHorizon.Text != "")
            {
                interpolateHorizon(comboBoxHorizon.Text);
                main.drawGraphics(main.ActSelectedHorizonID, false);
            }
            this.Close();
        }

        /// <summary>
        /// Adds the horizon to every station of the selected axis that lies between two stations
        /// with equally long versions of it.
        /// </summary>
        internal void interpolateHorizon(string horizonName)
        {
            DataSet ds = main.MainDataSet;
            DataRow[] stations = ds.Tables["station"].Select("axisID = '" + main.ActSelectedAxisID.Replace("'", "''") + "'");
            // Station names must parse as numbers in the current culture; the sort then runs by
            // value, so 9.5 comes before 10 where a text sort would not.
            Array.Sort(stations, (a, b) => double.Parse(a["name"].ToString()).CompareTo(double.Parse(b["name"].ToString())));
            List<PointF[]> lines = new List<PointF[]>();
            foreach (DataRow station in stations)
            {
                // If a station has several horizons of that name, only the first is used; a
                // horizon with no points still counts as present, as a zero-length line.
                DataRow[] horizon = ds.Tables["Horizont"].Select("Station_ID = '" + station["stationID"] + "' AND Horizontname = '" + horizonName.Replace("'", "''") + "'");
                PointF[] line = null;
                if (horizon.Length > 0)
                {
                    // Points are sorted by the y column, and the i-th point before is later paired
                    // with the i-th point after in this order.
                    DataRow[] points = ds.Tables["Punkt"].Select("Horizont_ID = '" + horizon[0]["Horizont_ID"] + "'", "y");
                    line = new PointF[points.Length];
                    for (int i = 0; i < points.Length; i++)
                    {
                        line[i] = new PointF(float.Parse(points[i]["y"].ToString()), float.Parse(points[i]["z"].ToString()));
                    }
                }
                // lines stays parallel to stations, with null marking a station without the
                // horizon.
                lines.Add(line);
            }
            for (int s = 0; s < stations.Length; s++)
            {
                if (lines[s] != null)
                {
                    continue;
                }
                int before = s - 1, after = s + 1;
                while (before >= 0 && lines[before] == null) before--;
                while (after < stations.Length && lines[after] == null) after++;
                // Gaps at the start or end of the axis, and neighbours with different point
                // counts, are left unfilled.
                if (before < 0 || after >= stations.Length || lines[before].Length != lines[after].Length)
                {
                    continue;
                }
                double st = double.Parse(stations[s]["name"].ToString());
                double st0 = double.Parse(stations[before]["name"].ToString());
                double st1 = double.Parse(stations[after]["name"].ToString());
                // E.g. stations 0 and 20 around 5 give t = 0.25, so points (-5, 100) and (-5, 104)
                // yield (-5, 101).
                double t = (st - st0) / (st1 - st0);
                string horizonID = main.TabV.insertHorizonToDataSet(horizonName, stations[s]["stationID"].ToString());
                for (int i = 0; i < lines[before].Length; i++)
                {
                    PointF p0 = lines[before][i];
                    PointF p1 = lines[after][i];
                    int pointName;
                    string pointMeaning;
                    // Values are rounded to three decimals and turned into text in the current
                    // culture.
                    main.TabV.insertPointToDataSet(horizonID, Math.Round(p0.X + t * (p1.X - p0.X), 3).ToString(), Math.Round(p0.Y + t * (p1.Y - p0.Y), 3).ToString(), out pointName, out pointMeaning, "", main);
                }
            }
        }
    }
}
