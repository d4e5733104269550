/*
 * Shows the given file names in a list and, on OK, keeps the chosen name for the caller. The
 * caller reads IsCancelled and SelectedFileName after the dialog closes. isCancelled starts true,
 * so any way of closing other than a successful OK counts as cancelled.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Lets the user pick one of the saved station selections of the axis.
    /// </summary>
    public class LoadCheckState : Form
    {
        private ListBox listBoxFiles = new ListBox();
        /// <summary>
        /// Stays empty unless OK closes the dialog with a selection.
        /// </summary>
        private string selectedFileName = "";
        private bool isCancelled = true;

        public LoadCheckState(string[] fileNames)
        {
            this.ClientSize = new System.Drawing.Size(300, 240);
            this.StartPosition = FormStartPosition.CenterParent;
            listBoxFiles.Dock = DockStyle.Fill;
            listBoxFiles.Items.AddRange(fileNames);
            // The list is added before the buttons because WinForms docks the control added last
            // first. The buttons therefore take the bottom edge, with Cancel lowest and OK above
            // it, and the Fill list gets the rest.
            this.Controls.Add(listBoxFiles);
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

        public string SelectedFileName
        {
            get { return selectedFileName; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, OK does nothing and the dialog stays open. The same holds for
            // Enter, which AcceptButton routes to OK.
            if (listBoxFiles.SelectedItem == null)
            {
                return;
            }
            selectedFileName = listBoxFiles.SelectedItem.ToString();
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
