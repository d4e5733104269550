/*
 * Handles the easyQP form's events for three grids and several menu items. The points grid
 * dgPoints shows its c_iV and c_iStat columns with three decimals, clears error marks on Escape,
 * redraws on Return and deletes the point at the row's coordinates on Delete. The curveband grid
 * dgBauleiter runs a chain of events: RowEnter records the row's start, end, radius and parameter,
 * CellValidating and RowValidating mark errors and set hasCurvebandRowErrors, and RowValidated
 * compares the row with the recorded values to decide whether tabV.createCB runs and the file is
 * stored. The flags preventCurvebandEventAtLoad, isActualCurvebandRowNewlyInserted and
 * isCurvebandRowDiscarded are shared across these handlers, so their order matters. The remaining
 * handlers highlight virtual stations in the surface grid and run point renaming, Excel import,
 * backup restore and unit conversion.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using BELVOLIO.Datenhaltung;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraToolbox;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;

namespace BELVOLIO.Visualisierung
{
	public partial class easyQP : Form
    {
        /// <summary>
        /// event raised if a key of the actual grid is pressed
        /// </summary>
        /// <remarks>
        /// If return pressed: Draw graphics "Redraw of graphics"
        /// If Escape pressed: Restore to origin
        /// If Deletekey pressed: Delete the selected point
        /// </remarks>
        /// <param name="sender">type: DataGridView</param>
        /// <param name="e">datagridview key event argument</param>
        private void dg_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // While useGridEvents is false every key is ignored here, so the grid and the drawing
            // stay as they are.
            if (!useGridEvents)
            {
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {//restore origin
                // Escape only clears the error marks on the row and its cells and resets the
                // newly-inserted flag; cell values are not put back by this code.
                if (dgPoints.CurrentRow != null)
                {
                    isActualPointRowNewlyInserted = false;
                    dgPoints.CurrentRow.ErrorText = null;
                    for (int i = 0; i < dgPoints.CurrentRow.Cells.Count; i++)
                    {
                        dgPoints.CurrentRow.Cells[i].ErrorText = null;
                    }
                    enableControlsForExecution();
                    toolStripStatusLabelErrorMessgage.Text = "";
                }
            }
            if (e.KeyCode == Keys.Delete)
            {
                //delete point
                try
                {
                    // Both cells are parsed here only to check that they hold numbers. The point
                    // passed to deleteSelPoint is parsed again from the same strings.
                    double pktX = 0;
                    double pktY = 0;
                    // A null current row or null cell value throws here; the empty catch below
                    // then swallows it, so Delete does nothing in that case.
                    string v = dgPoints.CurrentRow.Cells[BELVOLIOKonstanten.c_iV].Value.ToString();
                    string stat = dgPoints.CurrentRow.Cells[BELVOLIOKonstanten.c_iStat].Value.ToString();
                    // If either cell is not numeric, the handler calls itself with a synthetic
                    // Escape, which clears the error marks instead of deleting. Example: v = "abc"
                    // fails TryParse and takes the Escape path.
                    if (!double.TryParse(v, out pktX) || !double.TryParse(stat, out pktY))
                    {
                        System.Windows.Forms.KeyEventArgs ev = new System.Windows.Forms.KeyEventArgs(Keys.Escape);
                        dg_KeyDown(dgPoints, ev);
                    }
                    else
                    {
                        if (dgPoints.CurrentRow != null)
                        {
                            if (!dgPoints.CurrentRow.IsNewRow)
                            {
                                string key = dgPoints.CurrentRow.Cells[0].Value.ToString();
                                // IsConstructing and constructionString are set just for the
                                // duration of the deletion and reset right after it.
                                IsConstructing = true;
                                constructionString = "Punkt löschen";

                                // Both coordinates are rounded to three decimals, matching the F3
                                // display of these columns. Example: v = "12.34567" becomes 12.346
                                // and stat = "5.1" becomes 5.1.
                                deleteSelPoint(new PointF((float)Math.Round(float.Parse(v), 3), (float)Math.Round(float.Parse(stat), 3)), false);

                                IsConstructing = false;
                                constructionString = "";
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                //refresh graphics
                e.Handled = true;
                // The key is marked as handled, then the graphics are redrawn with an empty first
                // argument and true.
                drawGraphics("", true);
            }
        }


        /// <summary>
        /// catches formatting expection for datagridview points
        /// </summary>
        /// <param name="sender">type DataGridView</param>
        /// <param name="e">no args</param>
        private void dgPoints_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }


        /// <summary>
        /// catches all cell formatting events of curveband grid
        /// formats the decimals
        /// </summary>
        /// <param name="sender">type DataGridView</param>
        /// <param name="e">value to format</param>
        private void dgPoints_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // While useGridEvents is false, values are shown exactly as stored.
            if (!useGridEvents)
            {
                return;
            }

            try
            {
                // Only the c_iV and c_iStat columns are reformatted, e.g. "5.1" is shown as
                // "5.100". A null or non-numeric value throws, the catch swallows it, and the cell
                // keeps its unformatted value.
                if (dgPoints.Columns[BELVOLIOKonstanten.c_iV].Index == e.ColumnIndex || dgPoints.Columns[BELVOLIOKonstanten.c_iStat].Index == e.ColumnIndex)
                {
                    string val = string.Format("{0:F3}",(double.Parse(e.Value.ToString())));
                    e.Value = val;
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Sets the current cell of the given datagridview
        /// </summary>
        /// <param name="rowIndex">select row</param>
        /// <param name="columnIndex">select column</param>
        /// <param name="dgTmp">datagridview going to be selected</param>
        private void change(int rowIndex, int columnIndex,DataGridView dgTmp)
        {
            try
            {
                // The DataGridView indexer takes column first, then row. An out-of-range index
                // throws and the catch leaves the current cell unchanged; RowEnter relies on this
                // when it asks for the row above row 0.
                dgTmp.CurrentCell = dgTmp[columnIndex, rowIndex];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// validates the datagridview curveband cells individually
        /// </summary>
        /// <param name="sender">type DataGridView</param>
        /// <param name="e">Newly entered string</param>
        private void dgBauleiter_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Validation is skipped while preventCurvebandEventAtLoad is set, which covers loading
            // and the node creation in RowValidated.
            if (!preventCurvebandEventAtLoad)
            {
                double m = 0;
                DataGridViewCell dvc = dgBauleiter[e.ColumnIndex, e.RowIndex];
                // Only cells in edit mode are checked. ErrorText is set but e.Cancel is never set,
                // so the user can leave the cell; RowValidating later collects these error texts.
                if (dvc.IsInEditMode)
                {
                    // The blank check comes before the numeric check, so an empty cell gets its
                    // own message instead of the numeric one.
                    if (e.FormattedValue.ToString().Trim() == "")
                    {
                        dvc.ErrorText = BELVOLIOKonstanten.c_sEmptyCellMdg;
                        return;
                    }
                    if (!double.TryParse(e.FormattedValue.ToString(), out m))
                    {
                        dvc.ErrorText = BELVOLIOKonstanten.c_sNumericalCellMdg;
                        return;
                    }

                    //grid contents valid?
                    if (e.ColumnIndex == dgBauleiter.Columns[BELVOLIOKonstanten.c_iAnfangsstation].Index)
                    {
                        // The start is compared only if the end cell of the same row parses. A
                        // start above the end is rejected, e.g. start 120 with end 100, while
                        // equal values pass because only ">" fails.
                        if (double.TryParse(dgBauleiter[BELVOLIOKonstanten.c_iEndstation, e.RowIndex].Value.ToString(), out m))
                        {
                            if (double.Parse(e.FormattedValue.ToString()) > double.Parse(dgBauleiter[BELVOLIOKonstanten.c_iEndstation, e.RowIndex].Value.ToString()))
                            {
                                dvc.ErrorText = BELVOLIOKonstanten.c_sStationOrderMdg;
                                return;
                            }
                        }
                        dvc.ErrorText = null;
                    }
                    else if (e.ColumnIndex == dgBauleiter.Columns[BELVOLIOKonstanten.c_iEndstation].Index)
                    {
                        // Mirrors the start check: an end below the start is rejected, e.g. end 80
                        // with start 100; equal values pass.
                        if (double.TryParse(dgBauleiter[BELVOLIOKonstanten.c_iAnfangsstation, e.RowIndex].Value.ToString(), out m))
                        {
                            if (double.Parse(e.FormattedValue.ToString()) < double.Parse(dgBauleiter[BELVOLIOKonstanten.c_iAnfangsstation, e.RowIndex].Value.ToString()))
                            {
                                dvc.ErrorText = BELVOLIOKonstanten.c_sStationOrderMdg;
                                return;
                            }
                        }
                        dvc.ErrorText = null;
                    }
                    else
                    {   //raumrichtung & bogenneigung
                        // The remaining columns only have to be non-empty and numeric.
                        dvc.ErrorText = null;
                    }
                }
            }
        }


        /// <summary>
        /// event called when the datagridview is abandon
        /// </summary>
        /// <param name="sender">type DataGridview</param>
        /// <param name="e">No args</param>
        private void dgBauleiter_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (!preventCurvebandEventAtLoad)
            {
                // The flag is recomputed for each row and then read by RowValidated and RowEnter,
                // which act only when it is false.
                hasCurvebandRowErrors = false;
                // A null first cell marks the row as faulty but does not cancel, so leaving the
                // row is still allowed.
                if (dgBauleiter[0, e.RowIndex].Value == null)
                {
                    hasCurvebandRowErrors = true;

                    enableControlsForExecution();
                    return;
                }
                // Leaving the uncommitted new row discards it. isCurvebandRowDiscarded makes the
                // next RowEnter move the current cell back up one row.
                if (dgBauleiter.Rows[e.RowIndex].IsNewRow)
                {
                    isActualCurvebandRowNewlyInserted = false;
                    isCurvebandRowDiscarded = true;

                    //now it's important to block the toolbars etc.
                    enableControlsForExecution();
                    return;
                }
                // A cell counts as faulty if it already has an error text from CellValidating or
                // if its formatted value is blank. Only blank cells receive the empty-cell message
                // here.
                foreach (DataGridViewCell dvc in dgBauleiter.Rows[e.RowIndex].Cells)
                {
                    if (!String.IsNullOrEmpty(dvc.ErrorText))
                    {
                        hasCurvebandRowErrors = true;
                    }
                    else if (dvc.FormattedValue.ToString().Trim() == "")
                    {
                        hasCurvebandRowErrors = true;
                        dvc.ErrorText = BELVOLIOKonstanten.c_sEmptyCellMdg;
                    }
                }
                if (hasCurvebandRowErrors)
                {
                    // e.Cancel keeps the user in this row until its errors are fixed or cleared
                    // with Escape.
                    dgBauleiter.Rows[e.RowIndex].ErrorText = BELVOLIOKonstanten.c_sRemainInRowMdg;
                    // error row is activated after leaving the row
                    e.Cancel = true;
                    return;
                }
                // All cells passed, so the row-level message is removed.
                dgBauleiter.Rows[e.RowIndex].ErrorText = null;
            }

        }

        /// <summary>
        /// event handler if row is left
        /// </summary>
        /// <param name="sender">type DataGridView</param>
        /// <param name="e">No args</param>
        private void dgBauleiter_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            // This handler does not check preventCurvebandEventAtLoad; it relies on
            // hasCurvebandRowErrors left by RowValidating.
            bool calcCurveBand = false;
            string anfStat = "";
            string endStat = "";
            string choord = "";
            string paraA = "";
            string raumrichtung = "";

            if (!hasCurvebandRowErrors)
            {
                //No errors in the row
                DataRow dr;
                try
                {
                    // The row is read from dataTableKurvenband at the grid's row index, and four
                    // values are turned into F3 strings for createCB. If the index is past the end
                    // or a value does not parse, the method returns without changes.
                    dr = dataTableKurvenband.Rows[e.RowIndex];
                    anfStat = string.Format("{0:F3}",(double.Parse(dr[BELVOLIOKonstanten.c_iAnfangsstation].ToString()))); 
                    endStat = string.Format("{0:F3}",(double.Parse(dr[BELVOLIOKonstanten.c_iEndstation].ToString()))); 
                    choord = string.Format("{0:F3}",(double.Parse(dr[BELVOLIOKonstanten.c_iRadius].ToString()))); 
                    paraA = string.Format("{0:F3}",(double.Parse(dr[BELVOLIOKonstanten.c_iParamA].ToString()))); 
                    raumrichtung = dr[BELVOLIOKonstanten.c_iRaumrichtung].ToString();
                }
                catch
                {
                    //it is impossible to convert, because the row has been delete
                    return;
                }
                // The start must be strictly below the end. Equal or reversed stations only
                // produce c_sWrongStationOrderMsg through setMessage.
                if (double.Parse(anfStat) < double.Parse(endStat))
                {
                    //start<end ok
                    if (!isActualCurvebandRowNewlyInserted)
                    {   //only rows isn't new and changed return true
                        // For an existing row, nodes are recalculated only if start, end, radius
                        // or parameter differ from the values recorded in RowEnter. Example: a row
                        // entered with radius 0 and left with radius 250 is recalculated. A change
                        // of the raumrichtung column alone does not trigger it.
                        calcCurveBand = false;
                        //new or changed?
                        if (double.Parse(dr[BELVOLIOKonstanten.c_iAnfangsstation].ToString()) != actCurvebandRowStartStation ||
                            (double.Parse(dr[BELVOLIOKonstanten.c_iEndstation].ToString()) != actCurvebandRowEndStation ||
                            double.Parse(dr[BELVOLIOKonstanten.c_iRadius].ToString()) != actCurvebandRowRadius ||
                            double.Parse(dr[BELVOLIOKonstanten.c_iParamA].ToString()) != actCurvebandRowParameter))
                        {
                            calcCurveBand = true;
                        }
                    }
                    else
                    {
                        // A newly inserted row is always calculated once. The flag is then
                        // cleared, so the next validation of the same row compares values instead.
                        calcCurveBand = true;
                        //row was deactivate
                        isActualCurvebandRowNewlyInserted = false;
                    }
                    if (calcCurveBand)
                    {
                        //generate new nodes
                        preventCurvebandEventAtLoad = true;
                        // preventCurvebandEventAtLoad stays set while nodes are created, which
                        // suppresses cell and row validation; it is reset on both exits below.
                        // Single quotes are doubled because the value sits inside a DataTable
                        // filter literal.
                        DataRow[] testArr = ds.Tables[BELVOLIOKonstanten.c_iTabCurveband].Select("ACHSID='" + raumrichtung.Replace("'", "''") + "'");
                        // The overlap check runs only when rows for this ACHSID already exist in
                        // the curveband table.
                        if (testArr.Length > 0)
                        {
                            //check order
                            for (int i = 0; i < dgBauleiter.Rows.Count; i++)
                            {
                                // Only rows above the edited one are checked. The first one whose
                                // end lies beyond the new start triggers the question. Example:
                                // the row above ends at 150 and the new row starts at 120, so 120
                                // < 150 asks; Yes continues past the loop, No aborts without
                                // creating anything.
                                if (i < e.RowIndex)
                                {//the values must be smaller
                                    if (double.Parse(anfStat) < double.Parse(dgBauleiter[BELVOLIOKonstanten.c_iEndstation, i].Value.ToString()))
                                    {
                                        if (MessageBox.Show(BELVOLIOKonstanten.c_sSebsequentCurvebandsMsg, BELVOLIOKonstanten.msgCaptionHint, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                        {
                                            preventCurvebandEventAtLoad = false;
                                            return;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        // createCB receives the F3-formatted strings. After creation the flag is
                        // released and the data is written with storeXMLFile.
                        String retKey = tabV.createCB(raumrichtung, anfStat, endStat, choord, paraA);
                        preventCurvebandEventAtLoad = false;
                        storeXMLFile();
                    }
                }
                else
                {//station mismatch
                    // Reached when start >= end, e.g. 200 to 150; nothing is created or stored.
                    setMessage(false, false, "", BELVOLIOKonstanten.c_sWrongStationOrderMsg, false);
                }
            }
        }


        /// <summary>
        /// event raise when a new row is entered
        /// </summary>
        /// <param name="sender">type DataGridView</param>
        /// <param name="e">cual args</param>
        private void dgBauleiter_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing is recorded after a faulty row, so the previous baseline stays in place for
            // RowValidated.
            if (!hasCurvebandRowErrors)
            {
                if (isCurvebandRowDiscarded)
                {
                    //mouseclick event isn't detected
                    if (dgBauleiter.CurrentCell != null)
                    {
                        // Setting CurrentCell directly inside a row-enter event is rejected by
                        // DataGridView as a reentrant call, so change is queued with BeginInvoke
                        // and runs after this event. It selects column 1 of the row above, e.g.
                        // row 5 becomes row 4.
                        IAsyncResult result = dgBauleiter.BeginInvoke(new ChangeRow(change),new object[]{ dgBauleiter.CurrentCell.RowIndex - 1,1,dgBauleiter});
                                               bool focused = dgBauleiter.Focus();
                        isCurvebandRowDiscarded = false;
                    }
                }
                //before last change could contain errors
                //take actual values
                try
                {
                    // These four values are the baseline that RowValidated compares against. If a
                    // parse fails, e.g. in a new row with empty cells, the assignments before it
                    // are kept and the remaining fields keep the previous row's values.
                    actCurvebandRowStartStation = double.Parse(dgBauleiter[BELVOLIOKonstanten.c_iAnfangsstation, e.RowIndex].Value.ToString());
                    actCurvebandRowEndStation = double.Parse(dgBauleiter[BELVOLIOKonstanten.c_iEndstation, e.RowIndex].Value.ToString());
                    actCurvebandRowRadius = double.Parse(dgBauleiter[BELVOLIOKonstanten.c_iRadius, e.RowIndex].Value.ToString());
                    actCurvebandRowParameter = double.Parse(dgBauleiter[BELVOLIOKonstanten.c_iParamA, e.RowIndex].Value.ToString());
                }
                catch (Exception)
                {
                    //do nothing, it could be a newly inserted row
                }
            }
        }

        /// <summary>
        /// event called when a new curveband row is added
        /// </summary>
        /// <param name="sender">type DataGridVewo</param>
        /// <param name="e">No args</param>
        private void dgBauleiter_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // The start station is copied from the end station of the row at index Count-2 of
            // dataTableKurvenband; with 3 rows that is row 1. With one row or none, no start is
            // filled in.
            if (dataTableKurvenband.Rows.Count > 1)
            {
                String tmps = dataTableKurvenband.Rows[dataTableKurvenband.Rows.Count - 2][BELVOLIOKonstanten.c_iEndstation].ToString();
                e.Row.Cells[BELVOLIOKonstanten.c_iAnfangsstation].Value = dataTableKurvenband.Rows[dataTableKurvenband.Rows.Count - 2][BELVOLIOKonstanten.c_iEndstation].ToString();
            }
            // Radius and parameter A default to "0.000", and the direction is taken from the
            // selected tree node through getNodeVal.
            e.Row.Cells[BELVOLIOKonstanten.c_iRadius].Value = "0.000";
            e.Row.Cells[BELVOLIOKonstanten.c_iParamA].Value = "0.000";
            e.Row.Cells[BELVOLIOKonstanten.c_iRaumrichtung].Value = getNodeVal(tvQuerprofil.SelectedNode);
            // Set so that RowValidated always creates nodes for this row instead of comparing
            // against a baseline.
            isActualCurvebandRowNewlyInserted = true;
        }

        /// <summary>
        /// event called when a key will be pressed
        /// </summary>
        /// <param name="sender">type DataGridView</param>
        /// <param name="e">event args</param>
        private void dgBauleiter_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Unlike the points grid, this handler does not check useGridEvents. Escape clears the
            // error marks and the newly-inserted flag but does not restore cell values.
            if (e.KeyCode == Keys.Escape)
            {	//restore origin
                isActualCurvebandRowNewlyInserted = false;
                dgBauleiter.CurrentRow.ErrorText = null;
                for (int i = 0; i < dgBauleiter.CurrentRow.Cells.Count; i++)
                {
                    dgBauleiter.CurrentRow.Cells[i].ErrorText = null;
                }
                enableControlsForExecution();
                return;
            }
            if (e.KeyCode == Keys.Delete)
            {
                if (!dgBauleiter.CurrentRow.IsNewRow)
                {
                    if (dgBauleiter.CurrentRow != null)
                    {
                        // The grid's start and end strings identify the row to delete in the
                        // curveband table. The match below is an exact string comparison, so "100"
                        // and "100.000" do not match.
                        string startStatVector = dgBauleiter.CurrentRow.Cells[BELVOLIOKonstanten.c_iAnfangsstation].Value.ToString();
                        string endStatVector = dgBauleiter.CurrentRow.Cells[BELVOLIOKonstanten.c_iEndstation].Value.ToString();
                        if (MessageBox.Show(BELVOLIOKonstanten.msgPartIn + startStatVector + BELVOLIOKonstanten.msgPartDwn +
                            endStatVector + BELVOLIOKonstanten.c_sProceedToDeleteMsg,BELVOLIOKonstanten.c_sConfirmDeleteCapt,MessageBoxButtons.YesNo,MessageBoxIcon.Question)== DialogResult.Yes)
                        {
                            // The first row whose start, end and axis all equal the selected row
                            // and actSelectedAxisID is removed.
                            for (int i = 0; i < ds.Tables[BELVOLIOKonstanten.c_iTabCurveband].Rows.Count; i++)
                            {
                                if (ds.Tables[BELVOLIOKonstanten.c_iTabCurveband].Rows[i][BELVOLIOKonstanten.c_iAnfangsstation].ToString() == startStatVector)
                                {
                                    if (ds.Tables[BELVOLIOKonstanten.c_iTabCurveband].Rows[i][BELVOLIOKonstanten.c_iEndstation].ToString() == endStatVector)
                                    {
                                        if (ds.Tables[BELVOLIOKonstanten.c_iTabCurveband].Rows[i][BELVOLIOKonstanten.c_iRaumrichtung].ToString() == actSelectedAxisID)
                                        {
                                            //adapt boundaries
                                            if (i != 0)
                                            {
                                                // Before an inner row is removed, the previous row
                                                // is extended to the next row's start, and its
                                                // radius and parameter A are reset to 0.000, when
                                                // both neighbours belong to the same axis. The
                                                // first and last rows are removed without adjusting
                                                // any neighbour.
                                                if (i != ds.Tables[BELVOLIOKonstanten.c_iTabCurveband].Rows.Count - 1 &&
                                                    ds.Tables[BELVOLIOKonstanten.c_iTabCurveband].Rows[i - 1][BELVOLIOKonstanten.c_iRaumrichtung].ToString() == actSelectedAxisID &&
                                                    ds.Tables[BELVOLIOKonstanten.c_iTabCurveband].Rows[i + 1][BELVOLIOKonstanten.c_iRaumrichtung].ToString() == actSelectedAxisID)
                                                {
                                                    // Example: rows 0–100, 100–200 and 200–300 on one
                                                    // axis; deleting i = 1 sets row 0's end to "200",
                                                    // taken from row 2's start, and its radius and
                                                    // parameter to "0.000", so no gap remains.
                                                    ds.Tables[BELVOLIOKonstanten.c_iTabCurveband].Rows[i - 1][BELVOLIOKonstanten.c_iEndstation] = ds.Tables[BELVOLIOKonstanten.c_iTabCurveband].Rows[i + 1][BELVOLIOKonstanten.c_iAnfangsstation].ToString();
                                                    ds.Tables[BELVOLIOKonstanten.c_iTabCurveband].Rows[i - 1][BELVOLIOKonstanten.c_iRadius] = "0.000";
                                                    ds.Tables[BELVOLIOKonstanten.c_iTabCurveband].Rows[i - 1][BELVOLIOKonstanten.c_iParamA] = "0.000";
                                                }
                                            }
                                            //remove row
                                            ds.Tables[BELVOLIOKonstanten.c_iTabCurveband].Rows.RemoveAt(i);
                                            // Only one row is removed; leaving the loop also
                                            // avoids walking indices that shifted after RemoveAt.
                                            break;
                                        }
                                    }
                                }
                            }
                            // The grid is repainted, then the changed table is written with
                            // storeXMLFile.
                            dgBauleiter.Refresh();
                            storeXMLFile();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// event raised when datagridviewexception occures
        /// </summary>
        /// <param name="sender">type DataGridViewerror</param>
        /// <param name="e">no args</param>
        private void dgBauleiter_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            // Each data error in this grid is shown in two message boxes: first the exception
            // details and context, then the column/row position. The null-conditional guards the
            // case where TargetSite is null.
            MessageBox.Show("Exception was thrown at DataGridViewException Handler" + e.Exception.StackTrace + "\n" + e.Context.ToString() + "\n" + e.Exception.Message + "||" +
                e.Exception.Source + "||" + e.Exception.TargetSite?.ToString());

            MessageBox.Show(e.ColumnIndex.ToString() + "/" + e.RowIndex.ToString());

        }



        /// <summary>
        /// eventhandler formatting the datagridview
        /// </summary>
        /// <param name="sender">type DataGridView</param>
        /// <param name="e">value to format</param>
        private void dgBauleiter_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Every column is formatted to three decimals when its value parses, e.g. "250" shows
            // as "250.000". Other values throw, the catch swallows it, and they are shown
            // unchanged.
            try
            {
                string val = string.Format("{0:F3}",(double.Parse(e.Value.ToString()))); 
                e.Value = val;
            }
            catch
            {
            }
        }

        /// <summary>
        /// datagridview totally virtual meanllos nodes with datasource arraylist
        /// draws a datagridview showing the totally virtual nodes that are not drawn
        /// </summary>
        /// <param name="sender">type DataGridView</param>
        /// <param name="e">value to format</param>
        private void dgSurface_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            bool found = false;
            try
            {
                // Only the R_HNV and L_HNV columns are checked; null values are left alone.
                if (dgSurface.Columns[e.ColumnIndex].Name == "R_HNV" || dgSurface.Columns[e.ColumnIndex].Name == "L_HNV")
                {//is left or right meanllos
                    if (e.Value != null)
                    {
                        string val = string.Format("{0:F3}",(double.Parse(e.Value.ToString()))); 
                        e.Value = val;
                        //locate utv nodes but not drawn
                        for (int i = 0; i < surfaceVirtualStationList.Count - 1; i = i + 2)
                        {
                            // surfaceVirtualStationList holds pairs: the station value at an even
                            // index and a position id at the odd index after it. The loop steps by
                            // two and stops before Count-1, so a trailing unpaired element is
                            // skipped. Example: [12.5, "P1", 30, "P2"] with actSelectedPosID "P2"
                            // compares the cell against 30.
                            if (surfaceVirtualStationList[i + 1].ToString() == actSelectedPosID)
                            {
                                // A matching station colours the cell light red. If the opposite
                                // side's cell is empty, it is filled with the same value so both
                                // sides show the station. Writing that value causes the other cell
                                // to be formatted as well.
                                if (double.Parse(val) == double.Parse(surfaceVirtualStationList[i].ToString()))
                                {
                                    e.CellStyle.BackColor = Color.FromArgb(255, 192, 192);
                                    found = true;
                                    if (dgSurface.Columns[e.ColumnIndex].Name == "R_HNV")
                                    {
                                        if (dgSurface["L_HNV", e.RowIndex].Value.ToString() == "")
                                        {
                                            dgSurface["L_HNV", e.RowIndex].Value = val;
                                        }

                                    }
                                    if (dgSurface.Columns[e.ColumnIndex].Name == "L_HNV")
                                    {
                                        if (dgSurface["R_HNV", e.RowIndex].Value.ToString() == "")
                                        {
                                            dgSurface["R_HNV", e.RowIndex].Value = val;
                                        }
                                    }

                                }
                            }
                        }
                        // Without a match the background is set back to white, so a station that
                        // no longer matches loses its highlight.
                        if (!found)
                        {
                            e.CellStyle.BackColor = Color.White;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
            }

        }

        /// <summary>
        /// dataGridview known exception
        /// </summary>
        /// <param name="sender">type DataGridView</param>
        /// <param name="e">value to format</param>
        private void dgPositions_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
        }

        private void liberLVVerwendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }


        private void toolbQuerprofil_Click(object sender, EventArgs e)
        {
            // Clicking the toolbox gives it the keyboard focus.
            toolbQuerprofil.Focus();
        }

        /// <summary>
        /// renaming of all entire points of selected stations
        /// </summary>
        private void punktnamenErzeugenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The dialog's IsCancelled property decides whether to continue; the DialogResult is
            // not checked.
            PointRenameSelectDialog prsd = new PointRenameSelectDialog();
            DialogResult diRes = prsd.ShowDialog();
            if (!prsd.IsCancelled)
            {
                // Renaming runs only after the user confirms a second time.
                if (MessageBox.Show(BELVOLIOKonstanten.c_sRenamingPointsMsg, BELVOLIOKonstanten.c_sRenamingPointsCapt, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // RenameType selects the scope. c_sActSections passes empty station and horizon,
                // c_sActStation passes the current station, c_sSelStation adds the current
                // horizon, and any other value renames the checked stations. The dialog's
                // radio-button choice is passed on in every case.
                switch (prsd.RenameType)
                {
                    case BELVOLIOKonstanten.c_sActSections: renameEmptyAndAutomaticPointMeanings("", "", prsd.isAllPointRenameRadiobuttonChecked); break;
                    case BELVOLIOKonstanten.c_sActStation: renameEmptyAndAutomaticPointMeanings(actSelectedStationID, "", prsd.isAllPointRenameRadiobuttonChecked); break;
                    case BELVOLIOKonstanten.c_sSelStation: renameEmptyAndAutomaticPointMeanings(actSelectedStationID, actSelectedHorizonName, prsd.isAllPointRenameRadiobuttonChecked); break;
                    default:
                        //alle markierten
                        ArrayList markedStats = Get().getCheckedStationsTreeView();
                        // The checked-stations list is read in pairs, and the odd-index entry is
                        // used as the station id. Example: four entries give ids at 1 and 3.
                        for (int i = 0; i < markedStats.Count; i = i + 2)
                        {
                            renameEmptyAndAutomaticPointMeanings(markedStats[i + 1].ToString(), actSelectedHorizonName, prsd.isAllPointRenameRadiobuttonChecked);
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Opens a folder explorer to select the excelfile
        /// </summary>
        private void miExcelImport_Click(object sender, System.EventArgs e)
        {
            // Any exception from the dialog or the reload is swallowed.
            try
            {
                ExcelImportDialog eid = new ExcelImportDialog(this);
                DialogResult diRes = eid.ShowDialog();
                if (!eid.IsCancelled)
                {
					// After a completed import, the tree is reloaded, expanded and empty point
					// names are filled in, in that order.
					loadTreeNodes();
					expandTreeNodes("", "");
					renameEmptyPointMeanings("", "");
				}
            }
            catch (System.Exception)
            {
            }
        }


        /// <summary>
        /// recover database backup file
        /// </summary>
        private void miRestoreBackup_Click(object sender, System.EventArgs e)
        {
            // The file dialog is shown only after the warning is answered with Yes.
            if (MessageBox.Show(BELVOLIOKonstanten.c_sSelectDbFileMsg, BELVOLIOKonstanten.c_sWarnCapt, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();

                // The filter's description and pattern are both built from
                // OwKonstanten.sNormalExt.
                openFileDialog1.Filter = "backup"+OwKonstanten.sNormalExt + "|*"+OwKonstanten.sNormalExt+"";
                openFileDialog1.Title = BELVOLIOKonstanten.c_sChooseDbFileCapt;
                openFileDialog1.InitialDirectory = this.actProjDirName + BELVOLIOKonstanten.c_sDatabaseSubPath;
                DialogResult dRes = openFileDialog1.ShowDialog();

                openFileDialog1.FileName = openFileDialog1.FileName;
                // A cancelled dialog leaves FileName empty, so nothing is restored.
                if (openFileDialog1.FileName.ToString().Trim() != "")
                {
                    string backUpPath = openFileDialog1.FileName.ToString();
                    string surfPath = "";
                    // The target path is built from the backup path: the backup's file name is
                    // replaced by the third-from-last path segment plus a backslash, then
                    // c_sDatabaseSubPath is removed.
                    string[] backUpPathSplitted = backUpPath.Split(new char[] { '\\' });
                    string replacer = backUpPathSplitted[backUpPathSplitted.Length - 3] + "\\";
                    string replacee = backUpPathSplitted[backUpPathSplitted.Length - 1];
                    surfPath = backUpPath.Replace(replacee, replacer);
                    surfPath = surfPath.Replace(BELVOLIOKonstanten.c_sDatabaseSubPath, "");

                    // The surface drawing is reset before its file is replaced.
                    resetSurfaceDraw();

                    // File.Copy without an overwrite flag throws if the target exists, so the
                    // existing file is deleted first.
                    if (File.Exists(surfPath))
                    {//delete orig file
                        File.Delete(surfPath);
                    }
                    //copy backup as xml file
                    File.Copy(backUpPath, surfPath);
                    // Deleting the backup is optional and asked separately; the project is then
                    // loaded from the restored path.
                    if (MessageBox.Show(BELVOLIOKonstanten.msgPartIn + backUpPath + BELVOLIOKonstanten.c_sDelBackupFileMsg,
                        BELVOLIOKonstanten.c_sDelBackupFileCapt, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {                      
                        File.Delete(backUpPath);
                    }
                    loadProjektClick(surfPath);
                  
                }
            }
        }

        /// <summary>
        /// Converts cm dimensions to mm
        /// </summary>
        private void miVerticalMM_Click(object sender, System.EventArgs e)
        {
			// The conversion runs first, then the point grid is enabled.
			constVerticalMM();
			enablePointGrid();
		}

    }
}
