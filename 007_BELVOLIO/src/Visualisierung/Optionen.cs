/*
 * Binds a grid to the first table of the given configuration data set and, on OK, writes the whole
 * data set as XML to config.xml under configDir. The grid edits dsCfg itself, so values committed
 * in the grid stay in the caller's data set after Cancel too. Cancel only skips writing the file.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Edits the program's configuration (the first table of the configuration data set) and
    /// writes it to config.xml in the configuration folder.
    /// </summary>
    public class Optionen : Form
    {
        private DataGridView dataGridViewOptions = new DataGridView();
        private DataSet dsCfg;
        private string configDir;
        private bool isCancelled = true;

        public Optionen(easyQP main, DataSet ds, DataSet dsCfg, string configDir)
        {
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.StartPosition = FormStartPosition.CenterParent;
            this.dsCfg = dsCfg;
            this.configDir = configDir;
            dataGridViewOptions.Dock = DockStyle.Fill;
            dataGridViewOptions.DataSource = dsCfg;
            // DataMember picks the first table by its name, so the data set must hold at least one
            // table.
            dataGridViewOptions.DataMember = dsCfg.Tables[0].TableName;
            this.Controls.Add(dataGridViewOptions);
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
            // Ends the cell edit first, so a value still being typed reaches the data set before
            // it is written.
            dataGridViewOptions.EndEdit();
            // The path is configDir joined with a backslash. WriteXml replaces an existing file,
            // and a failing write throws before the dialog closes.
            dsCfg.WriteXml(configDir + "\\config.xml");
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
