/*
 * Lists every axis known to the axis manager in an editable grid, where the user picks which axes
 * to export and gives each a new integer id no greater than 99, then exports the picked axes to a
 * file. The constructor copies the axes into a DataTable bound to the grid, and the Load handler
 * then looks up the grid's generated columns by field name and configures them, so the column
 * fields stay null until Load has run. Cell edits and the apply button record bad ids as column
 * errors on the new-id column. The export runs only when every row's error text on that column
 * equals a fixed comparison string. Two check boxes form an either-or pair that sets the separator
 * flag passed to the export.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    public partial class xFormEasyAMExportAxes : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Backing table for the grid, with one row per axis and five columns: id, name, new id,
        /// selected, and the axis object itself.
        /// </summary>
        private DataTable axesTable;
        /// <summary>
        /// Rebuilt from the selected rows on every read of CheckedAxes.
        /// </summary>
        private List<AchsManager.Data.AxisObject> checkedAxes = new List<AchsManager.Data.AxisObject>();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAchse;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAchseName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAchseNeu;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnGewaehlt;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnObject;
        /// <summary>
        /// Starts true to match the designer's initially checked checkEditWithDecimal, and is kept
        /// in step by the two check box handlers.
        /// </summary>
        private bool isCommaSeparated = true;

        #region "Properties"

        public bool IsCommaSeparated
        {
            get { return isCommaSeparated; }
            set { isCommaSeparated = value; }
        }

        public List<AchsManager.Data.AxisObject> CheckedAxes
        {
            get
            {
                // The list is cleared and refilled on every read, including a list assigned
                // through the setter, so callers get only the current grid selection.
                checkedAxes.Clear();

                foreach (DataRow row in axesTable.Rows)
                {
                    if (row[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225240)].ToString() == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(144707))
                    {
                        // Each selected row yields a clone of its stored axis, so renumbering for
                        // the export leaves the manager's own axis objects untouched.
                        AchsManager.Data.AxisObject ao = ((AchsManager.Data.AxisObject)row[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225255)]).Clone();
                        ao.AxisID = row[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225268)].ToString().Trim();
                        // Assumes the new-id text parses as an integer, which
                        // checkForInvalidAxesIDs checks before the apply button reads this
                        // property.
                        ao.IntAxisID = int.Parse(row[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225268)].ToString().Trim());
                        checkedAxes.Add(ao);
                    }
                }

                return checkedAxes;
            }
            set { checkedAxes = value; }
        }

        #endregion

        #region "Constructor"

        public xFormEasyAMExportAxes()
        {
            InitializeComponent();

            // Called after InitializeComponent because it sets images on buttons that
            // InitializeComponent creates.
            setImages();

            axesTable = new DataTable();
            DataColumn columnId = axesTable.Columns.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225295), typeof(string));
            DataColumn columnName = axesTable.Columns.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225308), typeof(string));
            DataColumn columnNewName = axesTable.Columns.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225268), typeof(string));
            DataColumn columnSelectedRow = axesTable.Columns.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225240), typeof(bool));
            DataColumn columnObject = axesTable.Columns.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225255), typeof(AchsManager.Data.AxisObject));

            // Setting the grid's DataSource below lets the grid generate one column per table
            // column, which the Load handler then finds by the same field keys.
            foreach (AchsManager.Data.AxisObject ax in AchsManager.Data._Instance.listOfAxes)
            {
                DataRow row = axesTable.NewRow();
                row[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225295)] = ax.AxisID;
                row[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225308)] = ax.AidName;
                // Axes whose id is over 99 get a fixed placeholder as their proposed new id, so
                // the user must replace it, while ids of 99 or less are proposed unchanged. For
                // example, an axis with id 42 starts with new id 42, and one with id 150 starts
                // with the placeholder.
                if (ax.IntAxisID > 99)
                { row[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225268)] = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(201308); }
                else
                { row[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225268)] = ax.AxisID; }
                // Every row starts selected, which matches the designer's initially checked
                // checkEditAllAxes.
                row[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225240)] = true;

                // Keeps the original axis object in the row so CheckedAxes can clone it later.
                row[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225255)] = ax;

                axesTable.Rows.Add(row);
            }

            gridControl1.DataSource = axesTable;
        }

        #endregion

        public void setImages()
        {
            // Both button images are requested from the image manager at 24 by 24 pixels.
            but_Uebernehmen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(6813), true, 24, 24);
            simpleButton2.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(6909), true, 24, 24);
        }

        private void xFormEasyAMExportAxes_Load(object sender, EventArgs e)
        {
            #region "axesTable Columns

            gridColumnAchse = gridViewAxesExport.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225295)];
            // The original id and the axis object stay in the table for later lookups but are
            // hidden from the user.
            gridColumnAchse.Visible = false;

            gridColumnObject = gridViewAxesExport.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225255)];
            gridColumnObject.Visible = false;

            gridColumnAchseName = gridViewAxesExport.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225308)];
            gridColumnAchseName.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(201304);
            gridColumnAchseName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumnAchseName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

            gridColumnAchseNeu = gridViewAxesExport.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225268)];
            // The new-id column takes its caption from the same key that names the hidden id
            // column.
            gridColumnAchseNeu.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225295);
            gridColumnAchseNeu.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumnAchseNeu.DisplayFormat.FormatString = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225325);
            gridColumnAchseNeu.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumnAchseNeu.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // Setting MinWidth and MaxWidth to the same value fixes the column at 60 pixels.
            gridColumnAchseNeu.MinWidth = 60;
            gridColumnAchseNeu.MaxWidth = 60;

            gridColumnGewaehlt = gridViewAxesExport.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225240)];
            gridColumnGewaehlt.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(156296);
            gridColumnGewaehlt.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumnGewaehlt.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumnGewaehlt.MinWidth = 60;
            gridColumnGewaehlt.MaxWidth = 60;

            #endregion
        }

        private void checkEditAllAxes_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataRow row in axesTable.Rows)
            {
                // Writes the master box's state into every row, overwriting any selection made row
                // by row.
                row[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225240)] = checkEditAllAxes.Checked;
            }
        }

        private void gridViewAxesExport_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Makes the name column read-only. Editing stays open in the visible new-id and
            // selected columns.
            if (gridViewAxesExport.FocusedColumn == gridColumnAchseName)
            {
                e.Cancel = true;
            }
        }

        private void gridViewAxesExport_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Resetting first keeps colours from a previous cell from carrying over, because the
            // same appearance object can be reused across cells.
            e.Appearance.Reset();

            if (e.Column == gridColumnAchseName)
            {
                // Reads the hidden original id, not the new id, so the name stays red for an axis
                // whose id is over 99 even after the user has given it a valid new id. For
                // example, id 150 gives IndianRed and id 12 gives LightGray.
                if (int.Parse(gridViewAxesExport.GetRowCellValue(e.RowHandle, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225295)).ToString().Trim()) > 99)
                {
                    e.Appearance.BackColor = Color.IndianRed;
                }
                else
                {
                    e.Appearance.BackColor = System.Drawing.Color.LightGray;
                }
            }
        }

        /// <summary>
        /// Checks only selected rows, so unselected rows may keep any value. This method only sets
        /// errors and never clears them. Within this form, errors are cleared only in
        /// gridViewAxesExport_CellValueChanging.
        /// </summary>
        private void checkForInvalidAxesIDs()
        {
            foreach (DataRow row in axesTable.Rows)
            {
                if (row[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225240)].ToString() == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(144707))
                {
                    int newId;
                    // The checks run in order: first the fixed placeholder comparison, then a
                    // value that is not an integer or is above 99, and then a duplicate. Each
                    // selected row gets at most one of the first two errors.
                    if (row[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225268)].ToString().Trim() == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(86901))
                    {
                        row.SetColumnError(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225268), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225330));
                    }
                    else if (!int.TryParse(row[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225268)].ToString(), out newId) || newId > 99)
                    {
                        row.SetColumnError(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225268), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225439));
                    }
                    else
                    {
                        // Compares parsed integers, so texts such as 7 and 07 count as the same
                        // id. Because each of the two rows finds the other, both rows are marked.
                        foreach (DataRow other in axesTable.Rows)
                        {
                            int otherId;
                            if (other != row
                                && other[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225240)].ToString() == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(144707)
                                && int.TryParse(other[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225268)].ToString(), out otherId)
                                && otherId == newId)
                            {
                                row.SetColumnError(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225268), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225582));
                            }
                        }
                    }
                }
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Validation has to run first, because the loop below only reads the errors it has
            // just recorded.
            checkForInvalidAxesIDs();

            foreach (DataRow row in axesTable.Rows)
            {
                if (row.GetColumnError(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225268)) != A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(86901))
                {
                    // Leaves the form open so the user can see the marked cells and correct them.
                    return;
                }
            }

            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.InitialDirectory = WelvaNix.Projekt._Instance._Projektpfad;
            saveDialog.Filter = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225538);
            DialogResult result = saveDialog.ShowDialog();
            // The export runs only when the dialog's file name differs from the fixed comparison
            // string. The form closes in both cases.
            if (saveDialog.FileName != A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(86901))
            {
                // Reading CheckedAxes here builds the renumbered clones at the moment of export.
                AchsManager.Data._Instance.exportData(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225575), saveDialog.FileName, null, CheckedAxes, isCommaSeparated);
            }

            this.Close();
        }

        private void gridViewAxesExport_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // This event fires for edits in any editable column, so a selected check box toggle
            // also passes its value through this loop as text.
            string value = e.Value.ToString();
            // During the changing event the edited row still holds its old value, so the loop
            // compares the proposed value against every row's current new id, including the edited
            // row's own.
            foreach (DataRow row in axesTable.Rows)
            {
                if (value.Trim() != A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(86901))
                {
                    if (row[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225268)].ToString() == value)
                    { // der eingegebene Wert ist schon in der Liste vorhanden
                        if (row[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225240)].ToString() == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(144707))
                        {
                            row.SetColumnError(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225268), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225582));
                            continue;
                        }
                    }
                }
                // Every row that is not an unselected match, or not a selected match, has its
                // new-id error reset to the fixed comparison string.
                row.SetColumnError(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225268), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(86901));
            }
        }

        private void checkEditWithDecimal_CheckedChanged(object sender, EventArgs e)
        {
            // The partner's handler is detached while its Checked value is set here, so that
            // change does not call back into this pair, and it is attached again afterwards.
            checkEditWithoutDecimal.CheckedChanged -= new EventHandler(checkEditWithoutDecimal_CheckedChanged);

            // Exactly one of the two boxes ends up checked, and isCommaSeparated follows
            // checkEditWithDecimal.
            if (checkEditWithDecimal.Checked)
            {
                checkEditWithoutDecimal.Checked = false;
                isCommaSeparated = true;
            }
            else
            {
                checkEditWithoutDecimal.Checked = true;
                isCommaSeparated = false;
            }
            checkEditWithoutDecimal.CheckedChanged += new EventHandler(checkEditWithoutDecimal_CheckedChanged);
        }

        private void checkEditWithoutDecimal_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors checkEditWithDecimal_CheckedChanged with the roles swapped. Unchecking this
            // box checks the other one and sets the flag back to true.
            checkEditWithDecimal.CheckedChanged -= new EventHandler(checkEditWithDecimal_CheckedChanged);

            if (checkEditWithoutDecimal.Checked)
            {
                checkEditWithDecimal.Checked = false;
                isCommaSeparated = false;
            }
            else
            {
                checkEditWithDecimal.Checked = true;
                isCommaSeparated = true;
            }
            checkEditWithDecimal.CheckedChanged += new EventHandler(checkEditWithDecimal_CheckedChanged);
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Closes without exporting.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when it exists, then lets the base form
            // release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
