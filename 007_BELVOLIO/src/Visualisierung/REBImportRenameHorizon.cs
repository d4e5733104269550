/*
 * Fills a two-column grid from the first column of each row in the given view, with the new name
 * prefilled as the old one. On OK it turns the rows into a Hashtable from old name to trimmed new
 * name. Unchanged rows map a name to itself, so the caller gets an entry for every horizon.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Lets the user give new names to the horizons of a REB import; the table maps each old
    /// name to the new one.
    /// </summary>
    public class REBImportRenameHorizon : Form
    {
        private DataGridView dataGridViewNames = new DataGridView();
        private System.Collections.Hashtable horizonHashTable = new System.Collections.Hashtable();
        private bool isCancelled = true;

        public REBImportRenameHorizon(System.Data.DataView horizons)
        {
            this.ClientSize = new System.Drawing.Size(360, 260);
            this.StartPosition = FormStartPosition.CenterParent;
            dataGridViewNames.Dock = DockStyle.Fill;
            // Without the blank new row the OK loop sees only filled rows. That row's first cell
            // would be null, and ToString on it would throw.
            dataGridViewNames.AllowUserToAddRows = false;
            dataGridViewNames.Columns.Add("old", "");
            dataGridViewNames.Columns.Add("new", "");
            // The old name is read-only because it is the key of the mapping.
            dataGridViewNames.Columns[0].ReadOnly = true;
            foreach (System.Data.DataRowView row in horizons)
            {
                dataGridViewNames.Rows.Add(row[0].ToString(), row[0].ToString());
            }
            this.Controls.Add(dataGridViewNames);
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

        public System.Collections.Hashtable HorizonHashTable
        {
            get { return horizonHashTable; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            horizonHashTable.Clear();
            foreach (DataGridViewRow row in dataGridViewNames.Rows)
            {
                // A cleared new-name cell holds null, which becomes an empty string. If two rows
                // share an old name, the later row's new name overwrites the earlier one.
                horizonHashTable[row.Cells[0].Value.ToString()] = (row.Cells[1].Value ?? "").ToString().Trim();
            }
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
