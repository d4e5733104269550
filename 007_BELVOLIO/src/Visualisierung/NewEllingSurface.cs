/*
 * Builds a dialog with a name box, a colour button and a checklist holding the first column of
 * every row of the given station table. The colour lives only as the button's back colour and the
 * name only in the text box, so SurfaceName and SelectedColor read the controls directly. The
 * checked stations are copied into selectedStations on OK. Callers check IsCancelled first,
 * because the control-backed properties return whatever was last entered even after cancelling.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Creates or edits a Gauss-Elling surface: its name, its colour and the stations it
    /// covers.
    /// </summary>
    public class NewEllingSurface : Form
    {
        private TextBox textBoxName = new TextBox();
        private CheckedListBox checkedListBoxStations = new CheckedListBox();
        private Button buttonColor = new Button();
        /// <summary>
        /// Holds the checked station strings in list order; it is filled only by OK and is empty
        /// otherwise.
        /// </summary>
        private System.Collections.ArrayList selectedStations = new System.Collections.ArrayList();
        private bool isCancelled = true;

        public NewEllingSurface(System.Data.DataTable stations, int mode, string surfaceName, System.Drawing.Color color)
        {
            this.ClientSize = new System.Drawing.Size(320, 320);
            this.StartPosition = FormStartPosition.CenterParent;
            // Mode 0 creates a surface; in modes 1 and 2 the stations of the table are preselected.
            textBoxName.Text = surfaceName;
            textBoxName.Dock = DockStyle.Top;
            buttonColor.BackColor = color;
            buttonColor.Dock = DockStyle.Top;
            buttonColor.Click += new EventHandler(buttonColor_Click);
            checkedListBoxStations.Dock = DockStyle.Fill;
            foreach (System.Data.DataRow row in stations.Rows)
            {
                // Each item is the text of the row's first column, so the stations come back as
                // strings, not DataRows.
                checkedListBoxStations.Items.Add(row[0].ToString(), mode != 0);
            }
            // Added in this order so the name box docks at the very top and the colour button sits
            // under it. The checklist fills what the bottom buttons leave.
            this.Controls.Add(checkedListBoxStations);
            this.Controls.Add(buttonColor);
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

        public System.Collections.ArrayList SelectedStations
        {
            get { return selectedStations; }
        }

        public string SurfaceName
        {
            get { return textBoxName.Text.Trim(); }
        }

        public System.Drawing.Color SelectedColor
        {
            get { return buttonColor.BackColor; }
        }

        private void buttonColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog colorDialog = new ColorDialog())
            {
                // The colour dialog starts from the current colour, and only OK replaces it. The
                // using block disposes the dialog either way.
                colorDialog.Color = buttonColor.BackColor;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    buttonColor.BackColor = colorDialog.Color;
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Rebuilt from the checked items at the moment of OK. An empty name or no checked
            // station is accepted as is.
            selectedStations.Clear();
            foreach (object station in checkedListBoxStations.CheckedItems)
            {
                selectedStations.Add(station);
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
