/*
 * Handles validation, saving and cell tracking for the positions dialog. Each grid's CellClick
 * handler stores the last clicked grid name, row, column and the first two header letters in
 * shared form fields. setOZ later reads those fields to write an OZ value into that cell, and the
 * delete buttons read them to pick the row to remove. buttonOK_Click runs a chain of checks over
 * the shared WeldeLin tables and stops at the first failure. It sorts the tables and closes the
 * form only once every check passes. The material combo box and tab changes both set the pipe
 * list's row filter from the same quoted Bez expression.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using fennoNor;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSplashScreen;
using veltaNia;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using DevExpress.XtraGrid;


namespace WeldeLin
{
    public partial class frmPositions : Form
    {

        /// <summary>
        /// Relabels the two position group boxes and locks or unlocks the manhole soil grid. It
        /// does this according to two WeldeLin options.
        /// </summary>
        private void SetManholePositionEnabled()

		{
			// Either option switches the dialog into a mode where manhole soil positions are not
			// edited here. So the grid and its add/delete buttons are disabled in both cases.
			if (WeldeLin.Get().optIsAushubWieHaltung || WeldeLin.Get().isPositionAtObjects)
			{
				groupBoxHaltung.Text = "Position Schachtprofil";
				// optIsAushubWieHaltung is tested first, so when both options are set the Schacht
				// box reads "Position Haltungsprofil" and checkBoxAsSewer keeps its current
				// enabled state.
				if (WeldeLin.Get().optIsAushubWieHaltung)
				{
                    groupBoxSchacht.Text = "Position Haltungsprofil";
                }
				else if (WeldeLin.Get().isPositionAtObjects)
                {
					groupBoxSchacht.Text = "Position am Objekt";
                    // checkBoxAsSewer is disabled only in the position-at-objects case.
                    checkBoxAsSewer.Enabled = false;
                }
				dataGridViewDrainSoilPositions.Enabled = false;
                buttonNewSoilPosDrain.Enabled = false;
                buttonDelSoilPosDrain.Enabled = false;
            }
			else
			{
				// The normal mode restores every label and control that the branch above changed,
				// so switching the options back fully undoes the lock.
				groupBoxHaltung.Text = "Position Haltung";
                groupBoxSchacht.Text = "Position Schacht";
				checkBoxAsSewer.Enabled = true;
                dataGridViewDrainSoilPositions.Enabled = true;
                buttonNewSoilPosDrain.Enabled = true;
                buttonDelSoilPosDrain.Enabled = true;
            }
        }

        /// <summary>
        /// Checks one position table and returns false when any rule fails. It shows a message for
        /// each failure it finds, so one call can show several messages. tableDescription both
        /// labels the messages and selects the rules: only "Position Haltung" gets the duplicate
        /// and zero checks on rows after the first. For any other table, isCut adds a zero check on
        /// the first row only.
        /// </summary>
        private bool testTableValues(DataTable dt, string tableDescription,bool isCut)
        {
            bool isEmpty = false;
            bool isOK = true;
            int i = 0;
            // Starts true and is set false when two consecutive rows share a position; the final
            // message is raised from this flag.
            bool isAllEqual = true;
            double posValue = 0;
            // Set to -1 so it cannot match the first row's position, although the duplicate test
            // is skipped for row 0 anyway.
            double posValueBefore = -1;
            double posValueLeft = 0;
            double posValueLeftBefore = 0;
            foreach (DataRow dr in dt.Rows)
            {
                //Prüfe auf leere Einträge
                double.TryParse(dr["Position"].ToString(), out posValue);
                if (tableDescription == "Position Haltung")
                {
                    // PosLeft is read only for the Haltung table; for other tables posValueLeft
                    // stays 0.
                    double.TryParse(dr["PosLeft"].ToString(), out posValueLeft);
                }

                // A row counts as empty only when Material, dicht and trennend are all blank. Any
                // one of them filled makes the row acceptable.
                if (dr["Material"].ToString().Trim() == "")
                {
                    if (dr["dicht"].ToString().Trim() == "")
                    {
                        if (dr["trennend"].ToString().Trim() == "")
                        {
                            isEmpty = true;
                        }
                    }
                }
                //Prüfe auf doppelte Einträge
                if (tableDescription == "Position Haltung" && i > 0)
                {
                    // Positions within 0.001 of each other are treated as equal. For example, 1.5
                    // and 1.5004 differ by 0.0004 and match, while 1.5 and 1.502 do not. The left
                    // values must then match exactly.
                    if (Math.Abs(posValue - posValueBefore) < 0.001)
                    {
                        if (posValueLeft == posValueLeftBefore)
                        {
                            isAllEqual = false;
                        }
                    }

                    //Prüfe auf Nullwert
                    if (posValue == 0)
                    {
                        // Runs once per zero row, so a table with three zero positions after the
                        // first row shows three messages.
                        var result1 = garvotorMessageBox.ShowMessage(tableDescription + ": Mindestens eine Position ist Null -> nicht zulässig", System.Windows.Forms.Application.ProductName, null);
                        isOK = false;
                    }
                }
                else
                {
                    // The first row of every table, including the Haltung table, lands in this
                    // branch. There a zero position is rejected only for a cut check while the
                    // horizontal-cut option is active.
                    if(i == 0 && isCut)
                    { 
                        if (WeldeLin.Get().IsHorizontalCut && posValue == 0)
                        {
                            var result1 = garvotorMessageBox.ShowMessage(tableDescription + ": Für den Istschnitt ist Null nur bei Haltung zulässig", System.Windows.Forms.Application.ProductName, null);
                            isOK = false;
                        }
                    }
                }
                i++;
                // Both previous values are carried forward at the end of each row, so comparisons
                // are always between adjacent rows in table order, not across the whole table.
                posValueBefore = posValue;
                posValueLeftBefore = posValueLeft;
            }
            // The empty and duplicate flags are reported once, after the loop, no matter how many
            // rows triggered them.
            if (isEmpty)
            {
                garvotorMessageBox.ShowMessage(tableDescription + ": Mindestens eine Position hat keine Angaben -> nicht zulässig", System.Windows.Forms.Application.ProductName, null);
                isOK = false;
            }
            if (!isAllEqual)
            {
                var result1 = garvotorMessageBox.ShowMessage(tableDescription + ": Alle Positionen sind identisch -> nicht zulässig", System.Windows.Forms.Application.ProductName, null);
                isOK = false;
            }
            return isOK;
        }

        /// <summary>
        /// Commits the dialog. Each failing check returns early and leaves the form open. The order
        /// matters: manhole-table cleanup comes first, then the WeldeLin consistency tests, then
        /// tab-specific row checks, then the per-table tests. Sorting and Close happen only after
        /// all of these pass.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string txt = "";
			// In the "Aushub wie Haltung" mode, any existing manhole soil rows conflict, so the
			// user must choose between clearing them and leaving the mode.
			if (WeldeLin.Get().optIsAushubWieHaltung && WeldeLin.Get().dtSoilPositionsManhole.Rows.Count > 0)
			{
				txt = "Einträge in den Tabellen werden gelöscht, Weiter?" + System.Environment.NewLine + "Ja = alle Positionen löschen" + System.Environment.NewLine + "Nein zurück zur Bearbeitung";

				var result2 = garvotorMessageBox.ShowMessage(txt, "", new System.Windows.Forms.DialogResult[]
					{
						System.Windows.Forms.DialogResult.Yes,
						System.Windows.Forms.DialogResult.No
					}, fenreNo.IconTypes.Frage, new DynamicLocalizer(Localizer.Active)
					{

						[StringId.XtraMessageBoxYesButtonText] = "Ja",
						[StringId.XtraMessageBoxNoButtonText] = "Nein"
					}, null);

				// Yes clears the manhole rows and keeps the option. No turns the option off and
				// keeps the rows. Any other result changes neither, and the checks still continue.
				switch (result2)
				{
                    case DialogResult.No:
						{
							WeldeLin.Get().optIsAushubWieHaltung = false;

							break;
						}
                    case DialogResult.Yes:
                        WeldeLin.Get().ClearManholeSoilPositions();
						break;
               
				}
			}

            // TestZulage returning false only warns; the commit stops only when the user answers
            // No.
            if (!WeldeLin.Get().TestZulage())
            {
                if (garvotorMessageBox.ShowMessage("Zulage vorhanden! Fortsetzen ?", null) == DialogResult.No)
                {
                    return;
                }
            }
            // TestManholeCutPosUnits fills txt with the message text shown on failure; this reuses
            // txt from the prompt above.
            if (!WeldeLin.Get().TestManholeCutPosUnits(out txt))
            {
               garvotorMessageBox.ShowMessage(txt, Application.ProductName);
                return;
            }

            if (!WeldeLin.Get().TestAllCoverPositions())
            {
                var result1 = garvotorMessageBox.ShowMessage("Ringintervall in Tabelle Deckelpositionen für Haltung prüfen", Application.ProductName);
                return;
            }
            // When cuts are given in metres, any rows in dtLayers block the commit.
            if(WeldeLin.Get().IsCutAsMeters(true))
            {
                if (WeldeLin.Get().dtLayers.Rows.Count > 0)
                {
                    garvotorMessageBox.ShowMessage("Istschnitt ist nich nicht in m zulässig", Application.ProductName);
                    return;
                }
            }
            // Duplicate and completeness checks on the pipe list run only when the pipe tab is
            // showing. On the miscellaneous tab, the pending binding edit is pushed into the data
            // first.
            if (tabControlPos.SelectedTab == tabPagePipe)
            {
                if (hasDoubleEntrys(false))
                {
                    return;
                }
                if (!testRowsComplete())
                {
                    return;
                }
            } else if (tabControlPos.SelectedTab == tabPageMiscellaneous)
            {
                cmPositions.EndCurrentEdit();
            }


            // These two tables are accepted before the per-table tests, so their edits are
            // committed even if a later test returns early.
            WeldeLin.Get().dtManholeDepth.AcceptChanges();
            WeldeLin.Get().dtOptionsPipeList.AcceptChanges();

            if (!testTableValues(WeldeLin.Get().dtSoilPositions, "Position Haltung", true))
            { 
              return;
            }
            if (!testTableValues(WeldeLin.Get().dtSoilPositionsManhole, "Position Schacht", true))
            {
                return;
            }
            // The cover tables use isCut false, so only the empty-row check applies to them; the
            // first-row zero check is skipped.
            if (!testTableValues(WeldeLin.Get().dtCoverPositions, "Baum_Bdl", false))
            {
           
                return;
            }
            if (!testTableValues(WeldeLin.Get().dtCoverPositionsManhole, "Schacht_Bdl", false))
            {
                return;
            }

            // Sorting happens only after validation, so tables that fail a check keep the row
            // order the user sees.
            WeldeLin.Get().sortDataSetTable(WeldeLin.Get().dtSoilPositions, "Position", "Profil");
            WeldeLin.Get().sortDataSetTable(WeldeLin.Get().dtSoilPositionsManhole, "Position", "Profil");
            WeldeLin.Get().sortDataSetTable(WeldeLin.Get().pipeOZTool.dtOptionsPipeOZList, "Position", "Profil");

            Close();
        }

		/// <summary>
		/// Saves the table behind the current tab to a file the user names. Only the pipe tab and
		/// the manhole parts tab save anything. Other tabs fall through without action, which
		/// matches the tab handler enabling this button only on those two tabs.
		/// </summary>
		private void buttonSave_Click(object sender, EventArgs e)
		{
			// Pushes any pending binding edit into the data before the table is written.
			cmPositions.EndCurrentEdit();
			if (tabControlPos.SelectedTab == tabPagePipe)
			{
                // Only the pipe configuration asks for confirmation first; manhole parts go
                // straight to the file-name dialog.
                if (garvotorMessageBox.ShowMessage("Konfiguration Rohre speichern?", null) == DialogResult.No)
                {
                    return;
                }
                xFrmFileName frmFileName = new xFrmFileName("Rohrrechteck", "Rohrrechteck");
				frmFileName.ShowDialog();
				if (frmFileName.DialogResult == DialogResult.OK)
				{
					WeldeLin.Get().savePipeTable(frmFileName.filePath);
				}
				return;
			}

			if (tabControlPos.SelectedTab == tabPageManHoleParts)
			{
				xFrmFileName frmFileName = new xFrmFileName("Sonderbauteile_Schacht", "Sonderbauteile_Schacht");
				frmFileName.ShowDialog();
				if (frmFileName.DialogResult == DialogResult.OK)
				{
					WeldeLin.Get().saveManholeParts(frmFileName.filePath);
				}
				return;
			}

           
        }

        /// <summary>
        /// Prefills a new pipe row: Nummer is the table's row count plus one (4 existing rows give
        /// 5), and Bez is the material currently chosen in the combo box.
        /// </summary>
        private void dataGridViewPipeList_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {

            dataGridViewPipeList["Nummer", e.Row.Index].Value = WeldeLin.Get().dtOptionsPipeList.Rows.Count + 1;
            dataGridViewPipeList["Bez", e.Row.Index].Value = comboBoxMaterial.Text;
        }

        private void comboBoxMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            // isLoaded guards against the combo box firing while the form is still being filled,
            // before the grid and view are ready.
            if (!isLoaded)
            {
                return;
            }
            setMaterialFilter();
            
        }

        /// <summary>
        /// Applies the material filter to the pipe list and then marks rows whose Summe cell reads
        /// "Fehler" in red.
        /// </summary>
        private void setMaterialFilter()
        {
            
            if (hasDoubleEntrys(true))
            {
                // The question appears only when the duplicate check reports a single test row.
                // Answering No restores the previous combo text and skips the filter. Yes simply
                // continues.
                if (isSingleTestRow)
                {
                    if(MessageBox.Show("Gleiche Einträge vorhanden - Löschen?","Warnung",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)
                    {
                        comboBoxMaterial.Text = oldEntryCombo;
                        return;
                    }
                }
            }
            if (comboBoxMaterial.Text == "<alle>")
            {
                dataGridViewPipeList.Columns["Bez"].Visible = true;
                dv.RowFilter = "";
            }
            else
            {
                dataGridViewPipeList.Columns["Bez"].Visible = false;
                // Single quotes are doubled for the DataView filter syntax: a material named
                // O'Ring becomes Bez='O''Ring'.
                dv.RowFilter = "Bez='" + comboBoxMaterial.Text.Replace("'", "''") + "'";
            }
            // The colouring runs after the filter is set, because the grid's rows follow the
            // filtered view and only visible rows can be marked.
            int i = 0;
            while (i < dataGridViewPipeList.Rows.Count)
            {
                if (dataGridViewPipeList["Summe", i].Value != null)
                {
                    if (dataGridViewPipeList["Summe", i].Value.ToString() == "Fehler")
                    {
                        int j = 0;
                        // Every cell of a faulty row is coloured, not just Summe, so the whole row
                        // stands out.
                        while (j < dataGridViewPipeList.Rows[i].Cells.Count)
                        {
                            dataGridViewPipeList[j, i].Style.BackColor = Color.Red;
                            j++;
                        }
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Resets the Save and Load buttons and the steps flag, then turns on only what the newly
        /// selected tab supports.
        /// </summary>
        private void tabControlPos_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonSave.Enabled = false;
            buttonLoad.Enabled = false;
            isMStepsShown = false;
            if (tabControlPos.SelectedTab == tabPagePipe)
            {
                // Re-applies the same filter expression as setMaterialFilter, but without the
                // duplicate prompt or the red marking.
                dv.RowFilter = comboBoxMaterial.Text == "<alle>" ? "" : "Bez='" + comboBoxMaterial.Text.Replace("'", "''") + "'";
                dataGridViewPipeList.Columns["Bez"].Visible = comboBoxMaterial.Text == "<alle>";
                buttonSave.Enabled = true;
                buttonLoad.Enabled = true;
            }

            if (tabControlPos.SelectedTab == tabPageManHoleParts)
            {
                buttonSave.Enabled = true;
                buttonLoad.Enabled = true;
            }
            if (tabControlPos.SelectedTab == tabManholeSteps)
            {
                // isMStepsShown is true only while the manhole steps tab is selected, because
                // every tab change first resets it to false.
                isMStepsShown = true;
            }

        }
        /// <summary>
        /// Writes an OZ value into the cell that a CellClick handler last recorded. It needs a
        /// prior click: gridName selects the grid, currentRowIndex and currentColIndex select the
        /// cell, and colName must read "oz" in any case.
        /// </summary>
        public void setOZ(string OZ)
        {
            // An empty gridName means no cell has been recorded, or the last recorded target was
            // already used by an earlier call.
            if (gridName == "")
            {
                var result1 = garvotorMessageBox.ShowMessage("Fehler Koordinaten = Kein Schacht mehr vorhanden ->Untergruppe verschoben", Application.ProductName, null);
                return;
            }
            else if (colName.ToLower() != "oz")
            {
                var result1 = garvotorMessageBox.ShowMessage("Die ausgewählte Spalte (" + colName + ") ist nicht OZ -> Die Koordinaten müssen neu übernommen werden", Application.ProductName, null);
                return;
            }
            else
            {
                if (gridName == "dataGridViewSoilPositions")
                {
                    dataGridViewSoilPositions[currentColIndex, currentRowIndex].Value = OZ;
                }
                else if (gridName == "dataGridViewDrainSoilPositions")
                {
                    dataGridViewDrainSoilPositions[currentColIndex, currentRowIndex].Value = OZ;
                }
                else if (gridName == "dataGridViewExtraPos")
                {
                    dataGridViewExtraPos[currentColIndex, currentRowIndex].Value = OZ;
                }
                else if (gridName == "dataGridViewPositions")
                {
                    dataGridViewPositions[currentColIndex, currentRowIndex].Value = OZ;

                }
                else if (gridName == "dataGridViewPipeList")
                {
                    dataGridViewPipeList[currentColIndex, currentRowIndex].Value = OZ;

                }
                else if (gridName == "dataGridViewUL")
                {
                    // This grid is a DevExpress view, so the value is set through the view by row
                    // handle and actColumn rather than by column index.
                    gridViewSchachtbauteile.SetRowCellValue(currentRowIndex, actColumn, OZ);

                }
                else if (gridName == "dataGridViewCoverPos")
                {
                    dataGridViewCoverPos[currentColIndex, currentRowIndex].Value = OZ;

                }
                else if (gridName == "dataGridViewCoverManhole")
                {
                    dataGridViewCoverManhole[currentColIndex, currentRowIndex].Value = OZ;

                }

                else if (gridName == "dataGridViewManholeSteps")
                {
     
                    // The step grids grow on demand. With 3 rows and currentRowIndex 3, one row is
                    // added so index 3 exists before the value is written.
                    if (dataGridViewManholeSteps.Rows.Count < currentRowIndex+1)
                    {
                        dataGridViewManholeSteps.Rows.Add(1);
                        
                    }
                    dataGridViewManholeSteps[currentColIndex, currentRowIndex].Value = OZ;

                }
                else if (gridName == "dataGridViewConnectorSteps")
                {
                    
                    if (dataGridViewConnectorSteps.Rows.Count < currentRowIndex+1)
                    {
                        int rowIndex = dataGridViewConnectorSteps.Rows.Add(1);
                       

                    }
                    dataGridViewConnectorSteps[currentColIndex, currentRowIndex].Value = OZ;

                }
                else if (gridName == "dataGridViewLayer")
                {
                    dataGridViewLayer[currentColIndex, currentRowIndex].Value = OZ;

                }
                else if (gridName == "dataGridViewBranches")
                {
                    dataGridViewBranches[currentColIndex, currentRowIndex].Value = OZ;

                }
                // Clearing gridName makes each recorded cell a one-shot target. The
                // "dataGridViewUL" target is kept, so repeated calls keep writing to the same
                // cell.
                if (gridName != "dataGridViewUL") gridName = "";

            }
        }

        /// <summary>
        /// Each CellClick handler below records the clicked cell for setOZ and the delete buttons.
        /// They read the position from CurrentCell rather than from the event arguments. colName
        /// keeps only the first two header characters, so a header "OZ Nummer" yields "OZ".
        /// </summary>
        private void dataGridViewLayer_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // An empty grid has no CurrentCell, so the handler returns before touching it and
            // leaves the previously recorded target in place.
            if (dataGridViewLayer.Rows.Count == 0)
            {
                return;
            }
            gridName = "dataGridViewLayer";
            currentRowIndex = dataGridViewLayer.CurrentCell.RowIndex;
            currentColIndex = dataGridViewLayer.CurrentCell.ColumnIndex;
            colName = dataGridViewLayer.CurrentCell.OwningColumn.HeaderText.Substring(0, 2);
        }

        private void dataGridViewManholeSteps_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void dataGridViewConnectorSteps_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewConnectorSteps.Rows.Count == 0)
            {
                return;
            }
            gridName = "dataGridViewConnectorSteps";
            currentRowIndex = dataGridViewConnectorSteps.CurrentCell.RowIndex;
            currentColIndex = dataGridViewConnectorSteps.CurrentCell.ColumnIndex;
            colName = dataGridViewConnectorSteps.CurrentCell.OwningColumn.HeaderText.Substring(0, 2);
        }

        private void dataGridViewCoverPos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewCoverPos.Rows.Count == 0)
            {
                return;
            }
            gridName = "dataGridViewCoverPos";
            currentRowIndex = dataGridViewCoverPos.CurrentCell.RowIndex;
            currentColIndex = dataGridViewCoverPos.CurrentCell.ColumnIndex;
            colName = dataGridViewCoverPos.CurrentCell.OwningColumn.HeaderText.Substring(0, 2);
        }

        private void dataGridViewSoilPositions_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewSoilPositions.Rows.Count == 0)
            {
                return;
            }
            gridName = "dataGridViewSoilPositions";
            currentRowIndex = dataGridViewSoilPositions.CurrentCell.RowIndex;
            currentColIndex = dataGridViewSoilPositions.CurrentCell.ColumnIndex;
            colName = dataGridViewSoilPositions.CurrentCell.OwningColumn.HeaderText.Substring(0, 2);
        }

        private void dataGridViewDrainSoilPositions_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewDrainSoilPositions.Rows.Count == 0)
            {
                return;
            }
            gridName = "dataGridViewDrainSoilPositions";
            currentRowIndex = dataGridViewDrainSoilPositions.CurrentCell.RowIndex;
            currentColIndex = dataGridViewDrainSoilPositions.CurrentCell.ColumnIndex;
            colName = dataGridViewDrainSoilPositions.CurrentCell.OwningColumn.HeaderText.Substring(0, 2);
        }

        private void dataGridViewExtraPos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewExtraPos.Rows.Count == 0)
            {
                return;
            }
            gridName = "dataGridViewExtraPos";
            currentRowIndex = dataGridViewExtraPos.CurrentCell.RowIndex;
            currentColIndex = dataGridViewExtraPos.CurrentCell.ColumnIndex;
            colName = dataGridViewExtraPos.CurrentCell.OwningColumn.HeaderText.Substring(0, 2);
        }

        private void dataGridViewPositions_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewPositions.Rows.Count == 0)
            {
                return;
            }
            gridName = "dataGridViewPositions";
            currentRowIndex = dataGridViewPositions.CurrentCell.RowIndex;
            currentColIndex = dataGridViewPositions.CurrentCell.ColumnIndex;
            colName = dataGridViewPositions.CurrentCell.OwningColumn.HeaderText.Substring(0, 2);
        }

        private void dataGridViewPipeList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewPipeList.Rows.Count == 0)
            {
                return;
            }
            gridName	 = "dataGridViewPipeList";
            currentRowIndex = dataGridViewPipeList.CurrentCell.RowIndex;
            currentColIndex = dataGridViewPipeList.CurrentCell.ColumnIndex;
            colName = dataGridViewPipeList.CurrentCell.OwningColumn.HeaderText.Substring(0, 2);
        }

        private void dataGridViewBranches_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewBranches.Rows.Count == 0)
            {
                return;
            }
            gridName = "dataGridViewBranches";
            currentRowIndex = dataGridViewBranches.CurrentCell.RowIndex;
            currentColIndex = dataGridViewBranches.CurrentCell.ColumnIndex;
            colName = dataGridViewBranches.CurrentCell.OwningColumn.HeaderText.Substring(0, 2);
        }


        #region Toolstrip Menüelmente
        /// <summary>
        /// After a new soil position is added, the position-at-object tables for both manholes and
        /// pipes are cleared.
        /// </summary>
        private void buttonNewSoilPos_Click(object sender, EventArgs e)
        {
            WeldeLin.Get().AddSoilPosition("", "", "", 0, "", false);
            TC_PositionAtObjects.clearTables(sewerObjectType.Schacht);
            TC_PositionAtObjects.clearTables(sewerObjectType.Haltung);
        }

        private void buttonNowSoilPosDrain_Click(object sender, EventArgs e)
        {
            // Each manhole soil row gets a fresh Guid id when created, so new rows never share an
            // id.
            DataRow dr = WeldeLin.Get().dtSoilPositionsManhole.NewRow();
            dr["id"] = System.Guid.NewGuid();
            WeldeLin.Get().dtSoilPositionsManhole.Rows.Add(dr);
        }

        private void buttonDelSoilPos_Click(object sender, EventArgs e)
        {
            // Deletes only when the last recorded click was in this grid, so a click in another
            // grid leaves this button without effect. The row is looked up through DefaultView, so
            // the index follows the view's row order at the moment of deletion.
            if (gridName != "dataGridViewSoilPositions")
            {
                return;
            }
            if (MessageBox.Show("Wollen Sie den aktuellen Eintrag wirklich löschen?", "Warnung", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            try
            {
                // Any exception from the removal is swallowed, so an out-of-range index deletes
                // nothing.
                WeldeLin.Get().dtSoilPositions.Rows.Remove(WeldeLin.Get().dtSoilPositions.DefaultView[currentRowIndex].Row);
            }
            catch { }
        }

        private void buttonDelSoilPosDrain_Click(object sender, EventArgs e)
        {
            // Same rule as the Haltung delete: it needs a prior click in the manhole soil grid,
            // and the row comes from the view's order.
            if (gridName != "dataGridViewDrainSoilPositions")
            {
                return;
            }
            if (MessageBox.Show("Wollen Sie den aktuellen Eintrag wirklich löschen?", "Warnung", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            try
            {
                WeldeLin.Get().dtSoilPositionsManhole.Rows.Remove(WeldeLin.Get().dtSoilPositionsManhole.DefaultView[currentRowIndex].Row);
            }
            catch { }
        }

        private void buttonNewMaterial_Click(object sender, EventArgs e)
        {
            frmMaterialDevEx f = new frmMaterialDevEx(true);
            var result = f.ShowDialog();
        }

        private void buttonEditMat_Click(object sender, EventArgs e)
        {
            frmMaterialDevEx f = new frmMaterialDevEx(false);
            // The editor opens on the material currently selected; the combo box is reloaded after
            // the dialog closes, whatever the dialog result.
            f._Bezeichnung = comboBoxMaterial.Text;
            var result = f.ShowDialog();
            iniMAterialCombo();
        }
        #endregion

        /// <summary>
        /// Copies the text being typed into the current pipe cell into its Value, so code that
        /// reads the grid sees the in-progress edit without leaving the cell.
        /// </summary>
        private void validateCell()
        {
            if (dataGridViewPipeList.CurrentCell != null)
            {
                if (dataGridViewPipeList.CurrentCell.IsInEditMode)
                {
                    dataGridViewPipeList.CurrentCell.Value = dataGridViewPipeList.CurrentCell.EditedFormattedValue;
                }
            }
        }
    }
}
