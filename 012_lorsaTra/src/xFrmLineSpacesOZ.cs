/*
 * Shows each OZ's line range in a grid built from a DataTable, lets the user change it, and saves
 * it through ozLineRowTools. On load the row counter is backed up with garvotorRowCounterTool and
 * the ranges are loaded from the project manager. When ranges already exist the grid opens
 * read-only; otherwise it opens for editing. Focusing a row copies that row's values into backup
 * fields, and ValidatingEditor uses them to check or undo a cell edit. Each button that changes
 * data calls ozLineRowTools, then fillTable and refreshSource to show the new state. isEditMode
 * marks unsaved changes; closing with it set asks first and restores the backup on confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using zendaZa;
using DevExpress.Utils;
using System.Data;

namespace lorsaTra
{
    /// <summary>
    /// Die Klasse <c>xFrmLineSpacesOZ</c> wird benutzt, um die Zeilennummern für die diversen OZ zu generieren
    /// </summary>
    public partial class xFrmLineSpacesOZ : XtraForm
    {
        /// <summary>
        /// Holds the range objects from the last fillTable call; each one becomes one row of
        /// dtDisplay, in the same order.
        /// </summary>
        private List<ozLineRows> lineListLocal = null;
        /// <summary>
        /// The grid's data source, and the table that is checked and saved. All code reads its
        /// columns by position 0 to 5, so their order must not change.
        /// </summary>
        private DataTable dtDisplay = new DataTable();

        public bool isCanceled = true;
        /// <summary>
        /// Set only by butDel_Click, so that closing after a full delete skips the unsaved-changes
        /// question.
        /// </summary>
        private bool isSilent = false;
        private bool isEditMode = false; //wird auf true gestellt, wenn eine Bearbeitung der Zeilenbereiche stattfindet
        /// <summary>
        /// Snapshot of the focused row, taken in gridViewOZ_FocusedRowChanged: values to restore
        /// when an edit is rejected, and the range used by butDivide_Click.
        /// </summary>
        private string endLineStrBackUp = "";
        private string actOZ = "";
        private int totalRows = 0;
        private int rowOfLast;
        private int endRowBackUp;
        private int startRowBackUp;


        /// <summary>
        /// class <c>xFrmLineSpacesOZ</c>-class-construtctor
        /// </summary>
        public xFrmLineSpacesOZ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Backs up the row counter before any change, so that FormClosing can restore it when the
        /// user discards changes.
        /// </summary>
        private void xFrmLineSpacesObject_Load(object sender, EventArgs e)
        {
            garvotorRowCounterTool.saveBackUp();

            // The order here fixes the indexes used everywhere: 0 OZ, 1 start line, 2 end line, 3
            // last-range text, 4 geometry extent, 5 utilisation.
            DataColumn colEP = dtDisplay.Columns.Add($"{"OZ"}", typeof(string));
            DataColumn colASP = dtDisplay.Columns.Add($"{"Anfangszeile"}", typeof(int));
            DataColumn colESP = dtDisplay.Columns.Add($"{"Endzeile"}", typeof(int));
            DataColumn coll = dtDisplay.Columns.Add($"{"letzter Bereich"}", typeof(string));
            DataColumn collE = dtDisplay.Columns.Add($"{"Umfang Geometrie"}", typeof(int));
            DataColumn collEa = dtDisplay.Columns.Add($"{"Auslastung %"}", typeof(double));

            fillTable();
            refreshSource();
            // With existing ranges, filling stays off and the grid starts read-only. Without any,
            // reset and delete are off and editing is switched on.
            if (zendaZa.ozLineRowTools.hasOzLineRows())
            {
                but_Fill.Enabled = false;
                setCtrls(true);
                setNoEdit();
            }
            else
            {
                setCtrls(false);
                // Setting Checked raises CheckedChanged, which calls setEdit, so the start, end
                // and last-range columns open for input.
                checkEdit.Checked = true;
            }
        }

        private void setCtrls(bool isEndabled)
        {
            but_ToStart.Enabled = isEndabled;
            butDel.Enabled = isEndabled;
        }

        /// <summary>
        /// Rebuilds all rows from the project manager's current list. The rows are cleared first,
        /// so calling it again does not add duplicates.
        /// </summary>
        private void fillTable()
        {

            lineListLocal = caltaBex.projectManagermentInterface._Instance.getLineSpaces();

            dtDisplay.Rows.Clear();
            DataRow row;
            foreach (ozLineRows lineRow in lineListLocal)
            {
                row = dtDisplay.NewRow();
                row[0] = lineRow.OZ;
                row[1] = lineRow.startLine;
                row[2] = lineRow.endLine;
                row[3] = lineRow.lastExport;
                row[4] = lineRow.utilisationAbs;
                row[5] = lineRow.utilisationPercent;
                dtDisplay.Rows.Add(row);
            }

        }

        /// <summary>
        /// Unbinds and rebinds the table, then renames columns 3 to 5. These captions replace the
        /// column names given in Load.
        /// </summary>
        private void refreshSource()
        {
            gridOZ.DataSource = null;
            gridOZ.DataSource = dtDisplay;
            gridViewOZ.Columns[3].Caption = "letzter Export (nur informativ)";
            gridViewOZ.Columns[4].Caption = "rechn. Zeilendifferenz";
            gridViewOZ.Columns[5].Caption = "rechn. Zeilen-Auslastung";
        }

        /// <summary>
        /// Locks all six columns and greys out OZ and the two computed columns, 4 and 5.
        /// </summary>
        private void setNoEdit()
        {
            gridViewOZ.Columns[0].OptionsColumn.ReadOnly = true;
            gridViewOZ.Columns[1].OptionsColumn.ReadOnly = true;
            gridViewOZ.Columns[2].OptionsColumn.ReadOnly = true;
            gridViewOZ.Columns[3].OptionsColumn.ReadOnly = true;
            gridViewOZ.Columns[4].OptionsColumn.ReadOnly = true;
            gridViewOZ.Columns[5].OptionsColumn.ReadOnly = true;

            gridViewOZ.Columns[0].AppearanceCell.BackColor = System.Drawing.Color.DarkGray;
            gridViewOZ.Columns[4].AppearanceCell.BackColor = System.Drawing.Color.DarkGray;
            gridViewOZ.Columns[5].AppearanceCell.BackColor = System.Drawing.Color.DarkGray;
        }

        /// <summary>
        /// Unlocks only start, end and last-range text. OZ and the computed columns are left as
        /// they are.
        /// </summary>
        private void setEdit()
        {

            gridViewOZ.Columns[1].OptionsColumn.ReadOnly = false;
            gridViewOZ.Columns[2].OptionsColumn.ReadOnly = false;
            gridViewOZ.Columns[3].OptionsColumn.ReadOnly = false;
        }

        /// <summary>
        /// Saves pending edits before leaving edit mode, and unchecks the box, which locks the grid
        /// again through CheckedChanged. isCanceled is set to false even when saving fails. The
        /// form stays open.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {

            isCanceled = false;

            if (isEditMode)
            {
                if (!saveAll())
                {
                    // Save failed: edit mode stays on and the box stays checked, so the user can
                    // correct the rows.
                    return;
                }
                isEditMode = false;
                checkEdit.Checked = false;
            }


            setCtrls(true);

        }

        /// <summary>
        /// The overlap check and table save run first. End lines are written only when both
        /// succeed.
        /// </summary>
        private bool saveAll()
        {

            if (!testAndSave()) { return false; }
            if (!zendaZa.ozLineRowTools.saveDataTableEndLines(dtDisplay)) { return false; }

            return true;
        }

        /// <summary>
        /// Stops at the first failure and shows the tool's message, so nothing is saved when ranges
        /// overlap.
        /// </summary>
        private bool testAndSave()
        {
            string meldung;

            if (zendaZa.ozLineRowTools.testDataTableOverlapping(dtDisplay, out meldung))
            {
                DialogResult result = garvotorMessageBox.ShowMessage(meldung, "Information");
                return false;
            }


            if (!zendaZa.ozLineRowTools.saveDataTable(dtDisplay, ref meldung))
            {
                garvotorMessageBox.ShowMessage(meldung, "Information");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Assigns new ranges to every row whose start line is 0, using the start and step from
        /// xFrmLineSpaceIni. Rows that already have a start are skipped.
        /// </summary>
        private void but_Fill_Click(object sender, EventArgs e)
        {
            xFrmLineSpaceIni dialog = new xFrmLineSpaceIni(dtDisplay.Rows.Count);
            DialogResult dialogResult = dialog.ShowDialog();
            if (dialog.isCanceled) { return; }

            int nextStart = dialog._start;
            int step = dialog._steps;

            // Rows get back-to-back ranges. With start 1000 and step 100, the first empty row gets
            // 1000 to 1099 and the next gets 1100 to 1199.
            foreach (DataRow dr in dtDisplay.Rows)
            {
                if (int.Parse(dr[1].ToString()) == 0)
                {
                    dr[1] = nextStart;
                    nextStart = nextStart + step;
                    dr[2] = (nextStart - 1);
                }
            }


            // Whatever the save result, end lines are reset and the grid is reloaded from the
            // stored data. Filled values that failed to save therefore disappear from view.
            bool result = testAndSave();
            ozLineRowTools.resetEndLine();
            fillTable();
            refreshSource();
            setCtrls(true);
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Resets utilisation only if ranges exist and the user confirms. Otherwise it shows a
        /// notice or does nothing.
        /// </summary>
        private void but_ToStart_Click(object sender, EventArgs e)
        {

            if (!ozLineRowTools.hasOzLineRows())
            {
                DialogResult dialogResult = garvotorMessageBox.ShowMessage("Nichts zu tun:\r\nEs liegen für keine OZ bisher Zeilenbereiche vor.", "Hinweis");
                return;
            }

            if (garvotorMessageBox.ShowMessage("Zeilen-Auslastung wieder auf 0 setzen?") == DialogResult.No) { return; }

            fillEnd();

        }

        /// <summary>
        /// Resets end lines through ozLineRowTools, then reloads the table and grid so the new
        /// values show.
        /// </summary>
        private void fillEnd()
        {
            ozLineRowTools.resetEndLine();
            fillTable();
            refreshSource();
        }

        /// <summary>
        /// Without edits, or after a delete, the form closes without asking. If the user chooses to
        /// discard changes, the row counter is restored from the backup taken in Load.
        /// </summary>
        private void xFrmLineSpacesObject_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isEditMode && !isSilent)
            {
                if (garvotorMessageBox.ShowMessage("Soll Programm ohne Speicherung\r\nvon Änderungen beendet werden?") == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    garvotorRowCounterTool.restoreBackUp();
                }


            }
        }

        /// <summary>
        /// Deletes every range assignment after confirmation and closes at once. isSilent skips the
        /// unsaved-changes question in FormClosing.
        /// </summary>
        private void butDel_Click(object sender, EventArgs e)
        {
            if (garvotorMessageBox.ShowMessage("Alle Zeilenbereich-Zuordnungen sollen endgültig gelöscht werden?") == DialogResult.No) { return; }
            ozLineRowTools.delAllRowSpaces();
            isSilent = true;
            isCanceled = false;
            Close();
        }

        private void checkEditRange_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit.Checked)
            {
                setEdit();
            }
            else
            {
                setNoEdit();
            }
        }

        /// <summary>
        /// Copies the newly focused row into the backup fields. Any exception, for example when no
        /// row is focused, is swallowed and the earlier values are kept.
        /// </summary>
        private void gridViewOZ_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            GridView gridView = sender as GridView;
            try
            {
                actOZ = gridView.GetFocusedRowCellValue(gridView.Columns[0]).ToString();
                totalRows = (int)gridView.GetFocusedRowCellValue(gridView.Columns[4]);
                startRowBackUp = (int)gridView.GetFocusedRowCellValue(gridView.Columns[1]);
                endRowBackUp = (int)gridView.GetFocusedRowCellValue(gridView.Columns[2]);
                endLineStrBackUp = gridView.GetFocusedRowCellValue(gridView.Columns[3]).ToString();
                // Reads the first four characters as a number only when the text is longer than
                // three characters.
                if (endLineStrBackUp != string.Empty)
                {
                    if (endLineStrBackUp.Length > 3)
                    {
                        bool check = int.TryParse(endLineStrBackUp.Substring(0, 4), out rowOfLast);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Exports the grid view as shown. If the dialog is cancelled the file name stays empty, so
        /// nothing is written.
        /// </summary>
        private void butExcel_Click(object sender, EventArgs e)
        {
            
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "xlsx(*.xlsx)|*.xlsx";
            saveFileDialog.ShowDialog();
            if (saveFileDialog.FileName != string.Empty)
            {
                gridOZ.MainView.ExportToXlsx(saveFileDialog.FileName);
            }
        }

        private void butPrintPDF_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "PDF(*.pdf)|*.pdf";
            DialogResult dialogResult = saveFileDialog.ShowDialog();
            if (saveFileDialog.FileName != string.Empty)
            {
                gridOZ.MainView.ExportToPdf(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Any validated cell edit sets isEditMode, even one that is later reverted. A rejected
        /// value is put back by assigning e.Value, not by cancelling the event.
        /// </summary>
        private void gridViewOZ_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            isEditMode = true;
            GridView gridView = sender as GridView;

            if (gridView.FocusedColumn == gridView.Columns[1])
            {
                // A start line cannot change once geometry uses the range (column 4 above 0); the
                // value is set back to the snapshot.
                if (totalRows > 0)
                {
                    DialogResult dialogResult = garvotorMessageBox.ShowMessage("Anfangszeile kann bearbeitet werden,\r\nwenn zugehörige Bemaßungen gelöscht werden.", "Hinweis");
                    e.Value = startRowBackUp;
                    return;
                }
                else if (endLineStrBackUp == string.Empty)
                {
                    // With no last range yet, it is seeded as "<start> Start". The leading-digit
                    // parse later reads the start line back from it, e.g. "1200 Start" gives 1200.
                    gridView.SetFocusedRowCellValue(gridView.Columns[3], e.Value.ToString() + " Start");
                }
            }

            // Two checks run in turn. The second overrides the first. With start 1000, last range
            // "1050 …" and input 900, the value first reverts to the snapshot and then becomes
            // 1000.
            if (gridView.FocusedColumn == gridView.Columns[2])
            {
                // Non-numeric input becomes 0, so it is rejected by the start-line check.
                int eingabeVal = inputVal(e.Value);
                int LastRow = 0;
                string endLineStr = gridView.GetFocusedRowCellValue(gridView.Columns[3]).ToString();
                if (endLineStr != string.Empty)
                {
                    if (endLineStr.Length > 0)
                    {
                        // The leading digits give the line of the last export. An empty or
                        // non-numeric text leaves LastRow at 0, so that check never blocks.
                        LastRow = leadingNumber(endLineStr);
                    }
                }

                if (eingabeVal < LastRow)
                {
                    DialogResult dialogResult = garvotorMessageBox.ShowMessage("Endzeile kann nicht kleiner sein\r\nals Zeile des letzten Kanales.", "Hinweis");
                    e.Value = endRowBackUp;
                }

                // eingabeVal is still the typed value here, even if the check above has already
                // reverted e.Value.
                int startVal = (int)gridView.GetFocusedRowCellValue(gridView.Columns[1]);
                if (eingabeVal < startVal)
                {
                    DialogResult dialogResult = garvotorMessageBox.ShowMessage("Endzeile kann nicht kleiner sein\r\nals Anfangszeile des Zeilenbereiches.", "Hinweis");
                    e.Value = startVal;
                    return;
                }
            }

            // Even after the value is reset to the snapshot, the range check below still runs on
            // that restored text.
            if (gridView.FocusedColumn == gridView.Columns[3])
            {
                if (totalRows > 0)
                {
                    DialogResult dialogResult = garvotorMessageBox.ShowMessage("Anfangszeile kann bearbeitet werden,\r\nwenn zugehörige Bemaßungen gelöscht werden.", "Hinweis");
                    e.Value = endLineStrBackUp;
                }

                string str = e.Value.ToString();
                if (str != string.Empty)
                {
                    if (str.Length > 0)
                    {
                        int endVal = (int)gridView.GetFocusedRowCellValue(gridView.Columns[2]);
                        int number;
                        number = leadingNumber(str);

                        if (number > endVal)
                        {
                            DialogResult dialogResult = garvotorMessageBox.ShowMessage("Eingabe ist nicht innerhalb des Zeilenbereiches", "Hinweis");
                            e.Value = endLineStrBackUp;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Failed parsing returns 0, not an error.
        /// </summary>
        private int inputVal(object cellval)
        {
            int eingabeVal;
            bool hasVal = int.TryParse(cellval.ToString(), out eingabeVal);

            return eingabeVal;
        }

        /// <summary>
        /// Parses only the leading digits. "1200 Start" gives 1200. Text with no leading digit, or
        /// digits beyond int range, gives 0 because TryParse fails.
        /// </summary>
        private static int leadingNumber(string text)
        {
            int i = 0;
            while (i < text.Length && char.IsDigit(text[i])) { i++; }
            int value;
            int.TryParse(text.Substring(0, i), out value);
            return value;
        }

        /// <summary>
        /// Saves and reloads only when there are unsaved edits. isEditMode stays set afterwards, so
        /// closing will still ask.
        /// </summary>
        private void butRefresh_Click(object sender, EventArgs e)
        {
            if (isEditMode == true)
            {
                if (!saveAll()) { return; }
                fillTable();
                refreshSource();
            }
            else
            {
                DialogResult dialogResult = garvotorMessageBox.ShowMessage("keine Änderungen aufgetreten,\r\nalso auch keine Aktuallisierung möglich", "Hinweis");
            }
        }

        private void butDivide_Click(object sender, EventArgs e)
        {
            if (actOZ != string.Empty)
            {
                // The divide dialog needs more than one line of room. A focused range of 1000 to
                // 1099 gives 99.
                int maxPos = endRowBackUp - startRowBackUp;
                if (maxPos > 1)
                {
                    Basis.xCtrlDivideRange xCtrlDivide = new Basis.xCtrlDivideRange(actOZ, maxPos, endRowBackUp);
                    garvotorForm dialog = new garvotorForm("Zeilenbereich teilen", false, false, true);
                    dialog.AddControl(xCtrlDivide);
                    DialogResult result = dialog.ShowDialog();

                    if (!xCtrlDivide.IsCanceled)
                    {
                        // The dialog's DivideNumber is passed to the focused OZ's data, then the
                        // part from DivideNumber + 1 up to the old end line is assigned to the
                        // position chosen in the dialog.
                        ozLineRowTools.actualisePageLineData(actOZ, xCtrlDivide.DivideNumber);
                        ozLineRowTools.setPageLineData(xCtrlDivide.selectedPos, xCtrlDivide.DivideNumber + 1, endRowBackUp);
                        fillTable();
                        refreshSource();
                        // Marks the change as unsaved, so closing asks and can restore the row
                        // counter backup.
                        isEditMode = true;
                    }
                }
                else
                {
                    DialogResult result = garvotorMessageBox.ShowMessage("Teilen nicht möglich,\r\nda zu wenig Zeilen", "Zeilenbereich");
                }
            }
        }

        /// <summary>
        /// Works on the focused OZ only. Nothing happens until a row has been focused.
        /// </summary>
        private void butDefineNew_Click(object sender, EventArgs e)
        {

            if (actOZ != string.Empty)
            {
                xCtrlNewRange xCtrlNew = new xCtrlNewRange();
                garvotorForm dialog = new garvotorForm("Neuen Zeilenbereich erzeugen für " + actOZ, false, false, true);
                dialog.AddControl(xCtrlNew);
                DialogResult result = dialog.ShowDialog();

                if (!xCtrlNew.isCanceled)
                {
                    // Passes the dialog's start and end to the focused OZ, then reloads and marks
                    // the form as having unsaved changes.
                    ozLineRowTools.actualisePageLineData(actOZ, xCtrlNew.start, xCtrlNew.end);
                    fillTable();
                    refreshSource();
                    isEditMode = true;
                }

            }
        }
    }
}
