/*
 * Holds event handlers and helpers for a form that shows and edits cross-section surface segments
 * station by station. The user can pick a station, choose a from/to range of segments, keep a list
 * of zero stations, and load a saved position from the database tables. Several fields are shared
 * across these handlers: the selected-segment list, the zero-station table, the flat
 * station/horizon list and the current station and horizon fields. Most handlers that change data
 * enable the save button, and most handlers that change the selection end by redrawing through
 * drawSurfaces.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Linq;

namespace BELVOLIO.Visualisierung
{
    public partial class FlächenQuerprofil : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaces the current station's selected segments with every segment whose start and end
        /// X both lie inside the typed from/to range, then refreshes the list, the labels and the
        /// drawing.
        /// </summary>
        private void selectRegionForActualStation()
        {
            // double.Parse uses the current culture and throws when the masked text isn't a
            // number.
            double actFrom = double.Parse(maskedTextBoxVon.Text);
            double actTo = double.Parse(maskedTextBoxBis.Text);
            Segment currentSegment;
           
            // Runs backwards so RemoveAt never shifts an entry that hasn't been checked yet.
            for (int i = actualFlächenSelected.Count - 1; i > -1; i--)
            {
                if (actualFlächenSelected[i].ToString().Split(';')[1].ToString() == actualStationName)
                {
                    actualFlächenSelected.RemoveAt(i);
                }
            }

            for (int i = 0; i < segmentList.Count; i++)
            {
                currentSegment = (Segment)segmentList[i];
                // Both bounds are inclusive and both ends must fit. For example, with from 2 and
                // to 5, a segment from 2 to 5 is kept, but one from 1.5 to 3 is skipped.
                if (double.Parse(currentSegment.StartPointX) >= actFrom)
                {
                    if (double.Parse(currentSegment.EndPointX) <= actTo)
                    {
                        // Builds the entry as: sort index, station name, segment index, a display
                        // text of both points, horizon name, slope, length, and then the four raw
                        // coordinates again. Code that splits on ';' depends on this field order.
                        string checkedSegment = currentSegment.SortIndexString + ";" +
                                                currentSegment.StationNameString + ";" +
                                                currentSegment.SegmentIndexString + "; " +
                                                currentSegment.StartPointX + " / " + currentSegment.StartPointY + " - " +
                                                currentSegment.EndPointX + " / " + currentSegment.EndPointY + "; " +
                                                currentSegment.HorizontNameString + ";" +
                                                currentSegment.PercentSlopeString + ";" +
                                                currentSegment.LengthString + ";" +
                                                currentSegment.StartPointX + ";" + currentSegment.StartPointY + ";" +
                                                currentSegment.EndPointX + ";" + currentSegment.EndPointY;

                        MyQuerprofil.actualFlächenSelected.Add(checkedSegment);
                    }
                }
            }

            MyQuerprofil.updateCheckedListBoxItems();
            labelFBStationsname.Text = "Station: " + actualStationName;
            labelFBLength.Text = "Breite: " + getOverallLengthInActStation("").ToString() + " m";

            // The display lists are cleared first, then drawSurfaces runs.
            gdc.ClearAllDisplayLists();
            drawSurfaces(true);
        }

        private void buttonFBZoomAll_Click(object sender, System.EventArgs e)
        {
            drawSurfaces(true);
        }


        /// <summary>
        /// Sets the FormClosed flag and closes GlobalContext only when one exists.
        /// </summary>
        private void FlächenQuerprofil_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            FormClosed = true;
            if (GlobalContext != null)
            {
                GlobalContext.CloseContext();
            }
        }

        /// <summary>
        /// OK stays enabled only while the range option is checked.
        /// </summary>
        private void radioButtonBereich_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonBereich.Checked)
            {
                buttonOK.Enabled = true;
            }
            else
            {
                buttonOK.Enabled = false;
            }
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // Equal values are rejected as well, so from 3 and to 3 shows the warning and selects
            // nothing.
            if (double.Parse(maskedTextBoxVon.Text) >= double.Parse(maskedTextBoxBis.Text))
            {
                DialogResult dlgResult;
                dlgResult = MessageBox.Show("Wert Bis muss größer als Wert Von sein!", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
                selectRegionForActualStation();
        }

        /// <summary>
        /// Marks unsaved changes only when no stored position is loaded, then rebuilds the "to"
        /// choices from the axis stations at or above the chosen "from" value.
        /// </summary>
        private void comboBoxFBVonStation_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            if (!isFBPositionSelected)
            {
                toolStripButtonSave.Enabled = true;
            }

            // The filter is built by pasting in the combo text. An empty "from" value lists all
            // stations of the axis, sorted by Wert.
            if (comboBoxFBVonStation.Text.Trim() != "")
                secStationView = mainForm.createFilteredSortedDataTable("Station", "Achs_ID = " + actualAxisID + " AND Wert >= " + comboBoxFBVonStation.Text.Trim(), "Wert", "");
            else
                secStationView = mainForm.createFilteredSortedDataTable("Station", "Achs_ID = " + actualAxisID, "Wert", "");
            // If the query returns no rows, the "to" list keeps its old items.
            if (secStationView.Rows.Count > 0)
            {
                int i;
                comboBoxFBBisStation.Items.Clear();
                for (i = 0; i < secStationView.Rows.Count; i++)
                    comboBoxFBBisStation.Items.Add(String.Format("{0:F3}", double.Parse(secStationView.Rows[i]["Wert"].ToString())));
            }
        }

        private void FlächenQuerprofil_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // PageUp moves to the next station and PageDown to the previous one, by calling the
            // same click handlers. A disabled button blocks the key as well.
            if (e.KeyCode == Keys.PageUp)
            {
                if (buttonFBNext.Enabled == true)
                    buttonFBNext_Click(buttonFBNext, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.PageDown)
            {
                if (buttonFBPrevious.Enabled == true)
                    buttonFBPrevious_Click(buttonFBPrevious, EventArgs.Empty);
            }
        }

        private void FlächenQuerprofil_Shown(object sender, System.EventArgs e)
        {
            // Segment selection starts only once the form has been shown for the first time.
            runFunctionSelectionSegment();
        }

        private void dataGridViewFBFlächen_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            // Because a handler is attached, the grid's default error dialog is not shown. The
            // error only goes to the console.
            Console.WriteLine("Fehler in dataGridViewFBFlächen");
        }

        private void toolStripButtonSave_Click(object sender, System.EventArgs e)
        {
            startcalculation(true);
        }

        /// <summary>
        /// Finds the typed station in stationsForActualHorizon and makes it current. The list is
        /// flat, with four entries per station: station ID, station name, horizon ID and horizon
        /// name. Here i points at the name.
        /// </summary>
        private void comboBoxSelectStation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool isStationInList = false;
            string actualSeletedStation = actualStationName;

            for (int i = 0; i < stationsForActualHorizon.Count; i++)
            {

                // Both sides use three-decimal text, so typing "12.5" matches a stored "12.500".
                // The text is parsed first, so non-numeric input throws here.
                if (String.Format("{0:F3}", double.Parse(comboBoxSelectStation.Text)) == stationsForActualHorizon[i].ToString())
                {
                    isStationInList = true;
                    // The counter holds the index of the group's first entry, which is the station
                    // ID.
                    actualStationCounter = (i - 1);
                    actualStationID = stationsForActualHorizon[i - 1].ToString();
                    actualStationName = stationsForActualHorizon[i].ToString();
                    actualHorizonID = stationsForActualHorizon[i + 1].ToString();
                    actualHorizonName = stationsForActualHorizon[i + 2].ToString();
                    // Example with 8 entries, where the names sit at index 1 and 5: at i=1, 4<8
                    // enables Next and -2<=0 disables Previous; at i=5, 8>=8 disables Next and 2>0
                    // enables Previous.
                    if ((i + 3) >= stationsForActualHorizon.Count)
                    {
                        buttonFBNext.Enabled = false;
                    }
                    else
                    {
                        buttonFBNext.Enabled = true;
                    }

                    if ((i - 3) <= 0)
                    {
                        buttonFBPrevious.Enabled = false;
                    }
                    else
                    {
                        buttonFBPrevious.Enabled = true;
                    }
                    getSegmentsDrawStation();
                    break;
                }
            }

            // An unknown station shows a warning and puts the previous station text back into the
            // combo.
            if (!isStationInList)
            {
                DialogResult dlgResult;
                dlgResult = MessageBox.Show("Station nicht im Mastervermessungspunktabschnitt vorhanden!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                comboBoxSelectStation.Text = actualSeletedStation;
            }
        }

        /// <summary>
        /// Removes only the grid's current row and disables Remove once the grid is empty.
        /// </summary>
        private void buttonRemoveNullStation_Click(object sender, System.EventArgs e)
        {
            if (dataGridViewNullStationen.CurrentRow != null && dataGridViewNullStationen.CurrentRow.Index != -1)
            {
                toolStripButtonSave.Enabled = true;
                dataGridViewNullStationen.Rows.RemoveAt(dataGridViewNullStationen.CurrentRow.Index);
                if (dataGridViewNullStationen.Rows.Count == 0)
                {
                    buttonRemoveNullStation.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Adds the typed zero station to nullStationenSource unless the same value is already
        /// there.
        /// </summary>
        private void buttonAddNullStation_Click(object sender, System.EventArgs e)
        {
            bool isStationAvailable = false;
            double actualNullStation = 0;
            DataRow actRow;

            if (maskedTextBoxNullstation.Text != "")
            {
                // Save is enabled even when the value turns out to be a duplicate.
                toolStripButtonSave.Enabled = true;
                actualNullStation = double.Parse(maskedTextBoxNullstation.Text.Trim());
                isStationAvailable = false;
                // Values are compared as numbers, so "5" and "5.0" count as duplicates. A
                // duplicate is ignored without any message, and its text stays in the box.
                for (int i = 0; i < nullStationenSource.Rows.Count; i++)
                {
                    if (double.Parse(nullStationenSource.Rows[i]["Nullpunktkote"].ToString()) == actualNullStation)
                    {
                        isStationAvailable = true;
                        break;
                    }
                }
                if (!isStationAvailable)
                {
                    actRow = nullStationenSource.NewRow();
                    actRow["Nullpunktkote"] = actualNullStation;
                    nullStationenSource.Rows.Add(actRow);
                    maskedTextBoxNullstation.ResetText();
                    buttonRemoveNullStation.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Both Add and Remove follow whether the text box has any text.
        /// </summary>
        private void maskedTextBoxNullstation_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (maskedTextBoxNullstation.Text != "")
            {
                buttonAddNullStation.Enabled = true;
                buttonRemoveNullStation.Enabled = true;
            }
            else
            {
                buttonAddNullStation.Enabled = false;
                buttonRemoveNullStation.Enabled = false;
            }
        }

        /// <summary>
        /// Loads a stored position chosen in a dialog: its zero stations, its station range and
        /// horizon, and the segments saved for each station, then redraws.
        /// </summary>
        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            FlaechenQuerprofilOpenPosition frmOpenPosition = new FlaechenQuerprofilOpenPosition(ds, mainForm.ActSelectedAxisName, false);
            DialogResult res = frmOpenPosition.ShowDialog();
            // On cancel, nothing in the form changes.
            if (frmOpenPosition.IsCancelled)
                return;
            // isPositionChanged stays false while loading and becomes true only at the end of a
            // complete load.
            isPositionChanged = false;

            DataTable actualPositionTable = null;
            currentPositionOrdinal = frmOpenPosition.CurrentPositionOrdinal.Trim();
            currentPositionMeaning = frmOpenPosition.CurrentPositionMeaning.Trim();
            currentPositionNumber = frmOpenPosition.CurrentPositionNumber.Trim();

            // With a calculation number, the query also filters on Ber_Nr. Without one, it matches
            // only the position ordinal and the axis.
            if (frmOpenPosition.CurrentPositionNumber != "")
            {
                actualPositionTable = mainForm.createFilteredSortedDataTable("HeadlFlaechenPosResults", "PoNr = " + frmOpenPosition.CurrentPositionOrdinal + " and Ber_Nr = " + frmOpenPosition.CurrentPositionNumber + " and Achs_ID = " + mainForm.ActSelectedAxisID, "Pos_Pkt_Serial_Id", "");
            }
            else
            {
                actualPositionTable = mainForm.createFilteredSortedDataTable("HeadlFlaechenPosResults", "PoNr = " + frmOpenPosition.CurrentPositionOrdinal + " and Achs_ID = " + mainForm.ActSelectedAxisID, "Pos_Pkt_Serial_Id", "");
            }

            // With no stored rows, the method returns early and isPositionChanged stays false.
            if (actualPositionTable.Rows.Count == 0)
                return;

            isFBPositionSelected = true;

            if (actualPositionTable.Rows.Count > 0)
            {
                buttonFBDelete.Enabled = true;
                buttonFBEdit.Enabled = true;
                buttonFBCalculate.Enabled = true;

                // The previous position's selections, table rows and zero stations are cleared
                // before the new one is loaded.
                actualFlächenSelected.Clear();
                fbFlächenTable.Rows.Clear();
                nullStationenSource.Rows.Clear();
                // Every StWert of the position's result rows becomes one zero station.
                DataTable secResultsReduced = mainForm.createFilteredSortedDataTable("HeadlFlaechenRLPosResults", "Pos_Pkt_Serial_Id = " + actualPositionTable.Rows[0]["Pos_Pkt_Serial_Id"].ToString(), "", "");

                for (int j = 0; j < secResultsReduced.Rows.Count; j++)
                {
                    DataRow actualDataSourceRow = nullStationenSource.NewRow();
                    actualDataSourceRow["Nullpunktkote"] = secResultsReduced.Rows[j]["StWert"].ToString();
                    nullStationenSource.Rows.Add(actualDataSourceRow);
                }

                // Add starts disabled in both cases. Typing into the zero-station box enables it
                // again through the KeyUp handler.
                if (dataGridViewNullStationen.Rows.Count > 0)
                {
                    buttonRemoveNullStation.Enabled = true;
                    buttonAddNullStation.Enabled = false;
                }
                else
                {
                    buttonRemoveNullStation.Enabled = false;
                    buttonAddNullStation.Enabled = false;
                }

                // This query uses no sort, so the table's row order decides which rows count as
                // first and last below.
                DataTable secStationenData = mainForm.createFilteredSortedDataTable("HeadlFlaechenRLPosResults", "Pos_Pkt_Serial_Id = " + actualPositionTable.Rows[0]["Pos_Pkt_Serial_Id"].ToString(), "", "");
                DataTable pkData, pkDataReduced, mvpvData, mvpvDataReduced;
                pkData = new DataTable();
                pkDataReduced = new DataTable();
                mvpvData = new DataTable();
                mvpvDataReduced = new DataTable();
                ArrayList horizonList = new ArrayList();

                // The dialog values are written untrimmed, while the fields above hold trimmed
                // copies.
                maskedTextBoxFBNeuePosition.Text = frmOpenPosition.CurrentPositionOrdinal;
                textBoxFBNeuePositionName.Text = frmOpenPosition.CurrentPositionMeaning;
                textBoxBerechnungsnummer.Text = frmOpenPosition.CurrentPositionNumber;

                // Assigns per-station values inside the loop; the horizon and missing-station work
                // runs only on the first row.
                int missingPositionCounter = 0;
                int actPointID = 0;
                string horizontalPositionInformation = "";
                double actHorizonange = 0;
                string actualPositionHorizont = "";
                for (int i = 0; i < secStationenData.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        // The range spans from the first row's StWert to the last row's StWert.
                        comboBoxFBVonStation.Text = secStationenData.Rows[i]["StWert"].ToString();
                        comboBoxFBVonStation.Enabled = true;
                        comboBoxFBBisStation.Text = secStationenData.Rows[secStationenData.Rows.Count - 1]["StWert"].ToString();
                        comboBoxFBBisStation.Enabled = true;

                        // The horizon list for that range fills the horizon combo. Each item is
                        // "ID name", or just the ID when no Horizont row exists for it.
                        horizonList = mainForm.getHorizonsOfStationRange(true, true, true, double.Parse(comboBoxFBVonStation.Text), double.Parse(comboBoxFBBisStation.Text), false);

                        if (horizonList.Count > 0)
                        {

                            for (int jk = 0; jk < horizonList.Count; jk++)
                            {
                                if (horizonList[jk].ToString().Trim() != "")
                                {
                                    pkData = easyQP.Get().createFilteredSortedDataTable("Horizont", "Hond_Id = " + horizonList[jk].ToString(), "", "");
                                    if (pkData.Rows.Count > 0)
                                    {
                                        comboBoxFBHorizont.Items.Add(horizonList[jk].ToString() + " " + pkData.Rows[0]["Honam"].ToString());
                                        // The combo is preset to the horizon of the first result
                                        // row.
                                        if (horizonList[jk].ToString() == secStationenData.Rows[i]["Hond_ID"].ToString())
                                        {
                                            actualPositionHorizont = horizonList[jk].ToString() + " " + pkData.Rows[0]["Honam"].ToString();
                                        }
                                    }
                                    else
                                    {
                                        comboBoxFBHorizont.Items.Add(horizonList[jk].ToString());
                                    }
                                }
                            }
                            actFBPositionHorizon = actualPositionHorizont;
                            comboBoxFBHorizont.Text = actualPositionHorizont;
                            comboBoxFBHorizont.Enabled = true;

                            if (isFBPositionSelected)
                            {
                                horizontalPositionInformation = "Folgende Pos. / Pks.-Nr. fehlen: ";
                                // Collects axis stations within the inclusive range that have no
                                // Querprofil row for the loaded horizon. Their values are appended
                                // on new lines to horizontalPositionInformation and counted in
                                // missingPositionCounter.
                                mvpvData = mainForm.createFilteredSortedDataTable("Station", "Achs_ID = " + actualAxisID, "Wert", "");

                                missingPositionCounter = 0;

                                for (int jkl = 0; jkl < mvpvData.Rows.Count; jkl++)
                                {
                                    if (double.Parse(mvpvData.Rows[jkl]["Wert"].ToString()) >= double.Parse(comboBoxFBVonStation.Text))
                                    {
                                        if (double.Parse(mvpvData.Rows[jkl]["Wert"].ToString()) <= double.Parse(comboBoxFBBisStation.Text))
                                        {
                                            // Takes the horizon ID from the first result row.
                                            pkDataReduced = mainForm.createFilteredSortedDataTable("Querprofil", "Stelle_Id = " + mvpvData.Rows[jkl]["Stelle_ID"].ToString() + " AND Hond_ID = " + secStationenData.Rows[i]["Hond_ID"].ToString(), "", "");
                                            if (pkDataReduced.Rows.Count == 0)
                                            {
                                                horizontalPositionInformation += "\n  " + mvpvData.Rows[jkl]["Wert"].ToString();
                                                missingPositionCounter++;
                                            }
                                        }
                                    }
                                }
                                horizontalPositionInformation += "\nDie Pos. / Pks.-Nr. bitte im Querprofil ergänzen.";
                            }
                        }
                        else
                        {
                            // Without horizons, only the warning is shown and the station loop
                            // continues.
                            DialogResult dlgResult;
                            dlgResult = MessageBox.Show("Keine Werte vom letzten Berechnungslauf vorhanden!", "Achtung!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    // The station's value (StWert) is compared against the station's Wert.
                    pkData = mainForm.createFilteredSortedDataTable("Station", "Achs_ID = " + actualAxisID + " AND Wert = " + secStationenData.Rows[i]["StWert"].ToString(), "Wert", "");

                    // Looks up the station row by exact Wert, then the cross-section for that
                    // station and horizon, and then its points sorted by POINT_ID.
                    if (pkData.Rows.Count != 0)
                    {
                        pkDataReduced = mainForm.createFilteredSortedDataTable("Querprofil", "Stelle_Id = " + pkData.Rows[0]["Stelle_ID"].ToString() + " AND Hond_ID = " + secStationenData.Rows[i]["Hond_ID"].ToString(), "", "");

                        if (pkDataReduced.Rows.Count != 0)
                        {
                            mvpvData = mainForm.createFilteredSortedDataTable("ZpktOderDKM_Flaechen", "HQUERP_ID = " + pkDataReduced.Rows[0]["HQUERP_ID"].ToString(), "POINT_ID", "");
                            // The Punktkoordinaten rows whose PKHPOS equals the row's Horz_Flag
                            // list the point numbers that end each stored segment.
                            mvpvDataReduced = mainForm.createFilteredSortedDataTable("Punktkoordinaten", "PKHPOS = " + secStationenData.Rows[i]["Horz_Flag"].ToString(), "", "");

                            for (int jk = 0; jk < mvpvDataReduced.Rows.Count; jk++)
                            {
                                // PKPNR is used directly as a row index, and the segment runs from
                                // point row PKPNR-1 to row PKPNR.
                                actPointID = int.Parse(mvpvDataReduced.Rows[jk]["PKPNR"].ToString());

                                // This check keeps PKPNR below the point count, so row PKPNR
                                // exists.
                                if (mvpvData.Rows.Count > actPointID)
                                {
                                    // The angle in radians is atan(dZ/dX). For example, from X 0,
                                    // Z 1 to X 4, Z 3 it is atan(0.5) ≈ 0.4636. Float division
                                    // makes dX=0 give infinity and so ±π/2, and 0/0 gives NaN.
                                    actHorizonange = Math.Atan((float.Parse(mvpvData.Rows[actPointID]["Z"].ToString()) - float.Parse(mvpvData.Rows[actPointID - 1]["Z"].ToString())) / (float.Parse(mvpvData.Rows[actPointID]["X"].ToString()) - float.Parse(mvpvData.Rows[actPointID - 1]["X"].ToString())));
                                    addSegmentParametersToGlobalList(secStationenData.Rows[i]["StWert"].ToString(), actPointID, actHorizonange, mvpvData.Rows[actPointID - 1], mvpvData.Rows[actPointID]);
                                }
                            }
                        }
                    }
                }

                // This branch runs only when the zero-station grid has no DataSource. It then
                // writes one row per StWert directly into the Nullpunktkote column.
                secResultsReduced = mainForm.createFilteredSortedDataTable("HeadlFlaechenRLPosResults", "Pos_Pkt_Serial_Id = " + actualPositionTable.Rows[0]["Pos_Pkt_Serial_Id"].ToString(), "", "");
                if (secResultsReduced.Rows.Count > 0 && dataGridViewNullStationen.DataSource == null)
                {
                    dataGridViewNullStationen.Rows.Clear();
                    dataGridViewNullStationen.Rows.Add(secResultsReduced.Rows.Count);

                    for (int IT = 0; IT < secResultsReduced.Rows.Count; IT++)
                        dataGridViewNullStationen.Rows[IT].Cells["Nullpunktkote"].Value = secResultsReduced.Rows[IT]["StWert"].ToString();
                }

                // The checked list and the drawing are refreshed once, after all segments have
                // been added.
                updateCheckedListBoxItems();
                drawSurfaces(true);
                buttonFBCalculate.Enabled = true;
            }
            else
            {
                buttonFBDelete.Enabled = false;
                buttonFBEdit.Enabled = false;
                return;
            }
            isPositionChanged = true;

        }

    }

}
