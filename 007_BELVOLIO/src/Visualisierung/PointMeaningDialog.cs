/*
 * Fills an editable combo box with the meanings that main.retrievePositionMeanings returns. On OK
 * it keeps the trimmed text of the box, whether picked from the list or typed. The caller reads
 * IsCancelled and then NewPointMeaningString.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Asks for the meaning of a newly constructed point. The meanings already used in the
    /// project are offered; a new one can be typed.
    /// </summary>
    public class PointMeaningDialog : Form
    {
        private ComboBox comboBoxMeaning = new ComboBox();
        private bool isCancelled = true;
        /// <summary>
        /// Empty until OK, and stays empty after Cancel.
        /// </summary>
        private string newPointMeaningString = "";

        /// <param name="main">The main form.</param>
        /// <param name="side">0 for the point, 1 for the second point of a construction.</param>
        public PointMeaningDialog(easyQP main, int side)
        {
            this.ClientSize = new System.Drawing.Size(300, 90);
            this.StartPosition = FormStartPosition.CenterParent;
            // The combo box keeps its default editable style, so the text is not limited to the
            // listed meanings.
            comboBoxMeaning.Dock = DockStyle.Top;
            foreach (object meaning in main.retrievePositionMeanings())
            {
                comboBoxMeaning.Items.Add(meaning);
            }
            this.Controls.Add(comboBoxMeaning);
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

        public string NewPointMeaningString
        {
            get { return newPointMeaningString; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Reads Text rather than SelectedItem so that a typed meaning counts. A blank box or
            // spaces only yields an empty string, which OK still accepts.
            newPointMeaningString = comboBoxMeaning.Text.Trim();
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
