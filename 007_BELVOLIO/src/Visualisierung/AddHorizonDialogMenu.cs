/*
 * Collects a new horizon name and one of three fixed create modes in one modal form built in code.
 * The caller reads IsCancelled, then HorizonName, AddHorizonSelection or SelectedCreateMode; OK
 * accepts whatever is typed, so any check of the name is up to the caller.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Asks for the name of a new horizon and on which stations it is created.
    /// </summary>
    public class AddHorizonDialogMenu : Form
    {
        // The texts are the ones the callers compare; their index is the create mode.
        private static readonly string[] selections = { "Nur diesen Horizont bearbeiten", "ausgewaehlte Stationen", "alle Stationen mit gleichem Namen" };
        private ComboBox comboBoxSelection = new ComboBox();
        private TextBox textBoxName = new TextBox();
        private bool isCancelled = true;

        public AddHorizonDialogMenu(string stationID)
        {
            this.ClientSize = new System.Drawing.Size(320, 120);
            this.StartPosition = FormStartPosition.CenterParent;
            // DropDownList plus the index set below keep one entry always chosen, so
            // AddHorizonSelection never reads a null SelectedItem.
            comboBoxSelection.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSelection.Items.AddRange(selections);
            comboBoxSelection.SelectedIndex = 0;
            comboBoxSelection.Dock = DockStyle.Top;
            this.Controls.Add(comboBoxSelection);
            // Added after the combo box and also docked to the top, the name box is laid out first
            // and appears above the drop-down.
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
            // Both buttons dock to the bottom; Cancel, added second, ends up lowest.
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

        public string AddHorizonSelection
        {
            get { return comboBoxSelection.SelectedItem.ToString(); }
        }

        /// <summary>
        /// 0 this station only, 1 the checked stations, 2 all stations with the same name.
        /// </summary>
        public int SelectedCreateMode
        {
            get { return comboBoxSelection.SelectedIndex; }
        }

        public string HorizonName
        {
            // Trims on every read, e.g. "  H1 " comes back as "H1".
            get { return textBoxName.Text.Trim(); }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only this handler clears isCancelled; Escape or the window's close box leave it
            // true.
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
