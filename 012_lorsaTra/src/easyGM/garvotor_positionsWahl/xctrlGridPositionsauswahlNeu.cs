using calvaTec.DataStructures;
using sytaTec;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.easyGM.garvotor_positionsWahl
{
    /// <summary>
    /// xctrlGridPositionsauswahlNeu represents a grid-based position selection control.
    /// This class is intended for displaying, filtering, and managing position data (e.g.,
    /// "Positionen", "LV-Einträge") for a given GM object. It provides UI interactions such as
    /// filtering, selecting a position, highlighting matching rows, and disabling rows based on
    /// specific criteria.
    /// </summary>
    public partial class xctrlGridPositionsauswahlNeu : UserControl
    {
        /// <summary>
        /// Gets or sets the current GM object used to retrieve data (e.g., positions).
        /// </summary>
        [Browsable(false)]
        public gmObjectBase CurrentGMObject { get; set; }

        /// <summary>
        /// A collection of positions derived from the <see cref="Leistungsverzeichnis.Instance"/>.
        /// </summary>
        private List<PositionStufe> positionen = new List<PositionStufe>();

        /// <summary>
        /// An in‐memory data table structure that holds position data before binding to the grid.
        /// </summary>
        private DataTable dataTablePositions = new DataTable();

        /// <summary>
        /// Holds the dataTablePositions as a dataview to manipulate it later with filters and bind it to the gridControl
        /// </summary>
        private DataView dataViewPositions;

        /// <summary>
        /// Tracks the currently selected positions (e.g., for highlight or marking).
        /// </summary>
        private List<PositionStufe> _SelectedPositions = new List<PositionStufe>();

        /// <summary>
        /// Initializes a new instance of the <see cref="xctrlGridPositionsauswahlNeu"/> class.
        /// Creates a data table, adds position columns, and configures the control.
        /// </summary>
        public xctrlGridPositionsauswahlNeu()
        {
            InitializeComponent();
            layoutControl1.BestFit();
            // The view wraps the table that is built here, so row filters from the text box act on
            // the same rows that getLVData fills later.
            dataViewPositions = new DataView(addColumnsToPositions());
        }

        /// <summary>
        /// Handles an event when the "Zugewiesener Stil" checkbox is toggled, and re-evaluates positions.
        /// </summary>
        /// <param name="sender">The source of the event, typically the checkEditZugewiesenerStil control.</param>
        /// <param name="e">An EventArgs instance containing event data.</param>
        private void checkEditZugewiesenerStil_CheckedChanged(object sender, System.EventArgs e)
        {
            DataTable dt = getLVData(CurrentGMObject);
        }

        /// <summary>
        /// Applies a filter to the displayed data based on user input in the text edit control.
        /// </summary>
        /// <param name="sender">The source of the key up event, typically textEditFilter.</param>
        /// <param name="e">Details about the key pressed.</param>
        private void textEditFilter_KeyUp(object sender, KeyEventArgs e)
        {
            string filterText = escapeLikeValue(textEditFilter.Text);
            // OZ is converted to string so LIKE works on it like on the text columns. All three
            // columns share the same escaped value, and a row shows if any one of them contains
            // it.
            dataViewPositions.RowFilter = "Convert(OZ, 'System.String') LIKE '%" + filterText + "%' OR Text LIKE '%" + filterText + "%' OR Langtext LIKE '%" + filterText + "%'";
        }

        /// <summary>
        /// Escapes quotes and wildcard characters so that the value can be used inside a LIKE expression.
        /// </summary>
        /// <param name="value">The raw text entered by the user.</param>
        /// <returns>The escaped text.</returns>
        private static string escapeLikeValue(string value)
        {
            var sb = new System.Text.StringBuilder();
            // A null text is treated as empty, which yields an empty filter value and so a LIKE
            // '%%' that matches every row.
            foreach (char c in value ?? string.Empty)
            {
                // DataView filter syntax treats * and % as wildcards and [ ] as brackets, so each
                // is wrapped in brackets to match literally. Example: "50%" becomes "50[%]".
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Handles double-click events on the grid control, selecting a position if valid.
        /// </summary>
        /// <param name="sender">The target of the mouse double click event.</param>
        /// <param name="e">Event data for this mouse event.</param>
        private void gridControlPositionsauswahl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The focused row's unit is read so blocked units can be rejected before any
            // assignment.
            string oz = Convert.ToString(gridViewPositionsauswahl.GetListSourceRowCellValue(gridViewPositionsauswahl.GetFocusedDataSourceRowIndex(), "Einheit"));
            if (this.rowStateHelper1.Expression != null)
            {
                // A double-click on a row whose unit is listed in the blocked expressions does
                // nothing.
                if (this.rowStateHelper1.Expression.Contains(oz))
                    return;
            }

            // The position is looked up by OZ in the first column. A row with no matching position
            // in the current list ends the click without assigning.
            DataRow focusedRow = gridViewPositionsauswahl.GetFocusedDataRow();
            if (focusedRow == null) return;
            PositionStufe selectedPosition = this.positionen.FirstOrDefault(x => x.ValueOZ == focusedRow.ItemArray[0].ToString());
            if (selectedPosition == null) return;
            xctrlLeistungsverzeichnisSelection._Instance.fillGridControlWithSelectedPosition(selectedPosition, CurrentGMObject);
        }
        /// <summary>
        /// Selects a given position in the grid and scrolls to it.
        /// </summary>
        /// <param name="position">The <see cref="PositionStufe"/> to be selected and focused.</param>
        public void selectPosition(PositionStufe position)
        {
            if (position != null)
            {
                // The row handle of the position in the current view is used for selection and focus.
                int index = getRowHandle(position);
                gridViewPositionsauswahl.SelectRow(index);
                gridViewPositionsauswahl.FocusedRowHandle = index;
            }
        }

        private int getRowHandle(PositionStufe position)
        {
            for (int i = 0; i < dataViewPositions.Count; i++)
            {
                if (Convert.ToString(dataViewPositions[i]["OZ"]) == (position.ValueOZ ?? string.Empty))
                    return gridViewPositionsauswahl.GetRowHandle(i);
            }
            return DevExpress.XtraGrid.GridControl.InvalidRowHandle;
        }

        /// <summary>
        /// Retrieves the index of a row in <see cref="dataTablePositions"/> that matches the given position.
        /// </summary>
        /// <param name="position">The <see cref="PositionStufe"/> to search for in the data table.</param>
        /// <returns>The index of the row in the data table, or -1 if not found.</returns>
        private int getDataTableIndex(PositionStufe position)
        {
            // find the row in the DataTable based on the "OZ" (ValueOZ)
            var row = dataTablePositions.Select("OZ = '" + (position.ValueOZ ?? string.Empty).Replace("'", "''") + "'").FirstOrDefault();
            // IndexOf on a null row gives -1 when no row has that OZ.
            return dataTablePositions.Rows.IndexOf(row);
        }

        /// <summary>
        /// Adds standard columns (OZ, Einheit, Text, Langtext) to the data table for positions.
        /// </summary>
        /// <returns>The modified data table with the newly added columns.</returns>
        private DataTable addColumnsToPositions()
        {
            DataColumn dc = this.dataTablePositions.Columns.Add("OZ", typeof(string));
            dc.ReadOnly = true;
            dataTablePositions.Columns.Add("Einheit", typeof(string)).ReadOnly = true;
            dataTablePositions.Columns.Add("Text", typeof(string)).ReadOnly = true;
            dataTablePositions.Columns.Add("Langtext", typeof(string)).ReadOnly = true;

            // OZ is the primary key, so two rows with the same OZ cannot coexist. addRow checks
            // for duplicates first, so the later one is skipped instead of throwing.
            dataTablePositions.PrimaryKey = new DataColumn[] { dc };

            return this.dataTablePositions;
        }

        /// <summary>
        /// Populates <see cref="dataTablePositions"/> with position data from <see cref="Leistungsverzeichnis.Instance"/>
        /// and filters if "Zugewiesener Stil" is checked.
        /// </summary>
        /// <param name="gmobj">The current GM object for context.</param>
        /// <returns>A reference to <see cref="dataTablePositions"/> after population.</returns>
        private DataTable getLVData(gmObjectBase gmobj)
        {
            // Clearing first means every refresh rebuilds the table from scratch rather than
            // appending to the old rows.
            this.dataTablePositions.Clear();

            this.positionen = Leistungsverzeichnis.Instance.GetAllPositions();

            // The style filter replaces the full list instead of narrowing it. The positions kept
            // for double-click lookup follow the same choice.
            if (this.checkEditZugewiesenerStil.Checked)
                this.positionen = Leistungsverzeichnis.Instance.GetPositionsWithAssignedStyles().ToList();

            foreach (PositionStufe pos in this.positionen)
            {
                DataRow newRow = this.dataTablePositions.NewRow();
                newRow["OZ"] = pos.ValueOZ;
                newRow["Einheit"] = pos.Einheit;
                newRow["Text"] = pos.Kurztext;
                newRow["Langtext"] = pos.Langtext;

                // The unit check runs only when the "matching units" box is ticked. Otherwise
                // every position is listed.
                if (checkEditValidPositionsOnly.Checked)
                {

                    switch (gmobj)
                    {
                        // Area objects hide positions in m2, Stk, m3, l and None. Every other unit
                        // passes.
                        case gmObjectArea _ when
                            (pos.Einheit._GARVOTOR_Einheit != solvino.Einheiten.Einheit.m2 &&
                             pos.Einheit._GARVOTOR_Einheit != solvino.Einheiten.Einheit.Stck &&
                             pos.Einheit._GARVOTOR_Einheit != solvino.Einheiten.Einheit.m3 &&
                             pos.Einheit._GARVOTOR_Einheit != solvino.Einheiten.Einheit.l &&
                             pos.Einheit._GARVOTOR_Einheit != solvino.Einheiten.Einheit.keine):
                            addRow(newRow);
                            break;
                        // Line objects hide the same units except None, so positions without a
                        // unit stay visible for lines.
                        case gmObjectLine _ when
                            (pos.Einheit._GARVOTOR_Einheit != solvino.Einheiten.Einheit.m2 &&
                             pos.Einheit._GARVOTOR_Einheit != solvino.Einheiten.Einheit.Stck &&
                             pos.Einheit._GARVOTOR_Einheit != solvino.Einheiten.Einheit.m3 &&
                             pos.Einheit._GARVOTOR_Einheit != solvino.Einheiten.Einheit.l):
                            addRow(newRow);
                            break;


                        // Other object types, and a null object, get no unit filter at all.
                        default:
                            if (!(gmobj is gmObjectArea) && !(gmobj is gmObjectLine))
                                addRow(newRow);
                            break;
                    }
                }
                else
                {
                    addRow(newRow);
                }
            }
            // After every rebuild the sort is reset to OZ ascending, so a column sort chosen by
            // the user is lost.
            sortByColumnName("OZ");
            return this.dataTablePositions;
        }

        /// <summary>
        /// Highlights certain rows in the grid to indicate they are currently "selected."
        /// </summary>
        /// <param name="positionList">A list of <see cref="PositionStufe"/> objects to highlight.</param>
        public void highlightSelectedPositions(List<PositionStufe> positionList)
        {
            // The list is only stored. Rows pick up the highlight the next time RowCellStyle runs,
            // and a null list turns highlighting off.
            this._SelectedPositions = positionList;
        }

        /// <summary>
        /// Disables the rows whose unit matches one of the given expressions.
        /// </summary>
        /// <param name="expressions">An array of strings to match rows for disabling.</param>
        public void disableSpecificRowsByUnit(string[] expressions)
        {
            // The same expressions also decide which units a double-click rejects.
            this.rowStateHelper1.Expression = expressions;
        }

        /// <summary>
        /// Clears current sorting and sorts the grid by the specified column name.
        /// </summary>
        /// <param name="columnName">Name of the column to sort by.</param>
        private void sortByColumnName(string columnName)
        {
            // BeginSort and EndSort group the clear and the new sort into one re-sort. The finally
            // block makes sure EndSort runs even if the column lookup throws.
            gridViewPositionsauswahl.BeginSort();
            try
            {
                gridViewPositionsauswahl.ClearSorting();
                // This throws if the view has no column with this name, which is only true once
                // the data source is bound.
                gridViewPositionsauswahl.Columns[columnName].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
            finally
            {
                gridViewPositionsauswahl.EndSort();
            }
        }

        /// <summary>
        /// Called when this user control loads. Assigns the data source and populates data.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void xctrlGridPositionsauswahlNeu_Load(object sender, System.EventArgs e)
        {
            // In the designer there is no position data to load, so binding is skipped.
            if (this.DesignMode)
                return;


           // The data source is bound before filling so the grid has the OZ column when
           // sortByColumnName runs.
           this.gridViewPositionsauswahl.GridControl.DataSource = this.dataViewPositions;
           DataTable dt = getLVData(CurrentGMObject);
           BestFitColumns();


        }
        /// <summary>
        /// Dynamically resizes each column's width based on its contents.
        /// </summary>
        private void BestFitColumns()
        {
            // The width of every column is set from its content once, after the first fill.
            for (var c = gridViewPositionsauswahl.Columns.Count -1; c >= 0; c--)
            {
                gridViewPositionsauswahl.Columns[c].Width = gridViewPositionsauswahl.Columns[c].GetBestWidth();
            }
        }
        /// <summary>
        /// Updates the contents of <see cref="dataTablePositions"/> whenever the "ValidPositionsOnly" checkbox state changes.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void checkEditValidPositionsOnly_CheckedChanged(object sender, System.EventArgs e)
        {
            DataTable dt = getLVData(CurrentGMObject);
        }
        /// <summary>
        /// Custom code to style the background of rows in the grid view before they are drawn,
        /// e.g., to highlight selected positions or disable certain cells.
        /// </summary>
        /// <param name="sender">Event source (grid view).</param>
        /// <param name="e">Event arguments containing row and cell information.</param>
        private void gridViewPositionsauswahl_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            //set Backgroundcolor of rows for which the position is already being used
            bool isSelectedPosition = false;
            if (this._SelectedPositions != null)
            {
                foreach (PositionStufe position in this._SelectedPositions)
                {
                    // The OZ of the row being drawn is compared with the position's OZ, so sorting
                    // and filtering do not matter.
                    if (Convert.ToString(gridViewPositionsauswahl.GetRowCellValue(e.RowHandle, "OZ")) == (position.ValueOZ ?? string.Empty))
                    {
                        isSelectedPosition = true;
                    }
                }
            }
           
            if (isSelectedPosition)
            {
                // Convert.ToInt32(121.2) rounds to 121, so used positions get the accent green at
                // roughly half opacity. The focused-row color below is set afterwards and
                // overrides it.
                e.Appearance.BackColor = Color.FromArgb(Convert.ToInt32(121.2), 101, 179, 58);
            }

            //set Backgroundcolor of active row
            if (e.RowHandle == this.gridViewPositionsauswahl.FocusedRowHandle)
                e.Appearance.BackColor = Color.FromArgb(101, 179, 58);

            //disable rows whose strokenout font means they are not selectable and can cause runtime errors if assigned
            if (e.Appearance.Font.Strikeout)
                rowStateHelper1.DisableRow(e.RowHandle);

        }

        private void xctrlGridPositionsauswahl_VisibleChanged(object sender, System.EventArgs e)
        {
            if (DesignMode)
                return;

            // The data is reloaded each time the control becomes visible, so it reflects the
            // current object and position data.
            if (this.Visible)
            {
                DataTable dt = getLVData(CurrentGMObject);
            }
        }

        /// <summary>
        /// Adds the row to <see cref="dataTablePositions"/> unless a row with the same OZ is already present.
        /// </summary>
        /// <param name="newRow">The row to add.</param>
        private void addRow(DataRow newRow)
        {
            bool alreadyPresent = false;
            // The whole table is scanned and only the first column, OZ, is compared, so the cost
            // grows with the number of rows already present.
            for (int i = 0; i < dataTablePositions.Rows.Count; i++)
            {
                if (dataTablePositions.Rows[i].ItemArray[0].ToString() == newRow.ItemArray[0].ToString())
                    alreadyPresent = true;
            }

            if (!alreadyPresent)
                dataTablePositions.Rows.Add(newRow);
        }

    }
}
