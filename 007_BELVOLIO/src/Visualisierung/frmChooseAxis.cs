/*
 * Shows a fixed-size modal dialog listing the ACHSENNR value of every row of the given table as
 * text, and reports the one the user picks. OK or Enter with nothing selected does nothing, so the
 * dialog stays open. With a selection, OK stores the text in Axisnumber, clears the cancelled flag
 * and closes with DialogResult.OK. Cancel, Escape or closing the window leaves the flag set.
 * Callers read IsCancelled (or IsCanceled, the same flag) and then Axisnumber once the dialog has
 * closed.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Lets the user pick one of the axes found in an imported file.
    /// </summary>
    public class frmChooseAxis : Form
    {
        private ListBox listBoxAxes = new ListBox();
        /// <summary>
        /// Stays empty unless OK was pressed with a selection.
        /// </summary>
        private string axisnumber = "";
        /// <summary>
        /// Starts true, so closing the window by any other route than OK counts as cancelled.
        /// </summary>
        private bool isCancelled = true;

        public frmChooseAxis(System.Data.DataTable axes)
        {
            this.ClientSize = new System.Drawing.Size(300, 240);
            this.StartPosition = FormStartPosition.CenterParent;
            listBoxAxes.Dock = DockStyle.Fill;
            foreach (System.Data.DataRow row in axes.Rows)
            {
                listBoxAxes.Items.Add(row[BELVOLIO.Datenhaltung.DatasetConst.ACHSENNR].ToString());
            }
            this.Controls.Add(listBoxAxes);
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
        /// Second spelling of IsCancelled; both return the same field.
        /// </summary>
        public bool IsCanceled
        {
            get { return isCancelled; }
        }

        public string Axisnumber
        {
            get { return axisnumber; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Without a selection the click is ignored and the dialog stays open for another
            // choice.
            if (listBoxAxes.SelectedItem == null)
            {
                return;
            }
            axisnumber = listBoxAxes.SelectedItem.ToString();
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
