/*
 * Shows the given station names in a list and turns the user's answer into IsCancelled: false only
 * after OK, true after Cancel, Escape or closing the window.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Lists the stations without surface data; OK goes on with the calculation, cancel stops
    /// it.
    /// </summary>
    public class FlaechenQuerprofilEmptyStations : Form
    {
        private ListBox listBoxStations = new ListBox();
        private bool isCancelled = true;

        public FlaechenQuerprofilEmptyStations(System.Collections.Generic.List<string> stationNames)
        {
            this.ClientSize = new System.Drawing.Size(300, 240);
            this.StartPosition = FormStartPosition.CenterParent;
            listBoxStations.Dock = DockStyle.Fill;
            // The names are copied into the list box once, so later changes to the caller's list
            // do not show; an empty list gives an empty box and OK still works.
            listBoxStations.Items.AddRange(stationNames.ToArray());
            this.Controls.Add(listBoxStations);
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.Dock = DockStyle.Bottom;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "Abbrechen";
            buttonCancel.Dock = DockStyle.Bottom;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // Both buttons dock to the bottom; Cancel, added second, is laid out first and ends up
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
