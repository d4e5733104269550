/*
 * Shows two check boxes set from the values passed in and reads them back through
 * IsPointnameAppend and IsDialogReOpenAllowed. The properties read the check boxes directly, so
 * after Cancel they still return what the user clicked. The caller must look at IsCancelled to
 * decide whether to use them.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Options of the automatic point names: append to the existing names, and whether the
    /// dialog may open again.
    /// </summary>
    public class PointNameOptions : Form
    {
        private CheckBox checkBoxAppend = new CheckBox();
        private CheckBox checkBoxReOpen = new CheckBox();
        private bool isCancelled = true;

        public PointNameOptions(bool isPointnameAppend, bool isDialogReOpenAllowed)
        {
            this.ClientSize = new System.Drawing.Size(320, 160);
            this.StartPosition = FormStartPosition.CenterParent;
            checkBoxAppend.Checked = isPointnameAppend;
            checkBoxReOpen.Checked = isDialogReOpenAllowed;
            checkBoxAppend.Dock = DockStyle.Top;
            checkBoxReOpen.Dock = DockStyle.Top;
            // ReOpen is added first and Append last, so Append is docked first and sits at the
            // top, with ReOpen below it.
            this.Controls.Add(checkBoxReOpen);
            this.Controls.Add(checkBoxAppend);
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

        public bool IsPointnameAppend
        {
            get { return checkBoxAppend.Checked; }
        }

        public bool IsDialogReOpenAllowed
        {
            get { return checkBoxReOpen.Checked; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // OK copies nothing; it only marks the dialog as not cancelled, since the properties
            // read the check boxes live.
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
