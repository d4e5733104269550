/*
 * Shows the points of the currently selected axis as a checkable list and hands the checked
 * entries back through two public fields. The load handler fills the list. The start button copies
 * the checked item texts into positionValues and clears isCancelled before closing. Any other way
 * of closing leaves isCancelled true.
 */
using DataExport;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    public partial class ExportSelection : Form
    {
        /// <summary>
        /// Starts true, so closing the window by any path other than a successful export start
        /// reports a cancel.
        /// </summary>
        public bool isCancelled = true;
        public List<string> positionValues = new List<string>();

        public ExportSelection()
        {
            InitializeComponent();
        }

        private void ExportSelection_Load(object sender, EventArgs e)
        {
            // Rows are filtered to the active axis ID and sorted by NAME.
            foreach (DataRow row in easyQP.Get().createFilteredSortedDataTable(Tables.ACHSPKTE, Achspunkte.ACHSE_ID + "=" + easyQP.Get().ActSelectedAxisID, Achspunkte.NAME, "", null).Rows)
            {
                // Each entry's text joins NAME, STATION (only when non-empty) and GEOMMODELLID,
                // and exactly this text later lands in positionValues.
                if (row["STATION"].ToString() != "")
                    checkedListBoxControlPositions.Items.Add(row["NAME"].ToString() + "('" + row["STATION"].ToString() + " - " + row["GEOMMODELLID"].ToString());
                else
                    checkedListBoxControlPositions.Items.Add(row["NAME"].ToString() + " - " + row["GEOMMODELLID"].ToString());
            }
        }

        private void buttonStartExport_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty selection shows a message and keeps the dialog open.
                if (checkedListBoxControlPositions.CheckedItems.Count == 0)
                {
                    MessageBox.Show("Es muss mindestens eine Position ausgewählt werden");
                    return;
                }

                for (int i = 0; i < checkedListBoxControlPositions.CheckedItems.Count; i++)
                {
                    // Stores the displayed text, not a row key.
                    positionValues.Add(checkedListBoxControlPositions.CheckedItems[i].ToString());
                }

                isCancelled = false;

                Close();
            }
            catch (Exception)
            {

            }
        }

        private void checkedListBoxControlPositions_SelectedIndexChanged(object sender, EventArgs e)
        {
            //check every selected list item
            for(int i = 0; i < checkedListBoxControlPositions.SelectedIndices.Count; i++)
            {
                // Selecting items, including several at once, checks them, but deselecting never
                // unchecks.
                checkedListBoxControlPositions.SetItemChecked(checkedListBoxControlPositions.SelectedIndices[i], true);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            isCancelled = true;
            Close();
        }
    }
}
