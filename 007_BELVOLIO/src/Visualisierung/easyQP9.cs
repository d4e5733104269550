/*
 * Edits a cross-section's point table in the point grid and keeps it in step with the data set,
 * the drawing and a stored change log; it also reacts to row selection in the info grid. Entering
 * a row records its X and Y as a baseline, and a new row is prefilled with its number, parent UUID
 * and an ID. Cell validation sets error texts for blank, non-numeric, duplicate-X and type edits,
 * and row validation cancels leaving an incomplete row. After a row validates, its X is compared
 * with its neighbours' so points stay in ascending X order: equal X goes through a vertical-shift
 * check, and out-of-order X prompts the user to re-sort. The point is then logged, the XML file is
 * written and the horizon is redrawn. The handlers pass state through shared flags such as
 * useGridEvents, hasPointRowErrors, isActualPointRowNewlyInserted and isPointRowDiscarded.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BELVOLIO.Datenhaltung;
using BELVOLIO.Fachkonzept;
using DevExpress.Export;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : System.Windows.Forms.Form
    {
        private void myTreeView_DrawNode(object sender, System.Windows.Forms.DrawTreeNodeEventArgs e)
        {
        }

        /// <summary>
        /// Only the grid named dgPoints is handled. For it, the first four entries of paramVals are
        /// passed in order with the selected axis ID, so the array must hold at least four values
        /// or indexing throws. Any other name is ignored.
        /// </summary>
        public void handleEnterPressedInDatagrid(String Name, String[] paramVals)
        {
            if (Name == nameof(dgPoints))
                tabV.insertCurvebandPositionToDataset(actSelectedAxisID, paramVals[0], paramVals[1], paramVals[2],
                    paramVals[3]);
        }

        /// <summary>
        /// allPosRectangles is read as a flat list of triples: entry i is a position name, i+1 its
        /// Surface and i+2 its station ID. When the entered info row's first cell matches a name,
        /// the ordinal becomes currentDatagridPositionOrdinal and the selected station's surfaces
        /// are loaded. The horizon is redrawn only if that position belongs to the selected
        /// station. A null first cell does nothing.
        /// </summary>
        private void dgInfo_RowEnter(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (dataGridViewInfo[0, e.RowIndex].Value != null)
            {
                // Stepping by three keeps i on a name entry. If the list length isn't a multiple
                // of three, reading i+1 or i+2 goes out of range.
                for (int i = 0; i < allPosRectangles.Count; i += 3)
                {
                    String currPositionName = allPosRectangles[i].ToString();
                    // Get only the ordinal (e.g. 'P101' for 'P101 - Baugrundsicherung')
                    int strPosEndro = currPositionName.IndexOf(" - ");
                    // Example: "P101 - Baugrundsicherung" gives the ordinal "P101", and a name
                    // without " - " is kept whole.
                    if (strPosEndro != -1)
                        currPositionName = currPositionName.Substring(0, strPosEndro);
                    int desh = currPositionName.IndexOf("-");

                    // The match uses the untrimmed name, so the grid cell must hold the full text
                    // such as "P101 - Baugrundsicherung", not just "P101".
                    if (allPosRectangles[i].ToString() == dataGridViewInfo[0, e.RowIndex].Value.ToString())
                    {
                        currentDatagridPositionOrdinal = currPositionName;

                        ArrayList testArrayList = new ArrayList();
                        ArrayList innerArrayList = new ArrayList();
                        // The cast throws InvalidCastException if the middle entry of a triple
                        // isn't a Surface.
                        innerArrayList.Add((BELVOLIO.Fachkonzept.Surface) allPosRectangles[i + 1]);
                        innerArrayList.Add(currPositionName);
                        innerArrayList.Add(allPosRectangles[i + 2].ToString());

                        testArrayList.Add(innerArrayList);

                        // This runs for every matching name before the station test, so the
                        // station's surfaces are loaded even when nothing is redrawn.
                        getPosSurfacesStation(this.actSelectedStationID);
                        if (this.actSelectedStationID == allPosRectangles[i + 2].ToString())
                        {
                            drawGraphics(this.actSelectedHorizonID, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets every cell of the row being left back to Color.Empty, which clears any per-cell
        /// back colour so the cells take the grid's inherited default again.
        /// </summary>
        private void dgPoints_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.useGridEvents)
                return;

            for (int colNr = 0; colNr < this.dgPoints.Rows[e.RowIndex].Cells.Count; colNr++)
            {
                this.dgPoints[colNr, e.RowIndex].Style.BackColor = Color.Empty;
            }
        }

        /// <summary>
        /// Moving onto column 1 posts a call to change with the row index, 2 and the grid. After
        /// that, the current row is pushed into the data set and its point is previewed in the
        /// drawing.
        /// </summary>
        private void dgPoints_CurrentCellChanged(object sender, System.EventArgs e)
        {
            if (!this.useGridEvents)
                return;

            if (this.dgPoints.CurrentCell != null)
            {
                if (this.dgPoints.CurrentCell.ColumnIndex == 1)
                {
                    // BeginInvoke queues the call on the grid's thread, so it runs after this
                    // event has finished instead of inside it.
                    this.dgPoints.BeginInvoke(new ChangeRow(change),
                        new Object[] { this.dgPoints.CurrentCell.RowIndex, 2, this.dgPoints });
                }
            }

            if (this.dgPoints.RowCount > 0)
            {
                if (!this.isNotSelectPointDataGrid)
                {
                    if (this.dgPoints.CurrentCell != null)
                    {
                        try
                        {
                            // Reads stringNr_org, number, X, Y and type of the current row. If any
                            // of these cells holds null, ToString throws and the empty catch skips
                            // the rest, so neither the stored index nor the preview is updated.
                            this.TabV.editPointInDataSet(
                                this.dgPoints["stringNr_org", dgPoints.CurrentRow.Index].Value.ToString()
                                , this.dgPoints[Util.Constants.ColNrPntTab, dgPoints.CurrentRow.Index].Value.ToString()
                                , this.dgPoints[BELVOLIO.Util.Constants.ColXDGrPntColF, this.dgPoints.CurrentRow.Index].Value.ToString()
                                , this.dgPoints[BELVOLIO.Util.Constants.ColYDGrPntColF, this.dgPoints.CurrentRow.Index].Value.ToString()
                                , this.dgPoints[BELVOLIO.Util.Constants.ColIsStatPTypeDGrPntColF, this.dgPoints.CurrentRow.Index].Value.ToString()
                                );

                            // This is stored before the X/Y checks, so it is set even when no
                            // preview is drawn.
                            this.actualSelectedRowIndexInPointGrid = this.dgPoints.CurrentCell.RowIndex;
                            if (this.dgPoints[BELVOLIO.Util.Constants.ColXDGrPntColF, dgPoints.CurrentCell.RowIndex].Value == null ||
                                this.dgPoints[BELVOLIO.Util.Constants.ColYDGrPntColF, dgPoints.CurrentCell.RowIndex].Value == null)
                            {
                                return;
                            }
                            string xVal = this.dgPoints[BELVOLIO.Util.Constants.ColXDGrPntColF, dgPoints.CurrentCell.RowIndex].Value.ToString();
                            string yVal = this.dgPoints[BELVOLIO.Util.Constants.ColYDGrPntColF, dgPoints.CurrentCell.RowIndex].Value.ToString();
                            if (xVal.Length > 0 & yVal.Length > 0)
                            {
                                // Coordinates are rounded to three decimals, e.g. "12.34567"
                                // becomes 12.346. float.Parse follows the current culture, and a
                                // value it can't read lands in the empty catch with no preview.
                                this.actSelectedPoint = new PointF((float)Math.Round(float.Parse(xVal), 3), (float)Math.Round(float.Parse(yVal), 3));

                                // Redraws the selected horizon with the red preview pen and brush
                                // marking the selected point.
                                this.drawGraphics(this.actSelectedHorizonID, false, previewPenPointRed, previewBrush, new GeometrieManager.GeoPoint(this.actSelectedPoint.X, this.actSelectedPoint.Y));
                            }
                        }

                        catch (Exception) { }
                    }
                }
            }
        }

        /// <summary>
        /// Only cells in edit mode are checked. Problems are reported through ErrorText alone and
        /// e.Cancel is never set, so the value is committed. The error is then picked up by
        /// dgPoints_RowValidating and setControlsDependingOnConstructionStatus.
        /// </summary>
        private void dgPoints_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            if (!this.useGridEvents)
                return;

            DataGridViewCell actualCell = dgPoints[e.ColumnIndex, e.RowIndex];

            if (actualCell.IsInEditMode)
            {
                // Check if is 'X/Y' or 'Type'
                if (this.dgPoints.Columns[BELVOLIO.Util.Constants.ColIsStatPTypeDGrPntColF].Index != e.ColumnIndex)
                {
                    // Every column other than the type column reports blank text as incomplete
                    // before any parsing is tried.
                    if (e.FormattedValue.ToString().Trim() == "")
                    {
                        actualCell.ErrorText = "Die Werte sind unvollständig!";
                        return;
                    }
                }

                // X-/Y-Value validation:
                if (this.dgPoints.Columns[BELVOLIO.Util.Constants.ColIsStatPTypeDGrPntColF].Index != e.ColumnIndex)
                {
                    // Parsing uses the current culture, and anything double.TryParse rejects is
                    // reported as an invalid measure.
                    double val = 0;
                    if (!double.TryParse(e.FormattedValue.ToString(), out val))
                    {
                        actualCell.ErrorText = "Ungültige Messgrössen!";
                        return;
                    }
                }

                // 'Type'-Value validation:
                if (this.dgPoints.Columns[BELVOLIO.Util.Constants.ColIsStatPTypeDGrPntColF].Index == e.ColumnIndex)
                {
                    // The type column clears its error first and returns at the end of this
                    // branch, so the duplicate-X check below never runs for it.
                    actualCell.ErrorText = null;

                    #region Zuerst 'EditedFormattedValue' testen

                    double outKilometrage = 0;
                    // A type value counts as a kilometrage when it equals StatStrDGrPntColF, or
                    // when it begins with either km sign and the rest parses as a double. Such a
                    // value may not be changed. If the edited text differs from both the committed
                    // text and lastEdittedPointTableMeaning, the error is set and the committed
                    // text is remembered.
                    if (actualCell.EditedFormattedValue.ToString() == BELVOLIO.Util.Constants.StatStrDGrPntColF ||
                        (actualCell.EditedFormattedValue.ToString().Length > 0 &&
                        (actualCell.EditedFormattedValue.ToString().Substring(0, 1) == BELVOLIO.Util.Constants.KmZeichenStr ||
                        actualCell.EditedFormattedValue.ToString().Substring(0, 1) == BELVOLIO.Util.Constants.KmZeichenKleinStr))
                        )
                    {
                        // Substring(1) drops the first character, so for a km sign followed by
                        // "12.5" the parse sees "12.5".
                        if (double.TryParse(actualCell.EditedFormattedValue.ToString().Substring(1), out outKilometrage))
                        {
                            if (actualCell.EditedFormattedValue.ToString() != actualCell.FormattedValue.ToString())
                            {
                                if (actualCell.EditedFormattedValue.ToString() != this.lastEdittedPointTableMeaning)
                                {
                                    actualCell.ErrorText = "'Typ' kann nicht geändert werden!";
                                    this.lastEdittedPointTableMeaning = actualCell.FormattedValue.ToString();
                                    return;
                                }
                            }
                        }
                    }
                    #endregion

                    // Das 'Typ'-Feld kann einzeln gesetzt werden, deswegen gleich testen, ob noch ganze Zeile ok ist:

                    for (int actRowIdx = 0; actRowIdx < this.dgPoints.RowCount - 1; actRowIdx++)
                    {
                        // The loop stops before the last grid row and skips the row being edited.
                        // Any other row whose type value equals the trimmed edited text sets the
                        // duplicate error, and the loop does not stop there. A null type cell in a
                        // scanned row makes ToString throw out of this handler.
                        if (actRowIdx != this.dgPoints.CurrentRow.Index)
                        {
                            if (this.dgPoints[BELVOLIO.Util.Constants.ColIsStatPTypeDGrPntColF, actRowIdx].Value.ToString() == actualCell.EditedFormattedValue.ToString().Trim())
                            {
                                actualCell.ErrorText = "'Typ' kann nicht mehrmal benutzt werden lassen!";
                            }
                        }
                    }

                    return;
                }

                // X is treated as a running number that must be unique, so every other row with a
                // non-empty X is parsed and compared numerically, and "5" equals "5.0". Example:
                // with X values 0, 5 and 10, entering 5 in the third row sets the error, while
                // re-entering 10 there does not, since that is the same row.
                if (this.dgPoints.Columns[BELVOLIO.Util.Constants.ColXDGrPntColF].Index == e.ColumnIndex)
                {
                    actualCell.ErrorText = null;

                    for (int actRowIdxLoop = 0; actRowIdxLoop < this.dgPoints.Rows.Count; actRowIdxLoop++)
                    {
                        if (this.dgPoints[BELVOLIO.Util.Constants.ColXDGrPntColF, actRowIdxLoop].Value != null && this.dgPoints[BELVOLIO.Util.Constants.ColXDGrPntColF, actRowIdxLoop].Value.ToString() != "")
                        {
                            if (double.Parse(this.dgPoints[BELVOLIO.Util.Constants.ColXDGrPntColF, actRowIdxLoop].Value.ToString()) == double.Parse(e.FormattedValue.ToString()))
                            {
                                if (actRowIdxLoop != e.RowIndex)
                                {
                                    actualCell.ErrorText = "Die Laufnummer existiert schon!";
                                    return;
                                }
                            }
                        }
                    }
                    return;
                }
                // Reached by a cell that is neither the type nor the X column and passed the blank
                // and number checks, so its error is cleared.
                actualCell.ErrorText = null;
            }
        }

        /// <summary>
        /// Decides from one row whether the execution controls are enabled; any cell with error
        /// text disables them. A blank cell disables them when checkColumns is empty; when
        /// checkColumns lists names, it disables them only if the cell's column name is among those
        /// names. Example: with checkColumns {"X"} and only the Y cell blank, the controls stay
        /// enabled.
        /// </summary>
        private void setControlsDependingOnConstructionStatus(DataGridView sourceGrid, int currentRowIndex, string[] checkColumns)
        {
            bool isAnyCellContainsError = false;

            foreach (DataGridViewCell actC in sourceGrid.Rows[currentRowIndex].Cells)
            {
                // Prüft, ob die Zelle einen Fehler enthält
                if (!string.IsNullOrEmpty(actC.ErrorText))
                {
                    isAnyCellContainsError = true;
                    break;
                }

                // Wenn 'actC' leer ist, entweder 'checkColumns' ist leer (bei 'not inserting') oder 'actC' ist eine zu kontrollierende Kolonne:

                if (actC.EditedFormattedValue.ToString().Trim() == "")
                {
                    if (checkColumns.Length > 0)
                    {
                        for (int colIdx = 0; colIdx < checkColumns.Length; colIdx++)
                        {
                            if (checkColumns[colIdx].ToString() == sourceGrid.Columns[actC.ColumnIndex].Name.ToString())
                            {
                                isAnyCellContainsError = true;
                                // This break leaves only the name loop. The flag stays set and the
                                // outer loop goes on, with the same outcome.
                                break;
                            }
                        }
                    }
                    else
                    {
                        isAnyCellContainsError = true;
                        break;
                    }
                }
            }

            if (isAnyCellContainsError)
            {
                this.disableControlsForExecution();
            }
            else
            {
                this.enableControlsForExecution();
            }
        }

        private void dgPoints_RowValidating(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            if (!this.useGridEvents)
                return;

            // hasPointRowErrors is read by dgPoints_RowValidated and dgPoints_RowEnter, which act
            // only when it is false.
            this.hasPointRowErrors = false;

            // Wenn die erste Zelle leer ist, wird abgebrochen
            if (this.dgPoints[0, e.RowIndex].Value == null)
            {
                // A null first cell flags the row without cancelling, so focus may leave it, but
                // dgPoints_RowValidated then does nothing for it.
                this.hasPointRowErrors = true;
                return;
            }

            // The completeness check is skipped for the geology construction, where only the
            // first-cell test above applies.
            if (this.constructionString != BELVOLIO.Util.Constants.GeologyStrDGrPnt)
            {
                // 'Discarded' wenn ein neues Rows-Add nicht benutzt wird
                if (this.dgPoints.Rows[e.RowIndex].IsNewRow)
                {
                    // A row still marked as the grid's new row is treated as abandoned. The insert
                    // flag set by dg_DefaultValuesNeeded is cleared, and the discard flag tells
                    // dgPoints_RowEnter to reposition the current cell.
                    this.isActualPointRowNewlyInserted = false;
                    this.isPointRowDiscarded = true;
                    return;
                }

                // Gucken, ob alle Zellen vollständig mit Werten besetzt sind:
                foreach (DataGridViewCell actC in this.dgPoints.Rows[e.RowIndex].Cells)
                {
                    // Blank cells get an error text and cells that already carry one keep it;
                    // either case flags the row.
                    if (!string.IsNullOrEmpty(actC.ErrorText))
                    {
                        this.hasPointRowErrors = true;
                    }
                    else if (actC.FormattedValue.ToString().Trim() == "")
                    {
                        hasPointRowErrors = true;
                        actC.ErrorText = "Die Werte sind unvollständig!";
                    }
                }

                if (this.hasPointRowErrors)
                {
                    this.dgPoints.Rows[e.RowIndex].ErrorText = "Die Werte sind unvollständig!";
                    this.toolStripStatusLabelErrorMessgage.Text = "Alle Spalten einer neu einzugebender Zeile müssen mit Werten besetzt sein. Das Einfügen wird gelöscht.";
                    // Cancelling keeps the current cell in this row until every cell is filled.
                    e.Cancel = true;
                }
                else
                {
                    this.dgPoints.Rows[e.RowIndex].ErrorText = null;
                    this.toolStripStatusLabelErrorMessgage.Text = "";
                }
            }
        }

        /// <summary>
        /// After a row passes validation, compares its X with the rows above and below to keep
        /// points in ascending X order, then logs the change, writes the XML file and redraws.
        /// mustActionAccur decides whether anything happens. isTypeChanged is set when the point
        /// was newly inserted, or when its X or Y differs from the baseline dgPoints_RowEnter
        /// recorded on the same horizon.
        /// </summary>
        private void dgPoints_RowValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (!this.useGridEvents)
                return;

            bool mustActionAccur = false;
            bool isTypeChanged = false;
            string prevX = "";
            string nextX = "";

            string stringNr = "";
            string type = "";
            string xVal = "";
            string yVal = "";

            if (!this.hasPointRowErrors)
            {
                DataRow actRow;

                try
                {
                    // The grid row index is used directly as the index into dataViewPoints, so the
                    // grid must show that view in the same order. An index past the view throws
                    // and the handler returns.
                    actRow = this.dataViewPoints[e.RowIndex].Row;

                    stringNr = actRow[Util.Constants.ColNrPntTab].ToString();
                    type = actRow[BELVOLIO.Util.Constants.ColIsStatPTypeDGrPntColF].ToString(); ;
                    xVal = actRow[BELVOLIO.Util.Constants.ColXDGrPntColF].ToString();
                    yVal = actRow[BELVOLIO.Util.Constants.ColYDGrPntColF].ToString();

                    // Remove incomplete rows
                    if (yVal == "" || xVal == "")
                    {
                        // A row missing X or Y is deleted from the view instead of being stored.
                        this.dataViewPoints.Delete(e.RowIndex);
                        return;
                    }
                }
                catch (System.Exception )
                {
                    return;
                }

                if (actRow != null)
                //nur abarbeiten, wenn es wirklich eine zeile gibt
                {
                    if (!this.isActualPointRowNewlyInserted)
                    {
                        isTypeChanged = false;

                        // A baseline taken on another horizon is not compared, so isTypeChanged
                        // stays false.
                        if (this.actSelectedHorizonID == this.actRowClickedHorizontID)
                        {
                            if (float.Parse(actRow[BELVOLIO.Util.Constants.ColXDGrPntColF].ToString()) != this.actRowClickedXVal ||
                                float.Parse(actRow[BELVOLIO.Util.Constants.ColYDGrPntColF].ToString()) != this.actRowClickedYVal)
                            {
                                isTypeChanged = true;
                            }
                        }
                    }
                    else
                    {
                        isTypeChanged = true;
                    }

                    try
                    {
                        // An index outside the view throws and leaves the neighbour X empty. An
                        // empty prevX marks the first row and an empty nextX the last.
                        prevX = this.dataViewPoints[e.RowIndex - 1][BELVOLIO.Util.Constants.ColXDGrPntColF].ToString();
                    }
                    catch
                    {
                        prevX = "";
                    }

                    try
                    {
                        nextX = this.dataViewPoints[e.RowIndex + 1][BELVOLIO.Util.Constants.ColXDGrPntColF].ToString();

                    }
                    catch
                    {
                        nextX = "";
                    }

                    if (prevX == "" && nextX == "")
                    {
                        // With neither neighbour, i.e. for the only row, the change is always
                        // acted on.
                        mustActionAccur = true;
                    }
                    else if (nextX == "")
                    {
                        // For the last row, an X equal to the previous row's X goes through
                        // checkVerticalShift. If that returns a different X, the shifted point is
                        // written back into the grid and stored; otherwise the row's X and Y are
                        // reset to the baseline and nothing is stored. While a macro plays, this
                        // and the re-sort branches do nothing and the method returns without
                        // storing.
                        if (float.Parse(prevX) == float.Parse(actRow[BELVOLIO.Util.Constants.ColXDGrPntColF].ToString()))
                        {
                            if (!this.IsPlayingMacro)
                            {
                                CConstruction temp = new CConstruction();
                                temp.setConstructionInstance(this);
                                PointF actCurrentPoint = temp.checkVerticalShift(new PointF(float.Parse(xVal), float.Parse(yVal)), "", e.RowIndex);
                                if (actCurrentPoint.X != float.Parse(xVal))
                                {
                                    xVal = actCurrentPoint.X.ToString();
                                    yVal = actCurrentPoint.Y.ToString();
                                    mustActionAccur = true;

                                    this.dgPoints[BELVOLIO.Util.Constants.ColXDGrPntColF, e.RowIndex].Value = xVal;
                                    this.dgPoints[BELVOLIO.Util.Constants.ColYDGrPntColF, e.RowIndex].Value = yVal;
                                }
                                else
                                {
                                    actRow[BELVOLIO.Util.Constants.ColXDGrPntColF] = actRowClickedXVal;
                                    actRow[BELVOLIO.Util.Constants.ColYDGrPntColF] = actRowClickedYVal;
                                    return;
                                }
                            }
                        }
                        else if (float.Parse(prevX) > float.Parse(actRow[BELVOLIO.Util.Constants.ColXDGrPntColF].ToString()))
                        {
                            // An X smaller than the previous row's X breaks the order. Yes
                            // re-sorts the horizon's points and uses the returned index as the
                            // point number. No restores the baseline X and Y and stops.
                            if (!this.IsPlayingMacro)
                            {
                                if (System.Windows.Forms.MessageBox.Show("Die Konstruktion ist verfahren! Können die X-Werte der Konstruktion in Ordnung gesetzt werden?", "OK?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    int sortedIdx = this.tabV.sortPointViewHorizon(actSelectedHorizonID, actRow[BELVOLIO.Util.Constants.ColXDGrPntColF].ToString());
                                    stringNr = sortedIdx.ToString();
                                    mustActionAccur = true;
                                }
                                else
                                {
                                    actRow[BELVOLIO.Util.Constants.ColXDGrPntColF] = actRowClickedXVal;
                                    actRow[BELVOLIO.Util.Constants.ColYDGrPntColF] = actRowClickedYVal;
                                    return;
                                }
                            }
                        }
                        else
                        if (isTypeChanged)
                        {
                            mustActionAccur = true;
                        }
                    }
                    else if (prevX == "")
                    {
                        // The first row mirrors the last-row case against the next row: equal X
                        // runs the vertical-shift check, and an X greater than the next row's X
                        // asks whether to re-sort.
                        if (float.Parse(nextX) == float.Parse(actRow[BELVOLIO.Util.Constants.ColXDGrPntColF].ToString()))
                        {
                            if (!this.IsPlayingMacro)
                            {
                                CConstruction temp = new CConstruction();
                                temp.setConstructionInstance(this);
                                PointF actCurrentPoint = temp.checkVerticalShift(new PointF(float.Parse(xVal), float.Parse(yVal)), "", e.RowIndex);
                                if (actCurrentPoint.X != float.Parse(xVal))
                                {
                                    xVal = actCurrentPoint.X.ToString();
                                    yVal = actCurrentPoint.Y.ToString();
                                    mustActionAccur = true;

                                    this.dgPoints[BELVOLIO.Util.Constants.ColXDGrPntColF, e.RowIndex].Value = xVal;
                                    this.dgPoints[BELVOLIO.Util.Constants.ColYDGrPntColF, e.RowIndex].Value = yVal;
                                }
                                else
                                {
                                    actRow[BELVOLIO.Util.Constants.ColXDGrPntColF] = actRowClickedXVal;
                                    actRow[BELVOLIO.Util.Constants.ColYDGrPntColF] = actRowClickedYVal;
                                    return;
                                }
                            }
                        }
                        else if (float.Parse(nextX) < float.Parse(actRow[BELVOLIO.Util.Constants.ColXDGrPntColF].ToString()))
                        {
                            if (!this.IsPlayingMacro)
                            {
                                if (System.Windows.Forms.MessageBox.Show("Die Konstruktion ist verfahren! Können die X-Werte der Konstruktion in Ordnung gesetzt werden?", "OK?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    int sortedIdx = this.tabV.sortPointViewHorizon(actSelectedHorizonID, actRow[BELVOLIO.Util.Constants.ColXDGrPntColF].ToString());
                                    stringNr = sortedIdx.ToString();
                                    mustActionAccur = true;
                                }
                                else
                                {
                                    actRow[BELVOLIO.Util.Constants.ColXDGrPntColF] = actRowClickedXVal;
                                    actRow[BELVOLIO.Util.Constants.ColYDGrPntColF] = actRowClickedYVal;
                                    return;
                                }
                            }
                        }
                        else
                        if (isTypeChanged)
                        {
                            mustActionAccur = true;
                        }
                    }
                    else if (float.Parse(prevX) == float.Parse(actRow[BELVOLIO.Util.Constants.ColXDGrPntColF].ToString()) ||
                        float.Parse(nextX) == float.Parse(actRow[BELVOLIO.Util.Constants.ColXDGrPntColF].ToString()))
                    {
                        // A middle row whose X equals either neighbour's X runs the same
                        // vertical-shift check as the end rows.
                        if (!this.IsPlayingMacro)
                        {
                            CConstruction temp = new CConstruction();
                            temp.setConstructionInstance(this);
                            PointF actCurrentPoint = temp.checkVerticalShift(new PointF(float.Parse(xVal), float.Parse(yVal)), "", e.RowIndex);
                            if (actCurrentPoint.X != float.Parse(xVal))
                            {
                                xVal = actCurrentPoint.X.ToString();
                                yVal = actCurrentPoint.Y.ToString();
                                mustActionAccur = true;

                                this.dgPoints[BELVOLIO.Util.Constants.ColXDGrPntColF, e.RowIndex].Value = xVal;
                                this.dgPoints[BELVOLIO.Util.Constants.ColYDGrPntColF, e.RowIndex].Value = yVal;
                            }
                            else
                            {
                                actRow[BELVOLIO.Util.Constants.ColXDGrPntColF] = actRowClickedXVal;
                                actRow[BELVOLIO.Util.Constants.ColYDGrPntColF] = actRowClickedYVal;
                                return;
                            }
                        }
                    }
                    else if (float.Parse(prevX) > float.Parse(actRow[BELVOLIO.Util.Constants.ColXDGrPntColF].ToString()) ||
                       float.Parse(nextX) < float.Parse(actRow[BELVOLIO.Util.Constants.ColXDGrPntColF].ToString()))
                    {
                        // A middle row out of order on either side asks whether to re-sort.
                        // Example: with X values 0, 5 and 10, editing the middle to 12 exceeds the
                        // next value and raises the prompt. Editing it to 10 runs the
                        // vertical-shift check, and editing it to 7 is stored only when
                        // isTypeChanged is set.
                        if (!this.IsPlayingMacro)
                        {
                            if (System.Windows.Forms.MessageBox.Show("Die Konstruktion ist verfahren! Können die X-Werte der Konstruktion in Ordnung gesetzt werden?", "OK?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                int sortedIdx = this.tabV.sortPointViewHorizon(actSelectedHorizonID, actRow[BELVOLIO.Util.Constants.ColXDGrPntColF].ToString());
                                stringNr = sortedIdx.ToString();
                                mustActionAccur = true;
                            }
                            else
                            {
                                actRow[BELVOLIO.Util.Constants.ColXDGrPntColF] = actRowClickedXVal;
                                actRow[BELVOLIO.Util.Constants.ColYDGrPntColF] = actRowClickedYVal;
                                return;
                            }
                        }
                    }
                    else
                    if (isTypeChanged)
                    {
                        mustActionAccur = true;
                    }

                    // mustActionAccur can be true with neither the insert flag nor isTypeChanged
                    // set, for an unmoved only row. In that case nothing is stored, but the
                    // horizon is still redrawn.
                    if (mustActionAccur)
                    {
                        // Inserted new point line with mouse
                        if (this.isActualPointRowNewlyInserted)
                        {
                            // Grid events are off while the point is stored, so the guarded
                            // handlers return at once during any grid changes the store makes.
                            this.useGridEvents = false;
                            // The station label comes from the selected station name parsed as a
                            // double, e.g. "12.5" gives "km 12.5" under a culture with a point as
                            // decimal sign. A name that doesn't parse throws here, outside any
                            // catch.
                            this.addNewConstructedPointToStock(ActSelectedHorizonID,
                                string.Format("km {0}", double.Parse(this.actSelectedStationName))
                                , this.actSelectedHorizonName
                                , stringNr
                                , type, xVal
                                , yVal
                                , Util.Constants.BeschriftungRazoConstruction
                                , false);
                            storeXMLFile();
                            this.useGridEvents = true;
                            this.isActualPointRowNewlyInserted = false;
                            this.tvQuerprofil.SelectedNode.ForeColor = Color.Black;
                        }
                        else if (isTypeChanged)
                        {
                            this.useGridEvents = false;
                            // A moved point is logged with old and new values in one string each,
                            // e.g. X "5 / 7" for a move from 5 to 7, under the construction-type
                            // label.
                            this.addNewConstructedPointToStock(ActSelectedHorizonID,
                                string.Format("km {0}", double.Parse(this.actSelectedStationName))
                                , this.actSelectedHorizonName
                                , stringNr
                                , type, this.actRowClickedXVal.ToString() + " / " + xVal
                                , this.actRowClickedYVal.ToString() + " / " + yVal
                                , Util.Constants.BeschriftungRazoConstructionTyp
                                , false);
                            storeXMLFile();
                            this.useGridEvents = true;
                        }

                        this.drawGraphics(actSelectedHorizonID, false);
                    }
                    else
                        return;
                }

                // Reached only after a change was acted on, since every other path returns first.
                this.enableControlsForExecution();
            }
        }

        /// <summary>
        /// Records the entered row's X and Y as the baseline, together with the horizon selected at
        /// that time. dgPoints_RowValidated compares against this baseline and restores it when the
        /// user refuses. While this handler runs, the other guarded handlers return at once; the
        /// posted cell change runs later, after the flag is set again.
        /// </summary>
        private void dgPoints_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (!this.useGridEvents)
                return;

            this.useGridEvents = false;

            // After a row failed validation, nothing is repositioned and the baseline stays as it
            // was.
            if (!this.hasPointRowErrors)
            {
                // Wenn die vorherige Zeile verworfen wurde, muss gerade davor gesetzt werden,
                // obwohl die Zelle nicht validiert wird:
                if (this.isPointRowDiscarded)
                {
                    // After the new row was discarded, a call to change for column 1 of the
                    // current row is posted. If posting throws, it is posted again for the row
                    // above. The flag is reset so this happens once per discard.
                    if (this.dgPoints.CurrentCell != null)
                    {
                        try
                        {
                            this.dgPoints.BeginInvoke(new ChangeRow(change),
                                                    new Object[] { this.dgPoints.CurrentCell.RowIndex, 1, this.dgPoints });
                        }
                        catch
                        {
                            this.dgPoints.BeginInvoke(new ChangeRow(change),
                                                    new Object[] { this.dgPoints.CurrentCell.RowIndex - 1, 1, this.dgPoints });
                        }

                        this.dgPoints.Focus();
                    }
                    this.isPointRowDiscarded = false;
                }

                // A newly inserted row gets no baseline. A cell that is null or doesn't parse
                // lands in the empty catch, and the previous baseline stays.
                if (!this.isActualPointRowNewlyInserted)
                {
                    try
                    {
                        this.actRowClickedXVal = float.Parse(this.dgPoints[BELVOLIO.Util.Constants.ColXDGrPntColF, e.RowIndex].Value.ToString());
                        this.actRowClickedYVal = float.Parse(this.dgPoints[BELVOLIO.Util.Constants.ColYDGrPntColF, e.RowIndex].Value.ToString());
                        this.actRowClickedHorizontID = this.actSelectedHorizonID;
                    }
                    catch (System.Exception) { }
                }
            }

            this.useGridEvents = true;

        }

        /// <summary>
        /// Datagrid on new row initializing for 'dgPoints'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dg_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // The number and type cells both get the number of rows in dataViewPoints, e.g. "5"
            // with five rows, and stringNr_org gets the ID getTableIDValue returns for the point
            // table. Setting isActualPointRowNewlyInserted makes dgPoints_RowEnter skip the
            // baseline and makes dgPoints_RowValidated store the row as a new point. If anything
            // throws, the exception is swallowed and the flag isn't set.
            if (!this.useGridEvents)
                return;

            try
            {
                String nrOfActSelectedPointsInTable = "";
                string parentUUID = "";
                if (dataViewPoints.Count < 2)
                {
                    nrOfActSelectedPointsInTable = dataViewPoints.Count.ToString();
                    parentUUID = actSelectedHorizonID.ToString();
                }
                else
                {
                    nrOfActSelectedPointsInTable = dataViewPoints.Count.ToString();
                    // With fewer than two rows the parent is the horizon itself; otherwise it is
                    // the second-to-last view row, e.g. view index 3 when there are five rows.
                    parentUUID = dataViewPoints[dataViewPoints.Count - 2][BELVOLIO.Util.Constants.ColElementUUIDTab].ToString();
                }

                int insertVal = int.Parse(nrOfActSelectedPointsInTable);

                int id = this.TabV.getTableIDValue(this.ds.Tables[BELVOLIO.Util.Constants.PointTableName], "stringNr_org");

                e.Row.Cells[Util.Constants.ColNrPntTab].Value = insertVal.ToString();
                e.Row.Cells[BELVOLIO.Util.Constants.ColElementUUIDTab].Value = parentUUID;
                e.Row.Cells[BELVOLIO.Util.Constants.ColIsStatPTypeDGrPntColF].Value = insertVal.ToString();
                e.Row.Cells["stringNr_org"].Value = id.ToString();

                this.isActualPointRowNewlyInserted = true;
            }

            catch (System.Exception) { }
        }
    }
}
