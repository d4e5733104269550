/*
 * Dialog for choosing a horizon, stations on the selected axis and their point labels for export;
 * the choice is handed back through its properties. The constructor fills the horizon combo box
 * from a distinct-value table built in MainDataSet. On load, the station grid is bound and rows
 * matching the stations from getCheckedStationsTreeView are preselected. Each change of the grid
 * selection rebuilds the checked point list from the bodies matching the selected stations and the
 * horizon. Export copies the selection into fresh tables and clears IsCancelled before closing, so
 * callers check IsCancelled before reading DataTableTmpStations and DataTableTmpPoints.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using BELVOLIO.Fachkonzept;

namespace BELVOLIO.Visualisierung
{
    public partial class ExportSingleHorizon : Form
    {
        private easyQP mainForm;
        /// <summary>
        /// Stays true unless the export button completes, so closing through the other button or
        /// the window frame reports a cancel.
        /// </summary>
        private bool isCancelled = true;
        private DataTable dataTableTmpStations = new DataTable();
        private DataTable dataTableTmpPoints = new DataTable();

        /// <summary>
        /// Refers to the MainDataSet object and is passed by ref to DistinctHelper in the
        /// constructor, whose result is then read back from MainDataSet by table name.
        /// </summary>
        private DataSet tmpDataset = easyQP.Get().MainDataSet;

        #region Konstruktor

        public ExportSingleHorizon()
        {
            InitializeComponent();
            mainForm = easyQP.Get();
            DataTable dtHorizonteOFAxis = new DataTable();
            // With no axis selected, the horizon list falls back to every row of the Bahnkoerper
            // table instead of the horizons of one axis.
            if (mainForm.ActSelectedAxisID != "")
            {
                dtHorizonteOFAxis = easyQP.Get().TabV.getHorizonsOfCurrentAxis(mainForm.ActSelectedAxisID);
            }
            else
            {
                dtHorizonteOFAxis = easyQP.Get().MainDataSet.Tables[TableNames.Fachkonzept_Bahnkoerper];
            }

            // The loop below looks up the result in MainDataSet under the name "distinct
            // Bezeichnung", so it depends on SelectDistinct having stored its table there under
            // that name.
            AchsManager.DistinctHelper d = new AchsManager.DistinctHelper(ref tmpDataset);
            DataTable test =
                d.SelectDistinct("distinct Bezeichnung", dtHorizonteOFAxis, FieldNamesPaket.KUERZEL_HORIZONT);
            // Appends each layer's meaning to its code for display. HorizonName and the selection
            // handler cut the text at Datenhaltung.Tabellenverwaltung.horizonSeperator to get the code back.
            for (int i = 0;
                 i < easyQP.Get().MainDataSet.Tables["distinct Bezeichnung"].Rows.Count;
                 i++)
            {
                easyQP.Get().MainDataSet.Tables["distinct Bezeichnung"].Rows[i][FieldNamesPaket.KUERZEL_HORIZONT] =
                    easyQP.Get().MainDataSet.Tables["distinct Bezeichnung"].Rows[i][FieldNamesPaket.KUERZEL_HORIZONT]
                        ?.ToString()
                    + easyQP.Get()
                        .TabV.getHorizonMeaningFromDataSet(
                            easyQP.Get().MainDataSet.Tables["distinct Bezeichnung"].Rows[i][
                                    FieldNamesPaket.KUERZEL_HORIZONT]
                                .ToString());
            }

            // Typed text can be completed from the bound list items; the horizon code is later cut
            // from the text, not taken from the selected item.
            comboBoxHorizont.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBoxHorizont.AutoCompleteSource = AutoCompleteSource.ListItems;

            comboBoxHorizont.DataSource = easyQP.Get().MainDataSet.Tables["distinct Bezeichnung"];
            comboBoxHorizont.DisplayMember = FieldNamesPaket.KUERZEL_HORIZONT;
        }

        #endregion

        #region Properties

        public DataTable DataTableTmpPoints
        {
            get { return dataTableTmpPoints; }
            set { dataTableTmpPoints = value; }
        }

        public DataTable DataTableTmpStations
        {
            get { return dataTableTmpStations; }
            set { dataTableTmpStations = value; }
        }


        /// <summary>
        /// Read-only; false only after buttonExport_Click has filled the export tables.
        /// </summary>
        public bool IsCancelled
        {
            get { return isCancelled; }
        }


        /// <summary>
        /// Returns the combo box text up to the first horizonSeperator, trimmed, which drops the
        /// appended meaning; for a display text of code, separator and meaning only the code is
        /// returned. Text without the separator comes back unchanged and untrimmed.
        /// </summary>
        public string HorizonName
        {
            get
            {
                if (comboBoxHorizont.Text.Contains(Datenhaltung.Tabellenverwaltung.horizonSeperator))
                {
                    int endIndex = comboBoxHorizont.Text.IndexOf(Datenhaltung.Tabellenverwaltung.horizonSeperator);
                    return comboBoxHorizont.Text.Substring(0, endIndex).Trim();
                }

                return comboBoxHorizont.Text;
            }
        }

        #endregion

        #region Ereignisbehandlungsroutinen

        /// <summary>
        /// Builds the dialog result: one row per selected grid row in the station table and one row
        /// per checked item in the point table, then closes with IsCancelled false.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            // With no checked point the dialog stays open and IsCancelled stays true.
            if (checkedListBoxPoints.CheckedItems.Count == 0)
            {
                MessageBox.Show(Properties.Resources.ExportSingleHorizon_buttonExport_Click_Bitte_wählen_Sie_einen_Siebschnitt_aus_);
                return;
            }

            // New tables replace the fields, so an earlier table obtained through the properties
            // keeps its old rows.
            dataTableTmpStations = new DataTable();
            dataTableTmpStations.Columns.Add(FieldNamesPaket.NAME_STATION, typeof(string));
            DataColumn DOUBLE_VALUE = dataTableTmpStations.Columns.Add(FieldNamesPaket.ACHSBEZOGENE_BASISKOORDINATE,
                typeof(double));

            dataTableTmpPoints = new DataTable();
            DataColumn bezeichnung = dataTableTmpPoints.Columns.Add(FieldNamesPaket.NAME_LEERGEFAESS, typeof(string));

            DataRow row;
            for (int i = 0; i < dataGridViewSelectedStations.SelectedCells.Count; i++)
            {
                // Only cells of the coordinate column are used, so each selected row adds at most
                // one station.
                if (dataGridViewSelectedStations.SelectedCells[i].OwningColumn.Name ==
                    FieldNamesPaket.ACHSBEZOGENE_BASISKOORDINATE)
                {
                    row = dataTableTmpStations.NewRow();
                    // NAME_STATION is hidden in the grid, but its value is still read through the
                    // grid indexer.
                    row[FieldNamesPaket.NAME_STATION] = dataGridViewSelectedStations[FieldNamesPaket.NAME_STATION,
                        dataGridViewSelectedStations.SelectedCells[i].RowIndex].Value.ToString();
                    // The coordinate is parsed from the cell Value's string form in the current
                    // culture. It is not taken from the two-decimal display text.
                    row[FieldNamesPaket.ACHSBEZOGENE_BASISKOORDINATE] =
                        double.Parse(
                            dataGridViewSelectedStations[FieldNamesPaket.ACHSBEZOGENE_BASISKOORDINATE,
                                dataGridViewSelectedStations.SelectedCells[i].RowIndex].Value.ToString());
                    dataTableTmpStations.Rows.Add(row);
                }
            }

            for (int i = 0; i < checkedListBoxPoints.CheckedItems.Count; i++)
            {
                row = dataTableTmpPoints.NewRow();
                // GetItemText yields the label string that the selection handler added. It is
                // stored under NAME_LEERGEFAESS.
                row[FieldNamesPaket.NAME_LEERGEFAESS] = checkedListBoxPoints.GetItemText(checkedListBoxPoints.CheckedItems[i]);
                dataTableTmpPoints.Rows.Add(row);
            }

            isCancelled = false;
            Close();
        }


        /// <summary>
        /// Closes without touching isCancelled, so the caller sees a cancel.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Binds the station grid for the selected axis, shows only the coordinate column, then
        /// preselects rows whose coordinate equals a checked station.
        /// </summary>
        private void ExportSingleHorizon_Load(object sender, EventArgs e)
        {
            // Rows of FK_parSiebschnitt whose KUERZEL_KOERPER equals the selected axis ID, sorted
            // by NAME_STATION.
            DataTable dtTmp = easyQP.Get().createFilteredSortedDataTable(TableNames.FK_parSiebschnitt,
                FieldNamesFachkonzept.KUERZEL_KOERPER + " = '" + easyQP.Get().ActSelectedAxisID + "'",
                FieldNamesPaket.NAME_STATION,
                "", null);
            dataGridViewSelectedStations.DataSource = dtTmp;
            dataGridViewSelectedStations.Columns[FieldNamesPaket.ACHSBEZOGENE_BASISKOORDINATE].DefaultCellStyle.Format =
                "0.00";

            // Every column is hidden first, so the coordinate column, re-shown next, is the only
            // visible one.
            for (int i = 0; i < dataGridViewSelectedStations.Columns.Count; i++)
            {
                dataGridViewSelectedStations.Columns[i].Visible = false;
            }

            dataGridViewSelectedStations.Columns[FieldNamesPaket.ACHSBEZOGENE_BASISKOORDINATE].Visible = true;


            // Subscribed only after binding, so the binding itself does not rebuild the point
            // list; every selection change from here on does.
            dataGridViewSelectedStations.SelectionChanged += dataGridViewSelectedStations_SelectionChanged;

            dataGridViewSelectedStations.CurrentCell = dataGridViewSelectedStations[0, 0];
            ArrayList arlCheckedStations = easyQP.Get().getCheckedStationsTreeView();
            // Clears the selection that setting CurrentCell put on row 0, so row 0 stays selected
            // only if it matches a checked station.
            dataGridViewSelectedStations.Rows[0].Selected = false;

            // The list is read in steps of two, and each even index is parsed as a coordinate and
            // compared numerically with each grid row; for entries 12.5, a, 40.0, b only 12.5 and
            // 40.0 are looked up. The inner loop stops at the first matching row.
            for (int i = 0; i < arlCheckedStations.Count; i += 2)
            {
                for (int j = 0; j < dataGridViewSelectedStations.Rows.Count; j++)
                {
                    if (double.Parse(dataGridViewSelectedStations[FieldNamesPaket.ACHSBEZOGENE_BASISKOORDINATE, j].Value
                            .ToString()) == double.Parse(arlCheckedStations[i].ToString()))
                    {
                        // Each newly selected row fires SelectionChanged, which rebuilds the point
                        // list.
                        dataGridViewSelectedStations.Rows[j].Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the checked point list from the current grid selection and the horizon in the
        /// combo box; changing only the horizon does not run this.
        /// </summary>
        private void dataGridViewSelectedStations_SelectionChanged(object sender, EventArgs e)
        {
            string strHorizon = "";
            DataRow rowTmpDataTable;
            DataSet dsTmp = easyQP.Get().MainDataSet;
            DataTable dtTmpBodies = null;
            DataTable dtTmpRows = null;

            DataTable dtTmpUnionResult = new DataTable();
            DataColumn labelPoints = dtTmpUnionResult.Columns.Add(DataExchangeFieldNames.LABEL_LEERGEFAESS,
                typeof(string));

            // Same cut at horizonSeperator as HorizonName, giving the bare horizon code for the
            // filter below.
            if (comboBoxHorizont.Text.IndexOf(Datenhaltung.Tabellenverwaltung.horizonSeperator) != -1)
            {
                strHorizon = comboBoxHorizont.Text.Substring(0, comboBoxHorizont.Text.IndexOf(Datenhaltung.Tabellenverwaltung.horizonSeperator))
                    .Trim();
            }
            else
            {
                strHorizon = comboBoxHorizont.Text;
            }

            for (int i = 0; i < dataGridViewSelectedStations.SelectedCells.Count; i++)
            {
                if (dataGridViewSelectedStations.SelectedCells[i].OwningColumn.Name ==
                    FieldNamesPaket.ACHSBEZOGENE_BASISKOORDINATE)
                {
                    // The coordinate enters the filter in round-trip format with invariant
                    // culture, so the expression has a dot decimal and the exact stored value; in
                    // a comma-decimal culture a plain ToString would give 12,5, which the filter
                    // syntax would not read as one number.
                    dtTmpBodies = easyQP.Get().createFilteredSortedDataTable(TableNames.Fachkonzept_Bahnkoerper,
                        FieldNamesPaket.ACHSBEZOGENE_BASISKOORDINATE + " = " +
                        double.Parse(dataGridViewSelectedStations[FieldNamesPaket.ACHSBEZOGENE_BASISKOORDINATE,
                            dataGridViewSelectedStations.SelectedCells[i].RowIndex].Value.ToString())
                            .ToString("R", System.Globalization.CultureInfo.InvariantCulture) +
                        " AND " + FieldNamesPaket.KUERZEL_HORIZONT + " = '" + strHorizon + "'",
                        "",
                        "", null);

                    // Only the first matching body is used; a station with no body on this horizon
                    // adds no points.
                    if (dtTmpBodies.Rows.Count > 0)
                    {
                        // The body's KUERZEL_BAHNKOERPER is matched against KUERZEL_SIEBSCHNITT to
                        // collect that body's point labels, sorted by NAME_LEERGEFAESS.
                        dtTmpRows = easyQP.Get().createFilteredSortedDataTable(TableNames.FK_parSiebschnitt,
                            DataExchangeFieldNames.KUERZEL_SIEBSCHNITT + " = '" +
                            dtTmpBodies.Rows[0][FieldNamesPaket.KUERZEL_BAHNKOERPER].ToString() +
                            "'",
                            FieldNamesPaket.NAME_LEERGEFAESS,
                            "", null);

                        foreach (DataRow tmpDataRow in dtTmpRows.Rows)
                        {
                            rowTmpDataTable = dtTmpUnionResult.NewRow();
                            rowTmpDataTable[DataExchangeFieldNames.LABEL_LEERGEFAESS] =
                                tmpDataRow[DataExchangeFieldNames.LABEL_LEERGEFAESS].ToString();
                            dtTmpUnionResult.Rows.Add(rowTmpDataTable);
                        }
                    }
                }
            }
            
            // A DataSet cannot hold two tables with the same name, so the previous result is
            // removed before SelectDistinct stores the new one under this name.
            if (dsTmp.Tables.Contains(DatasetTableNames.ExportHRZPointTable))
            {
                dsTmp.Tables.Remove(DatasetTableNames.ExportHRZPointTable);
            }

            AchsManager.DistinctHelper d = new AchsManager.DistinctHelper(ref dsTmp);

            // Drops the repeated labels that arise when several selected stations share points.
            DataTable dtTmpResult =
                d.SelectDistinct(DatasetTableNames.ExportHRZPointTable, dtTmpUnionResult,
                    DataExchangeFieldNames.LABEL_LEERGEFAESS);

            // The list is rebuilt from scratch, so earlier checks are lost and every label starts
            // checked.
            checkedListBoxPoints.Items.Clear();

            for (int j = 0; j < dsTmp.Tables[DatasetTableNames.ExportHRZPointTable].Rows.Count; j++)
            {
                checkedListBoxPoints.Items.Add(
                    dsTmp.Tables[DatasetTableNames.ExportHRZPointTable].Rows[j][DataExchangeFieldNames.LABEL_LEERGEFAESS]
                        .ToString(), true);
            }
            // Keeps the select-all box in step with the fully checked list; if it was already
            // checked, no CheckedChanged fires.
            checkBoxSelectAll.Checked = true;
        }

        /// <summary>
        /// Checks or unchecks every point to match the box, so unchecking it clears the whole list.
        /// </summary>
        private void checkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxPoints.Items.Count; i++)
            {
                checkedListBoxPoints.SetItemChecked(i, checkBoxSelectAll.Checked);
            }
        }


        private void comboBoxHorizont_DropDown(object sender, EventArgs e)
        {
        }

        private void comboBoxHorizont_DropDownClosed(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
