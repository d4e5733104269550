/*
 * Asks for a scale, a page orientation and two switches, then builds a flat ArrayList print list
 * from main's data set. The list goes, with the configuration and the selected axis, to a Drucken
 * object that pdfTools.createPDF renders as "Profil". buildDrawItems first finds the largest
 * horizon count of any station so that every station block has the same length. It then writes the
 * 16 header items, one block per station sorted by name, and a closing empty item. OK checks the
 * scale before anything is built and closes the dialog only after the PDF call returns.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Prints the cross sections of the selected axis to a PDF: one page per station with its
    /// horizons. The print list is laid out as Drucken's profile print reads it: 16 options, then
    /// per station a block of 8 items (name, scale, reference height, start, search value) and
    /// four items per horizon (marker, label, shown, points).
    /// </summary>
    public class PrintProfile : Form
    {
        private easyQP main;
        private DataSet dsCfg;
        private CheckBox checkBoxColors = new CheckBox();
        private CheckBox checkBoxVerticalLines = new CheckBox();
        private CheckBox checkBoxLandscape = new CheckBox();
        private TextBox textBoxScale = new TextBox();

        public PrintProfile(easyQP main, DataSet dsCfg)
        {
            this.main = main;
            this.dsCfg = dsCfg;
            this.ClientSize = new Size(300, 150);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            textBoxScale.Text = "100";
            // Each control is docked to the top as it is added, so the last one, the colours box,
            // ends up topmost and the scale box lowest of the four.
            foreach (Control c in new Control[] { textBoxScale, checkBoxLandscape, checkBoxVerticalLines, checkBoxColors })
            {
                c.Dock = DockStyle.Top;
                this.Controls.Add(c);
            }
            Button buttonPrint = new Button();
            buttonPrint.Text = "OK";
            buttonPrint.Dock = DockStyle.Bottom;
            buttonPrint.Click += new EventHandler(buttonPrint_Click);
            this.Controls.Add(buttonPrint);
            // There is no Cancel button; the window is closed by its title bar without printing.
            this.AcceptButton = buttonPrint;
        }

        private string yesNo(bool value)
        {
            // Maps a switch to the print list's yes/no strings: true is looked up by key, false is
            // the literal text.
            return value ? A.Bib.Get("YES") : "NO";
        }

        /// <summary>
        /// The print list of the axis' stations.
        /// </summary>
        internal ArrayList buildDrawItems()
        {
            DataSet ds = main.MainDataSet;
            // Quotes in the axis ID are doubled so they do not end the filter's string literal.
            // The stations come sorted by name, which sets the page order.
            DataRow[] stations = ds.Tables["station"].Select("axisID = '" + main.ActSelectedAxisID.Replace("'", "''") + "'", "name");
            // Starts at 1, so even with no station or no horizon each block keeps one horizon
            // slot.
            int maxHorizons = 1;
            foreach (DataRow station in stations)
            {
                maxHorizons = Math.Max(maxHorizons, ds.Tables["Horizont"].Select("Station_ID = '" + station["stationID"] + "'").Length);
            }
            // Every block has the same length so the list can be stepped through with a fixed
            // stride. With at most 3 horizons a block is 8 + 12 = 20 items, and the header stores
            // 19.
            int blockLength = 8 + 4 * maxHorizons;

            ArrayList drawItems = new ArrayList();
            drawItems.Add(main.ActProjectName);
            drawItems.Add(yesNo(checkBoxVerticalLines.Checked));
            drawItems.Add(yesNo(checkBoxColors.Checked));
            drawItems.Add(A.Bib.Get("2"));
            drawItems.Add(yesNo(false));
            drawItems.Add(yesNo(false));
            drawItems.Add("");
            drawItems.Add(yesNo(false));
            drawItems.Add(yesNo(false));
            drawItems.Add(yesNo(true));
            drawItems.Add("");
            drawItems.Add("");
            // Header item 13 is the block length minus one; item 14 is the number of horizon slots
            // per block.
            drawItems.Add((blockLength - 1).ToString());
            drawItems.Add(maxHorizons.ToString());
            drawItems.Add(checkBoxLandscape.Checked ? A.Bib.Get("Querformat") : A.Bib.Get("Hmgross"));
            drawItems.Add(A.Bib.Get("HOR"));

            foreach (DataRow station in stations)
            {
                DataRow[] horizons = ds.Tables["Horizont"].Select("Station_ID = '" + station["stationID"] + "'");
                ArrayList lines = new ArrayList();
                double top = double.MinValue;
                double left = double.MaxValue;
                foreach (DataRow horizon in horizons)
                {
                    // Points are sorted by y so each horizon line runs left to right. y and z are
                    // parsed with float.Parse, which throws on a value that is not a number.
                    DataRow[] points = ds.Tables["Punkt"].Select("Horizont_ID = '" + horizon["Horizont_ID"] + "'", "y");
                    PointF[] line = new PointF[points.Length];
                    for (int i = 0; i < points.Length; i++)
                    {
                        line[i] = new PointF(float.Parse(points[i]["y"].ToString()), float.Parse(points[i]["z"].ToString()));
                        // top tracks the highest z and left the lowest y over all horizons of the
                        // station. For points (2.5, 101.3) and (4.0, 99.8), top is 101.3 and left
                        // is 2.5.
                        top = Math.Max(top, line[i].Y);
                        left = Math.Min(left, line[i].X);
                    }
                    // lines holds pairs, name then points, so horizon h sits at indexes 2h and
                    // 2h+1.
                    lines.Add(horizon["Horizontname"].ToString());
                    lines.Add(line);
                }
                drawItems.Add(station["name"].ToString());
                // The scale goes in as the trimmed text, not as the parsed number.
                drawItems.Add(textBoxScale.Text.Trim());
                // A station without points gets 0 for both values instead of the start sentinels.
                drawItems.Add((top == double.MinValue ? 0 : top).ToString());
                drawItems.Add((left == double.MaxValue ? 0 : left).ToString());
                drawItems.Add("0");
                drawItems.Add("");
                drawItems.Add("");
                drawItems.Add("");
                for (int h = 0; h < maxHorizons; h++)
                {
                    // Slots beyond this station's horizons are padded with empty text, false and
                    // an empty point array so the block keeps its length.
                    bool exists = 2 * h < lines.Count;
                    // Both the marker and the label item receive the horizon name.
                    drawItems.Add(exists ? lines[2 * h] : "");
                    drawItems.Add(exists ? lines[2 * h] : "");
                    drawItems.Add(exists);
                    drawItems.Add(exists ? lines[2 * h + 1] : new PointF[0]);
                }
            }
            // The profile print never starts a block at the last item.
            drawItems.Add("");
            return drawItems;
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            double scale;
            // A scale that is not a number, or is zero or negative, leaves the dialog open and
            // prints nothing.
            if (!double.TryParse(textBoxScale.Text.Trim(), out scale) || scale <= 0)
            {
                return;
            }
            RalleVia.pdfTools.createPDF(new BELVOLIO.Fachkonzept.Drucken(main.ActProjectName, main.ActProjectDirName, buildDrawItems(), dsCfg, main.MainDataSet, main.ActSelectedAxisID), "Profil");
            this.Close();
        }
    }
}
