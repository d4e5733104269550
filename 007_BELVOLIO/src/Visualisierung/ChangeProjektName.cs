/*
 * Lets the user edit the project name in a modal form built in code; the caller passes the current
 * name, shows the form and, when IsCancelled is false, reads ProjektName.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Asks for a new project name, preset with the current one.
    /// </summary>
    public class ChangeProjektName : Form
    {
        private TextBox textBoxName = new TextBox();
        /// <summary>
        /// True until OK is clicked, so Cancel, Escape and closing the window all report a cancel.
        /// </summary>
        private bool isCancelled = true;

        public ChangeProjektName(string projektName)
        {
            this.ClientSize = new System.Drawing.Size(300, 90);
            this.StartPosition = FormStartPosition.CenterParent;
            // Because of this preset, OK without edits returns the old name, trimmed.
            textBoxName.Text = projektName;
            textBoxName.Dock = DockStyle.Top;
            this.Controls.Add(textBoxName);
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.Dock = DockStyle.Bottom;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "Abbrechen";
            buttonCancel.Dock = DockStyle.Bottom;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // Both buttons dock to the bottom; Cancel, added second, is laid out first and sits
            // below OK.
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

        public string ProjektName
        {
            // Trims on each read, e.g. " Project A " becomes "Project A"; OK itself does not look
            // at the text.
            get { return textBoxName.Text.Trim(); }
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
