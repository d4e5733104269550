/*
 * Handles one part of a form for cross-section surfaces: choosing, creating, editing and deleting
 * a position, and collecting the line segments that belong to it. Segments come either from
 * addSegmentParametersToGlobalList or from the static selection loop in
 * runFunctionSelectionSegment, and both add a semicolon-separated record with the same
 * thirteen-field layout to actualFlächenSelected. The selection loop then sorts that list,
 * refreshes the checked list, the area label and the drawing. The position handlers read and
 * change rows of the LVtab table in ds and call mainForm.storeXMLFile afterwards.
 * buttonFBReset_Click has to load firstStationView and secStationView before it calls
 * resetControls, because resetControls refills both station combo boxes from those tables.
 */
#pragma warning disable CS8600, CS8602, CS8625, CA1845, CA1919, CA1861, CA1866, CA1874
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using zendaZa;
using lorlaZa;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using pelveNo;

 


namespace BELVOLIO.Visualisierung
{
    public partial class FlächenQuerprofil : System.Windows.Forms.Form
    {
        private void addSegmentParametersToGlobalList(string stationName, int segIndex, double radianDegree, DataRow first, DataRow second)
        {
            // The angle arrives in radians and is turned into degrees, and each tangent call
            // converts it back. For π/4 this gives 45°, a slope of tan(45°)·100 = 100.000 percent
            // and a normSlope of 1.
            double angleDegree = radianDegree * 180 / Math.PI;
            double slope = Math.Tan(angleDegree * Math.PI / 180) * 100;
            string angleString = String.Format("{0:0.000}", slope);
            double normSlope = 1 / Math.Tan(angleDegree * Math.PI / 180);

            // The X and Y roles are swapped on purpose here: the record's X comes from the HinY
            // column and its Y comes from the HinX column.
            string firstX = String.Format("{0:0.000}", float.Parse(first["HinY"].ToString()));
            string firstY = String.Format("{0:0.000}", float.Parse(first["HinX"].ToString()));
            string secondX = String.Format("{0:0.000}", float.Parse(second["HinY"].ToString()));
            string secondY = String.Format("{0:0.000}", float.Parse(second["HinX"].ToString()));
            // The slanted length is the horizontal distance along HinY divided by cos of the
            // angle, taken as an absolute value. With a HinY difference of 3 and an angle of π/4
            // this gives 3 / 0.7071 = 4.243.
            double length = Math.Abs((float)(-(float.Parse(first["HinY"].ToString()) - float.Parse(second["HinY"].ToString())) / Math.Cos(radianDegree)));
            string lengthString = String.Format("{0:0.000}", length);
            string normSlopeString = "";
            if (angleDegree != 0)
            {
                normSlopeString = ";b=" + String.Format("{0:0.000}", normSlope);
            }

            // The StadTab rows are filtered by Station against actualHorizonID. Only the number of
            // rows is used, and it shifts the sort position.
            DataTable actualStationFromStationTable = mainForm.createFilteredSortedDataTable("StadTab", "Station='" + actualHorizonID + "'", "Sortierung", "", null);
            int sortPosition = segIndex;
            // When there are ten or more rows, the segment index is moved up by Count − 1. With 12
            // rows and segIndex 2, sortPosition becomes 13. Below ten rows the segment index is
            // used unchanged.
            if (actualStationFromStationTable.Rows.Count >= 10)
            {
                sortPosition = sortPosition + actualStationFromStationTable.Rows.Count - 1;
            }

            // The field order must match the record built in runFunctionSelectionSegment. The
            // leading sort position decides where the record lands when
            // actualFlächenSelected.Sort() compares these strings as text.
            string z = sortPosition.ToString() + ";" + stationName + ";" + segIndex.ToString() + ";" + firstX + "," + firstY + ";" + secondX + "," + secondY + ";" + actualHorizonName + ";" + angleString + ";" + lengthString + ";" + firstX + ";" + firstY + ";" + secondX + ";" + secondY;
            actualFlächenSelected.Add(z);
        }
        private void maskedTextBoxFBNeuePosition_Leave(object sender, EventArgs e)
        {
            // Checks the ordinal number when the box loses focus, so the error icon is set or
            // cleared. A failed check keeps the focus in the box, as done at the end of this
            // method.
            if (mainForm.isOrdinalMaskDefined)
            {
                float testOrdinal;
                string testFirstOZ = maskedTextBoxFBNeuePosition.Text.Replace(@" ", "");
                // Finds the index of the first "0" in the WertNachkomma parameter of Parameter row
                // 0. The characters from there to the end set how many trailing characters are cut
                // off the entered ordinal before parsing.
                int firstComma = ds.Tables["Parameter"].Rows[0]["WertNachkomma"].ToString().IndexOf("0", 0);
                if (firstComma != -1)
                {
                    int length = ds.Tables["Parameter"].Rows[0]["WertNachkomma"].ToString().Length - firstComma;
                    string endAuftragsknoten = testFirstOZ.Replace(".", "");
                    // Example: WertNachkomma has length 4 and its first "0" sits at index 2, so
                    // length is 2. The input "01.02.0030" loses its dots and becomes "01020030" (8
                    // characters). endIndex is then 6, and "010200" is parsed.
                    int endIndex = endAuftragsknoten.Length - length;
                    // If nothing would be left after the cut, the method returns early. The
                    // current error state stays as it was and the refocus step below is skipped.
                    if (endIndex <= 0)
                    {
                        return;
                    }
                    if (!float.TryParse(endAuftragsknoten.Substring(0, endIndex), out testOrdinal))
                    {
                        ordinalErrorProvider.SetIconAlignment(maskedTextBoxFBNeuePosition, ErrorIconAlignment.MiddleLeft);
                        ordinalErrorProvider.SetError(maskedTextBoxFBNeuePosition, "Die eingegebene Ordnungszahl" + Environment.NewLine + "hat das falsche Format!");
                    }
                    else
                    {
                        ordinalErrorProvider.Clear();
                    }
                }
                else
                {
                    if (!float.TryParse(testFirstOZ, out testOrdinal))
                    {
                        ordinalErrorProvider.SetIconAlignment(maskedTextBoxFBNeuePosition, ErrorIconAlignment.MiddleLeft);
                        ordinalErrorProvider.SetError(maskedTextBoxFBNeuePosition, "Die eingegebene Ordnungszahl" + Environment.NewLine + "hat das falsche Format!");
                    }
                    else
                    {
                        ordinalErrorProvider.Clear();
                    }
                }
            }
            else
            {
                string firstOZ;
                firstOZ = maskedTextBoxFBNeuePosition.Text.ToString();
                if (firstOZ != "")
                {
                    // An underscore after removing spaces means some mask positions are still
                    // unfilled, so the input is rejected before any parsing.
                    if (firstOZ.Replace(" ", "").Contains("_"))
                    {
                        ordinalErrorProvider.SetIconAlignment(maskedTextBoxFBNeuePosition, ErrorIconAlignment.MiddleLeft);
                        ordinalErrorProvider.SetError(maskedTextBoxFBNeuePosition, "Die eingegebene Ordnungszahl" + Environment.NewLine + "hat das falsche Format!");
                    }
                    else
                    {
                        string tempFirstOZ;
                        float testOrdinal;
                        tempFirstOZ = firstOZ.Replace(@" ", "");
                        if (tempFirstOZ.Length > 0)
                        {
                            // The last character is dropped before parsing. For example, "1234 5"
                            // becomes "12345", and only "1234" is checked as a number. A
                            // single-character entry becomes empty and is accepted.
                            tempFirstOZ = tempFirstOZ.Substring(0, tempFirstOZ.Replace(@" ", "").Length - 1);
                        }
                        if (tempFirstOZ != "")
                        {
                            if (!float.TryParse(tempFirstOZ, out testOrdinal))
                            {
                                ordinalErrorProvider.SetIconAlignment(maskedTextBoxFBNeuePosition, ErrorIconAlignment.MiddleLeft);
                                ordinalErrorProvider.SetError(maskedTextBoxFBNeuePosition, "Die eingegebene Ordnungszahl" + Environment.NewLine + "hat das falsche Format!" + Environment.NewLine + "Es sind nur Ziffern erlaubt!");
                            }
                            else
                            {
                                ordinalErrorProvider.Clear();
                            }
                        }
                        else
                        {
                            ordinalErrorProvider.Clear();
                        }
                    }
                }
            }
            if (ordinalErrorProvider.GetError(maskedTextBoxFBNeuePosition) != "")
            {
                // Pulls the focus back into the box while an error text is shown, so the user
                // cannot leave with an invalid ordinal.
                bool focusReturned = maskedTextBoxFBNeuePosition.Focus();
            }
        }
        private void maskedTextBoxFBNeuePosition_TextChanged(object sender, EventArgs e)
        {
            // The station combo boxes are only usable once an ordinal is entered. Clearing the box
            // disables them and resets their text. The horizon combo box is disabled in both
            // cases.
            if (maskedTextBoxFBNeuePosition.Text != "")
            {
                comboBoxFBVonStation.Enabled = true;
                comboBoxFBBisStation.Enabled = true;
                comboBoxFBHorizont.Enabled = false;
            }
            else
            {
                comboBoxFBVonStation.Enabled = false;
                comboBoxFBVonStation.ResetText();
                comboBoxFBBisStation.Enabled = false;
                comboBoxFBBisStation.ResetText();
                comboBoxFBHorizont.Enabled = false;
            }
            toolTipOZ.SetToolTip(maskedTextBoxFBNeuePosition, maskedTextBoxFBNeuePosition.Text);
            // AutomaticDelay is in milliseconds, so the tooltip with the full text waits about one
            // second.
            toolTipOZ.AutomaticDelay = 1000;
        }
        private void buttonFBReset_Click(object sender, System.EventArgs e)
        {
            // Empty values and false open the position dialog for a new position. On cancel,
            // nothing on the form changes.
            FlaechenQuerprofilNewPosition positionDataForm = new FlaechenQuerprofilNewPosition(ds, mainForm.ActProjectDirName, "", "", "", false);
            positionDataForm.ShowDialog();
            if (positionDataForm.IsCancelled)
            {
                return;
            }
            maskedTextBoxFBNeuePosition.Text = positionDataForm.PositionOrdinal;
            textBoxFBNeuePositionName.Text = positionDataForm.PositionMeaning;
            textBoxBerechnungsnummer.Text = positionDataForm.PositionNumber;
            // The text boxes get the dialog values as they are, while the current* fields keep
            // trimmed copies. Later LVtab lookups compare against these trimmed copies.
            currentPositionOrdinal = positionDataForm.PositionOrdinal.Trim();
            currentPositionMeaning = positionDataForm.PositionMeaning.Trim();
            currentPositionNumber = positionDataForm.PositionNumber.Trim();
            // Both station tables are loaded from the same query: crossing points of the current
            // axis, sorted by AchsKmStation. They fill the "from" and "to" combo boxes.
            firstStationView = mainForm.createFilteredSortedDataTable("Achskreuzungspunkte", "AchsName='" + actualAxisID + "'", "AchsKmStation", "", null);
            secStationView = mainForm.createFilteredSortedDataTable("Achskreuzungspunkte", "AchsName='" + actualAxisID + "'", "AchsKmStation", "", null);
            comboBoxFBVonStation.Items.Clear();

            for (int i = 0; i < firstStationView.Rows.Count; i++)
            {
                comboBoxFBVonStation.Items.Add(String.Format("{0:0.000}", double.Parse(firstStationView.Rows[i]["AchsKmStation"].ToString())));
            }

            comboBoxFBVonStation.Enabled = true;
            comboBoxFBVonStation.ResetText();

            comboBoxFBBisStation.Items.Clear();

            for (int i = 0; i < secStationView.Rows.Count; i++)
            {
                comboBoxFBBisStation.Items.Add(String.Format("{0:0.000}", double.Parse(secStationView.Rows[i]["AchsKmStation"].ToString())));
            }

            comboBoxFBBisStation.Enabled = true;
            comboBoxFBBisStation.ResetText();
            // resetControls clears and refills both combo boxes from the tables loaded above, so
            // each box ends up with one entry per row.
            resetControls(true);
            isFBPositionSelected = false;
        }
        /// <summary>
        /// Clears the collected segment records and the rows of fbFlächenTable, disables the grid,
        /// the drawing and the next/previous buttons, and refills the station combo boxes. The
        /// isEnabled flag only controls the two station combo boxes. firstStationView and
        /// secStationView must already be loaded when this runs.
        /// </summary>
        private void resetControls(bool isEnabled)
        {
            actualFlächenSelected.Clear();
            dataGridViewNullStationen.Enabled = false;
            fbFlächenTable.Rows.Clear();
            comboBoxFBVonStation.Items.Clear();
            for (int i = 0; i < firstStationView.Rows.Count; i++)
            {
                comboBoxFBVonStation.Items.Add(String.Format("{0:0.000}", double.Parse(firstStationView.Rows[i]["AchsKmStation"].ToString())));
            }
            comboBoxFBVonStation.Enabled = isEnabled;
            comboBoxFBVonStation.ResetText();
            comboBoxFBBisStation.Items.Clear();
            for (int i = 0; i < secStationView.Rows.Count; i++)
            {
                comboBoxFBBisStation.Items.Add(String.Format("{0:0.000}", double.Parse(secStationView.Rows[i]["AchsKmStation"].ToString())));
            }
            comboBoxFBBisStation.Enabled = isEnabled;
            comboBoxFBBisStation.ResetText();
            comboBoxFBHorizont.Enabled = false;
            comboBoxFBHorizont.ResetText();
            graphicWindowMain.Enabled = false;
            buttonFBNext.Enabled = false;
            buttonFBPrevious.Enabled = false;
            graphicWindowMain.Enabled = false;
        }
        private void dataGridViewNullStationen_DefaultValuesNeeded(object sender, System.Windows.Forms.DataGridViewRowEventArgs e)
        {
            // A new grid row gets the grid's current row count as its sort index. This column is
            // used later to sort the grid in ascending order.
            e.Row.Cells["SortIndexTextColumn"].Value = dataGridViewNullStationen.Rows.Count;
        }
        private void buttonFBDelete_Click(object sender, System.EventArgs e)
        {
            FlaechenQuerprofilOpenPosition openPosDataForm = new FlaechenQuerprofilOpenPosition(ds, mainForm.ActSelectedAxisName, true);
            DialogResult chosenState = openPosDataForm.ShowDialog();
            if (openPosDataForm.IsCancelled)
            {
                return;
            }
            string sel;
            string text = "";
            // Each selected entry is cut down to the ordinal: first the text before "(", then the
            // text before ":". For example, "01.02 : Name (x)" becomes "01.02".
            for (int i = 0; i < openPosDataForm.SelectedItems.Count; i++)
            {
                sel = openPosDataForm.SelectedItems[i].Text.ToString(); //Annahme keine Mehrfach Selection
                if (sel.Contains("("))
                {
                    int pos = sel.IndexOf("(");
                    text = sel.Substring(0, pos).Trim();
                }
                else
                {
                    text = sel.Trim();
                }
                if (text.Contains(":"))
                {
                    int posStr = text.IndexOf(":");
                    text = text.Substring(0, posStr).Trim();
                }
                DataTable positionTable = null;
                // The calculation number is added to the filter only when the entry is the
                // position currently open on the form. Otherwise any LVtab row with that ordinal
                // on the current axis matches.
                if (currentPositionNumber != "" && text == currentPositionOrdinal)
                {
                    positionTable = mainForm.createFilteredSortedDataTable("LVtab", "OZpart='" + text + "' AND NBpart='" + currentPositionNumber + "' AND AchsName='" + mainForm.ActSelectedAxisID + "'", "LVpos", "", null);
                }
                else
                {
                    positionTable = mainForm.createFilteredSortedDataTable("LVtab", "OZpart='" + text + "' AND AchsName='" + mainForm.ActSelectedAxisID + "'", "LVpos", "", null);
                }
                // Only the first matching row, in LVpos order, is passed on for deletion. When
                // nothing matches, this entry is skipped.
                if (positionTable.Rows.Count > 0)
                {
                    mainForm.TabV.deleteFBPositionFromDataSet(positionTable.Rows[0]["ID-Pos"].ToString());
                }
            }
            // The XML file is stored once after all selected entries are handled, and then the
            // grid is re-sorted by its sort index column.
            mainForm.storeXMLFile();
            dataGridViewNullStationen.Sort(dataGridViewNullStationen.Columns["SortIndexTextColumn"], System.ComponentModel.ListSortDirection.Ascending);
        }
        private void dataGridViewNullStationen_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            double stationValue;
            // A null cell value is left as it is, so the row's error text keeps whatever it held
            // before.
            if (e.Value != null)
            {
                if (!double.TryParse(e.Value.ToString(), out stationValue))
                {
                    // If the value does not parse, the row is marked and the method returns
                    // without setting FormattingApplied, so the grid shows the raw value.
                    dataGridViewNullStationen.Rows[e.RowIndex].ErrorText = "Schreibfehler an dieser Stelle!";
                    return;
                }
                else
                {
                    dataGridViewNullStationen.Rows[e.RowIndex].ErrorText = "";
                    string stationText = String.Format("{0:0.000}", double.Parse(e.Value.ToString()));
                    e.Value = stationText;
                    // Setting FormattingApplied tells the grid that the value is already formatted
                    // with three decimals, and no further formatting is applied.
                    e.FormattingApplied = true;
                }
            }
        }
        private void buttonFBEdit_Click(object sender, System.EventArgs e)
        {
            // The dialog opens with the current values and true. The first LVtab row whose OZpart
            // and NBpart match the trimmed current values is then updated.
            FlaechenQuerprofilNewPosition positionDataForm = new FlaechenQuerprofilNewPosition(ds, mainForm.ActProjectDirName, currentPositionOrdinal, currentPositionMeaning, currentPositionNumber, true);
            positionDataForm.ShowDialog();
            if (positionDataForm.IsCancelled)
            {
                return;
            }
            for (int i = 0; i < ds.Tables["LVtab"].Rows.Count; i++)
            {
                if (ds.Tables["LVtab"].Rows[i]["OZpart"].ToString() == currentPositionOrdinal.Trim())
                {
                    if (ds.Tables["LVtab"].Rows[i]["NBpart"].ToString() == currentPositionNumber.Trim())
                    {
                        ds.Tables["LVtab"].Rows[i]["OZpart"] = positionDataForm.PositionOrdinal;
                        ds.Tables["LVtab"].Rows[i]["Maintext"] = positionDataForm.PositionMeaning;
                        ds.Tables["LVtab"].Rows[i]["NBpart"] = positionDataForm.PositionNumber;
                        // Unlike buttonFBReset_Click, these values are taken from the dialog
                        // without trimming. The loop stops after the first match.
                        currentPositionOrdinal = positionDataForm.PositionOrdinal;
                        currentPositionMeaning = positionDataForm.PositionMeaning;
                        currentPositionNumber = positionDataForm.PositionNumber;
                        maskedTextBoxFBNeuePosition.Text = positionDataForm.PositionOrdinal;
                        textBoxFBNeuePositionName.Text = positionDataForm.PositionMeaning;
                        textBoxBerechnungsnummer.Text = positionDataForm.PositionNumber;
                        break;
                    }
                }
            }
            // The file is stored even when no row matched and nothing was changed.
            mainForm.storeXMLFile();
        }
        private void textBoxFBNeuePositionName_TextChanged(object sender, EventArgs e)
        {
            toolTipName.SetToolTip(textBoxFBNeuePositionName, textBoxFBNeuePositionName.Text);
            toolTipName.AutomaticDelay = 1000;
        }
        private void dataGridViewNullStationen_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The save button state is judged before the key is handled, so after a Delete it
            // still reflects the row count from before the removal.
            if (dataGridViewNullStationen.Rows.Count > 1)
            {
                toolStripButtonSave.Enabled = true;
            }
            else
            {
                toolStripButtonSave.Enabled = false;
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape clears the error texts of the current row and of each of its cells,
                // including those set by the cell formatting.
                dataGridViewNullStationen.CurrentRow.ErrorText = null;
                for (int i = 0; i < dataGridViewNullStationen.CurrentRow.Cells.Count; i++)
                {
                    dataGridViewNullStationen.CurrentRow.Cells[i].ErrorText = null;
                }
            }
            else
            {
                if (e.KeyCode == Keys.Delete)
                {
                    if (dataGridViewNullStationen.CurrentRow != null)
                    {
                        // The uncommitted new row is skipped, because DataGridView does not allow
                        // removing it with RemoveAt.
                        if (!dataGridViewNullStationen.CurrentRow.IsNewRow)
                        {
                            if (MessageBox.Show("Zeile löschen?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                dataGridViewNullStationen.Rows.RemoveAt(dataGridViewNullStationen.CurrentRow.Index);
                            }
                        }
                    }
                }
            }
        }
        private void buttonExit_Click(object sender, System.EventArgs e)
        {
            // The calculation runs with true before the form closes.
            startcalculation(true);
            this.Close();
        }
        private void maskedTextBoxFBNeuePosition_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The context menu only opens when mainForm has a non-empty LBOProjectName. It is
                // placed at the click point shifted by (5, 60) and converted with the form's
                // PointToScreen.
                if (mainForm.LBOProjectName.Trim() != "")
                {
                    contextMenuStripCallLibero.Show(this.PointToScreen(new Point(e.X + 5, e.Y + 60)));
                }
            }
        }
        private void liberoLVVerwendenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            xctrlPositionsauswahl ctrlPositionSelection = new xctrlPositionsauswahl(true);
            garvotorForm Form_LV_Anwahl = new garvotorForm("Position anwählen", false, true);
            Form_LV_Anwahl.AddControl(ctrlPositionSelection);
            sytaTec.PositionStufe posKomplett = null;
            DialogResult db_Result;
            // Any exception while showing the dialog ends the action with a message, and the
            // ordinal must then be entered by hand. The dialog result itself is not checked.
            try
            {
                Form_LV_Anwahl.TopMost = true;
                db_Result = Form_LV_Anwahl.ShowDialog();
            }
            catch (Exception)
            {
                MessageBox.Show("Positionsauswahl ist fehlerhaft." + Environment.NewLine + "Die Position kann nur Manuell gesetzt werden.");
                return;
            }
            posKomplett = ctrlPositionSelection.getFocusedPosition();
            if (posKomplett == null)
            {
                return;
            }
            // Writing the ordinal into the masked box raises its TextChanged handler, which
            // enables the station combo boxes.
            maskedTextBoxFBNeuePosition.Text = posKomplett.ValueOZ;
        }
        /// <summary>
        /// Static loop for picking segments in the drawing. It works on the shared static fields
        /// FormClosed, GlobalContext and MyQuerprofil. It only ends when FormClosed has been set by
        /// the time SelectObject returns.
        /// </summary>
        public static void runFunctionSelectionSegment()
        {
            FormClosed = false;
            GlobalContext = Get().gdc.CreateInteractiveContext();
            while (true)
            {
                // The selection color is set again on each pass before waiting for the next input.
                GlobalContext.SetSelectionColor(Color.Red);
                lorlaZa.InputKind action = GlobalContext.SelectObject();
                if (FormClosed)
                {
                    break;
                }
                // Input kinds other than a selection just start the next pass.
                if (action == lorlaZa.InputKind.InputSelect) //Selektion einer Kurve
                {
                    // The selected object is cast straight to Segment, so selecting any other
                    // object type throws here.
                    Segment actualSegment = (Segment)GlobalContext.SelectedObject;
                    // A segment whose index is already in the list is not added again. The sort,
                    // list, label and drawing refresh below still run.
                    if (MyQuerprofil.checkForRedundantEntries(actualSegment.SegmentIndexString) == false)
                    {
                        string actualSelection = actualSegment.SortIndexString + ";"
                            + actualSegment.StationNameString + ";"
                            + actualSegment.SegmentIndexString + ";"
                            + actualSegment.StartPointX + "," + actualSegment.StartPointY + ";"
                            + actualSegment.EndPointX + "," + actualSegment.EndPointY + ";"
                            + actualSegment.HorizontNameString + ";"
                            + actualSegment.PercentSlopeString + ";"
                            + actualSegment.LengthString + ";"
                            + actualSegment.StartPointX + ";" + actualSegment.StartPointY + ";"
                            + actualSegment.EndPointX + ";" + actualSegment.EndPointY;
                        MyQuerprofil.actualFlächenSelected.Add(actualSelection);
                    }
                    // The records are sorted as strings, so their leading sort index field decides
                    // the order shown in the checked list.
                    MyQuerprofil.actualFlächenSelected.Sort();
                    MyQuerprofil.updateCheckedListBoxItems();
                    // The empty argument asks getOverallLengthInActStation for the total, which is
                    // shown in square metres.
                    MyQuerprofil.labelFBLength.Text = "gesamt gewählte Fläche im Streckenabschnitt=" + MyQuerprofil.getOverallLengthInActStation("").ToString() + " m²";
                    MyQuerprofil.drawSurfaces(false);
                    MyQuerprofil.toolStripButtonSave.Enabled = true;
                }
            }
        }
    }
}
