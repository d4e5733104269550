/*
 * Offers two mutually exclusive choices in a modal form built in code and returns the pick as a
 * fixed text through HandleDataStr. The caller checks IsCancelled first.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Asks how imported data meet data already in the project: keep the old data or replace
    /// it.
    /// </summary>
    public class ImportDA : Form
    {
        private RadioButton radioButtonKeep = new RadioButton();
        private RadioButton radioButtonRelease = new RadioButton();
        private bool isCancelled = true;

        public ImportDA()
        {
            this.ClientSize = new System.Drawing.Size(320, 160);
            this.StartPosition = FormStartPosition.CenterParent;
            // Keep is checked from the start, so OK without a click returns "keepOld".
            radioButtonKeep.Checked = true;
            radioButtonKeep.Text = "keepOld";
            radioButtonRelease.Text = "releaseOld";
            radioButtonKeep.Dock = DockStyle.Top;
            radioButtonRelease.Dock = DockStyle.Top;
            // Release is added before Keep and both dock to the top, so Keep is laid out first and
            // shows above it; as siblings in the same form, each clears the other when clicked.
            this.Controls.Add(radioButtonRelease);
            this.Controls.Add(radioButtonKeep);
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

        /// <summary>
        /// "keepOld" or "releaseOld", as the conversion compares it.
        /// </summary>
        public string HandleDataStr
        {
            // Tests only the keep button, so the result depends on which button is checked and not
            // on the captions set in the constructor.
            get { return radioButtonKeep.Checked ? "keepOld" : "releaseOld"; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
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
