/*
 * Fills a detail list from the ST_POSITIONS table of the given DataSet and lets the user pick one
 * row, or several when isMultiSelect is true. OK refuses to close with nothing selected.
 * Afterwards the caller reads IsCancelled and then either SelectedItems for all picks or the three
 * Current properties for the first one.
 */
using System;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Lists the Gauss-Elling positions (ST_POSITIONS) to open one or, for deleting, several
    /// of them.
    /// </summary>
    public class FlaechenEllingOpenPosition : Form
    {
        private ListView listViewPositions = new ListView();
        private bool isCancelled = true;

        public FlaechenEllingOpenPosition(System.Data.DataSet ds, string axisID, bool isMultiSelect)
        {
            this.ClientSize = new System.Drawing.Size(360, 260);
            this.StartPosition = FormStartPosition.CenterParent;
            listViewPositions.Dock = DockStyle.Fill;
            listViewPositions.View = View.Details;
            listViewPositions.FullRowSelect = true;
            listViewPositions.MultiSelect = isMultiSelect;
            listViewPositions.Columns.Add("posoz");
            listViewPositions.Columns.Add("posbez");
            listViewPositions.Columns.Add("posnr");
            // The DataSet must hold a table named ST_POSITIONS with the columns posoz, posbez and
            // posnr, or the lookups here throw; a DBNull cell is shown as an empty text.
            foreach (System.Data.DataRow row in ds.Tables["ST_POSITIONS"].Rows)
            {
                // The first column is the item's own text and the other two become sub-items 1 and
                // 2, the layout the Current properties index into.
                ListViewItem item = new ListViewItem(row["posoz"].ToString());
                item.SubItems.Add(row["posbez"].ToString());
                item.SubItems.Add(row["posnr"].ToString());
                listViewPositions.Items.Add(item);
            }
            this.Controls.Add(listViewPositions);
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

        public ListView.SelectedListViewItemCollection SelectedItems
        {
            get { return listViewPositions.SelectedItems; }
        }

        public string CurrentPositionOrdinal
        {
            // Each Current property reads the first entry of the selection and falls back to an
            // empty text when nothing is selected, e.g. after a cancel.
            get { return SelectedItems.Count > 0 ? SelectedItems[0].Text : ""; }
        }

        public string CurrentPositionMeaning
        {
            get { return SelectedItems.Count > 0 ? SelectedItems[0].SubItems[1].Text : ""; }
        }

        public string CurrentPositionNumber
        {
            get { return SelectedItems.Count > 0 ? SelectedItems[0].SubItems[2].Text : ""; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With no row selected the click is ignored and the form stays open, so an OK result
            // always has at least one selected item.
            if (listViewPositions.SelectedItems.Count == 0)
            {
                return;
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
