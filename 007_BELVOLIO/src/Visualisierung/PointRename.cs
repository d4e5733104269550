/*
 * Binds a grid to a DataView over the Punkt table of main's data set, filtered to rows whose
 * Horizont_ID equals main.ActSelectedHorizonID. horizonName serves only as the window title. Cell
 * edits go straight into the Punkt rows, and neither OK nor Cancel accepts or rejects them, so
 * both buttons only set IsCancelled.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Shows the points of the selected horizon with their numbers and meanings for editing.
    /// </summary>
    public class PointRename : Form
    {
        private DataGridView dataGridViewPoints = new DataGridView();
        private bool isCancelled = true;

        public PointRename(easyQP main, string horizonName)
        {
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = horizonName;
            dataGridViewPoints.Dock = DockStyle.Fill;
            // Rows can be neither added nor deleted, so only existing points of the horizon are
            // changed.
            dataGridViewPoints.AllowUserToAddRows = false;
            dataGridViewPoints.AllowUserToDeleteRows = false;
            System.Data.DataView points = new System.Data.DataView(main.MainDataSet.Tables["Punkt"]);
            // The ID is inserted without quotes, so it must be a value the filter syntax reads as
            // a number.
            points.RowFilter = "Horizont_ID=" + main.ActSelectedHorizonID;
            dataGridViewPoints.DataSource = points;
            this.Controls.Add(dataGridViewPoints);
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
