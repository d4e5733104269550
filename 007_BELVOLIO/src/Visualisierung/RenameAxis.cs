/*
 * Shows the name of main's selected axis for editing. On OK it writes the trimmed new name into
 * B_NAM of every LAgeplaene row that carries the old name, then updates main.ActSelectedAxisName.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Renames the selected axis (LAgeplaene, column B_NAM).
    /// </summary>
    public class RenameAxis : Form
    {
        private TextBox textBoxName = new TextBox();
        private easyQP main;
        private bool isCancelled = true;

        public RenameAxis(easyQP main)
        {
            this.ClientSize = new System.Drawing.Size(300, 90);
            this.StartPosition = FormStartPosition.CenterParent;
            this.main = main;
            textBoxName.Text = main.ActSelectedAxisName;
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
            string newName = textBoxName.Text.Trim();
            // An empty or blank name keeps the dialog open and changes nothing.
            if (newName == "")
            {
                return;
            }
            foreach (System.Data.DataRow axis in main.MainDataSet.Tables["LAgeplaene"].Rows)
            {
                // Stored names are trimmed before comparing but the selected name is not, so "A1 "
                // in the table matches a selected "A1". All matching rows are renamed: two rows
                // "A1" and "A1 " both become the new name.
                if (axis["B_NAM"].ToString().Trim() == main.ActSelectedAxisName)
                {
                    axis["B_NAM"] = newName;
                }
            }
            // Set only after the loop, because the loop compares against the old name.
            main.ActSelectedAxisName = newName;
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
