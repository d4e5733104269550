/*
 * Shows a fixed-size modal dialog that lists the given names, converted to text, and returns the
 * one chosen. OK or Enter with no selection leaves the dialog open. With a selection, OK stores
 * the text in SelVal, clears the cancelled flag and closes with DialogResult.OK. Cancel, Escape or
 * the window's close box leave IsCancelled true. The caller reads IsCancelled and SelVal after the
 * dialog has closed.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Lets the user pick one of the column headings of the Excel import.
    /// </summary>
    public class frmSpalten : Form
    {
        private ListBox listBoxColumns = new ListBox();
        private string selVal = "";
        /// <summary>
        /// True from the start, so any close except a successful OK reports a cancel.
        /// </summary>
        private bool isCancelled = true;

        public frmSpalten(System.Collections.ArrayList columnNames)
        {
            this.ClientSize = new System.Drawing.Size(300, 240);
            this.StartPosition = FormStartPosition.CenterParent;
            listBoxColumns.Dock = DockStyle.Fill;
            foreach (object name in columnNames)
            {
                // Items keep the list's order; duplicates appear as separate entries.
                listBoxColumns.Items.Add(name);
            }
            this.Controls.Add(listBoxColumns);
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

        public string SelVal
        {
            get { return selVal; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A click without a selection does nothing, so SelVal is never set to a null value.
            if (listBoxColumns.SelectedItem == null)
            {
                return;
            }
            selVal = listBoxColumns.SelectedItem.ToString();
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
