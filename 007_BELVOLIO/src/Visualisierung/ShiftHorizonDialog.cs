/*
 * Offsets every point of one horizon by two entered distances. OK parses both text boxes, adds dy
 * to column y and dz to column z of every "Punkt" row with that Horizont_ID, redraws it through
 * main.drawGraphics and closes with DialogResult.OK. IsCancelled stays true unless OK got that
 * far.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Shifts all points of a horizon by the entered horizontal and vertical distances.
    /// </summary>
    public class ShiftHorizonDialog : Form
    {
        private TextBox textBoxDY = new TextBox();
        private TextBox textBoxDZ = new TextBox();
        private string horizonID;
        private easyQP main;
        private bool isCancelled = true;

        public ShiftHorizonDialog(string title, string horizonID, easyQP main)
        {
            this.ClientSize = new System.Drawing.Size(300, 110);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = title;
            this.horizonID = horizonID;
            this.main = main;
            textBoxDY.Text = "0";
            textBoxDZ.Text = "0";
            textBoxDZ.Dock = DockStyle.Top;
            textBoxDY.Dock = DockStyle.Top;
            // Controls added later dock first, so textBoxDY ends up above textBoxDZ and Cancel
            // below OK.
            this.Controls.Add(textBoxDZ);
            this.Controls.Add(textBoxDY);
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.Dock = DockStyle.Bottom;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "Abbrechen";
            buttonCancel.Dock = DockStyle.Bottom;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            this.Controls.Add(buttonOK);
            this.Controls.Add(buttonCancel);
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }

        public bool IsCancelled
        {
            get { return isCancelled; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double dy, dz;
            // If either text fails to parse with the current culture, the handler returns and the
            // dialog stays open with nothing changed.
            if (!double.TryParse(textBoxDY.Text.Trim(), out dy) || !double.TryParse(textBoxDZ.Text.Trim(), out dz))
            {
                return;
            }
            // horizonID goes into the filter as given; if no rows match, the coordinates stay as
            // they are but the redraw still runs.
            foreach (System.Data.DataRow point in main.MainDataSet.Tables["Punkt"].Select("Horizont_ID=" + horizonID))
            {
                // Values are read and written back as strings, e.g. y "10.5" with dy 2 becomes
                // "12.5".
                point["y"] = (double.Parse(point["y"].ToString()) + dy).ToString();
                point["z"] = (double.Parse(point["z"].ToString()) + dz).ToString();
            }
            // Runs once, after every row has been shifted.
            main.drawGraphics(horizonID, false);
            isCancelled = false;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            isCancelled = true;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
