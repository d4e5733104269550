/*
 * Lets the user edit an axis's station table in a grid while a 2D graphic control redraws the axis
 * after each change. The constructor chooses edit mode or new-axis mode from whether an AxisObject
 * is passed, builds a sorted working table from the axis geometry and binds it to the grid. Load
 * saves and turns off the axis label drawing flags, formats the grid columns and draws the axis;
 * FormClosing restores those flags and recalculates the axis. Grid events send the working table
 * through the axis's updateStationTableValues and redraw. Save writes the table back to the axis,
 * and Close asks before discarding unsaved edits.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static AchsManager.Data;
using GeometrieManager;
using WelvaNix;
using lorlaZa;
using garvotor_Imagemanagement;

namespace lorsaTra
{
    /// <summary>
    /// The grid, the ID and name boxes and the graphic control all read from or write to
    /// currentAxis and workTable, so every handler works on that shared pair.
    /// </summary>
    public class xFormEasyAMEnterAxis : XtraForm
    {
        /// <summary>
        /// Starts true. Cell edits and Delete set it to false and Save sets it back to true; Close
        /// asks for confirmation only while it is false.
        /// </summary>
        private bool isSaved = true;

        /// <summary>
        /// Set to false by ValidateRow only when it silently rejects an empty new row, so that
        /// InvalidRowException swallows that one message and sets it back to true.
        /// </summary>
        private bool showErrorMessage = true;

        /// <summary>
        /// Holds the axis's DrawAxisCalcLabels value as it was at Load, because Load switches it
        /// off; FormClosing puts it back.
        /// </summary>
        private bool saveCalcStationDrawStatus;

        /// <summary>
        /// Holds the axis's DrawAxisLabels value as it was at Load, restored in FormClosing the
        /// same way.
        /// </summary>
        private bool saveStationDrawStatus;

        /// <summary>
        /// True when the constructor received an existing axis. Close uses it to decide whether to
        /// pass the pre-edit copy back through the axis.
        /// </summary>
        private bool editMode;

        /// <summary>
        /// Assigned in Load from graphicControl2D.InitLocalGraphicModule. Handlers that can run
        /// before that test it for null and skip drawing.
        /// </summary>
        public graphicDataSourceModule GI;

        /// <summary>
        /// The table bound to the grid. It is replaced rather than edited in place whenever
        /// updateStationTableValues returns a table, and it is then bound again as the DataSource.
        /// </summary>
        private DataTable workTable = new DataTable();

        /// <summary>
        /// Used only in the constructor, to sort the geometry table before it is copied out with
        /// ToTable.
        /// </summary>
        private DataView workTableView;
        /// <summary>
        /// In edit mode, a Copy of the axis's AxisStationTable taken before any editing; for a new
        /// axis it stays an empty table.
        /// </summary>
        private DataTable cloneTable = new DataTable();

        /// <summary>
        /// The passed axis in edit mode; otherwise a fresh AxisObject that Save fills with ID and
        /// name.
        /// </summary>
        private AxisObject currentAxis = new AxisObject();

        /// <summary>
        /// This and the following column fields are looked up by name in Load and stay null until
        /// then. RowCellStyle and ShowingEditor compare grid columns against them by reference.
        /// </summary>
        private GridColumn gridColumnStation;

        private GridColumn gridColumnRadius;

        private GridColumn gridColumnRadiusBE;

        private GridColumn gridColumnParameter;

        private GridColumn gridColumnRechts;

        private GridColumn gridColumnHoch;

        private GridColumn gridColumnWinkel;

        private GridColumn gridColumnLengthCalc;

        private GridColumn gridColumnLengthStat;

        private GridColumn gridColumnTyp;

        private IContainer components;

        private DevExpress.XtraBars.BarManager barManager1;

        private DevExpress.XtraBars.BarDockControl barDockControlTop;

        private DevExpress.XtraBars.BarDockControl barDockControlBottom;

        private DevExpress.XtraBars.BarDockControl barDockControlLeft;

        private DevExpress.XtraBars.BarDockControl barDockControlRight;

        private DevExpress.XtraBars.BarButtonItem barButtonItemAxisSave;

        private DevExpress.XtraBars.BarButtonItem barLargeButtonItemAxisImportD50;

        private DevExpress.XtraBars.BarButtonItem barLargeButtonItemAxisExportD50;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;

        private graphicControl2D graphicControl2D;

        private DevExpress.XtraGrid.GridControl gridControlAxisStations;

        private GridView gridViewAxisStations;

        /// <summary>
        /// Editable only for a new axis; Save copies its trimmed text into AxisName and into
        /// AidName.
        /// </summary>
        private TextEdit textEditAchsename;

        /// <summary>
        /// Editable only for a new axis; Save requires it to be non-empty, parses it as an int and
        /// rejects values below 1.
        /// </summary>
        private TextEdit textEditAchseID;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAchseID;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAchsename;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAxes;

        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;

        private DevExpress.XtraBars.BarButtonItem barButtonItemExport;

        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveAxis;

        private DevExpress.XtraBars.BarButtonItem barButtonItemClose;

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAxis;

        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupWindow;

        private DevExpress.XtraBars.BarButtonItem barButtonItemZoom;

        /// <summary>
        /// Builds only the controls. No table is bound to the grid and currentAxis is an empty
        /// AxisObject, so the grid starts with no rows.
        /// </summary>
        public xFormEasyAMEnterAxis()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A null argument selects new-axis mode, with empty, enabled ID and name boxes and the
        /// import button enabled. A non-null argument selects edit mode, locks ID and name to the
        /// axis's values and keeps a copy of its station table.
        /// </summary>
        public xFormEasyAMEnterAxis(AxisObject currentAxisObjekt)
        {
            this.isSaved = true;
            this.showErrorMessage = true;
            this.workTable = new DataTable();
            this.cloneTable = new DataTable();
            this.currentAxis = new AxisObject();
            this.InitializeComponent();
            if (null != currentAxisObjekt)
            {
                this.editMode = true;
                this.currentAxis = currentAxisObjekt;
                // The copy is taken before any grid edit, so Close can pass the unedited stations
                // back through the axis when the user discards changes.
                this.cloneTable = this.currentAxis.AxisStationTable.Copy();
                Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225085);
                Bitmap bitmap = new Bitmap(Management._Instance.GetImage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225134), true, 48, 48));
                bitmap.SetResolution(16f, 16f);
                Icon = Icon.FromHandle(bitmap.GetHicon());
                textEditAchseID.Enabled = false;
                // The ID and name boxes are locked in edit mode, and Save's ID and name checks
                // never run here, because the title set above differs from the new-axis title.
                textEditAchseID.EditValue = currentAxisObjekt.AxisID;
                textEditAchsename.Enabled = false;
                textEditAchsename.EditValue = currentAxisObjekt.AxisName;
                barLargeButtonItemAxisImportD50.Enabled = false;
            }
            else
            {
                this.editMode = false;
                // Save compares the form's Text with this same value to detect new-axis mode, so
                // changing the title here also changes which branch Save takes.
                Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(223349);
                Bitmap bitmap = new Bitmap(Management._Instance.GetImage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225189), true, 48, 48));
                bitmap.SetResolution(16f, 16f);
                Icon = Icon.FromHandle(bitmap.GetHicon());
                textEditAchseID.Enabled = true;
                textEditAchseID.EditValue = "";
                textEditAchsename.Enabled = true;
                textEditAchsename.EditValue = "";
                barLargeButtonItemAxisImportD50.Enabled = true;
            }
            // The geometry table is sorted through a DataView and copied with ToTable. The grid is
            // therefore bound to a new sorted table, not to the one that initializeGeometry
            // returned.
            this.workTable = this.currentAxis.initializeGeometry();
            this.workTableView = new DataView(this.workTable);
            this.workTableView.Sort = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(208262);
            this.workTable = this.workTableView.ToTable();
            this.gridControlAxisStations.DataSource = this.workTable;
        }

        /// <summary>
        /// Exposes the axis that Save fills, so a caller can read it after the form closes.
        /// </summary>
        public AxisObject CurrentAxis
        {
            get
            {
                return this.currentAxis;
            }
            set
            {
                this.currentAxis = value;
            }
        }

        /// <summary>
        /// The pre-edit copy of the station table; replacing it changes what Close passes back
        /// through updateStationTableValues in edit mode.
        /// </summary>
        public DataTable CloneTable
        {
            get
            {
                return this.cloneTable;
            }
            set
            {
                this.cloneTable = value;
            }
        }

        /// <summary>
        /// The order matters here. The label flags are stored before they are cleared, GI must
        /// exist before drawCurrentAxis runs, and the column fields must be resolved before styling
        /// or editor events compare against them. Each lookup needs a column of that name in the
        /// bound table; a missing name leaves the field null, and the property access on the next
        /// line then throws.
        /// </summary>
        private void xFormEnterAxis_Load(object sender, EventArgs e)
        {
            this.saveCalcStationDrawStatus = this.currentAxis.DrawAxisCalcLabels;
            this.saveStationDrawStatus = this.currentAxis.DrawAxisLabels;
            this.currentAxis.DrawAxisCalcLabels = false;
            this.currentAxis.DrawAxisLabels = false;
            this.setImages();
            this.GI = this.graphicControl2D.InitLocalGraphicModule();
            this.gridColumnStation = this.gridViewAxisStations.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(25908)];
            this.gridColumnStation.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumnStation.DisplayFormat.FormatString = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(130636);
            this.gridColumnStation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // Sorting by clicking the Station header is switched off, so the grid keeps the order
            // that the constructor's DataView sort produced.
            this.gridColumnStation.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnRadius = this.gridViewAxisStations.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(25953)];
            this.gridColumnRadius.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumnRadius.DisplayFormat.FormatString = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(130636);
            this.gridColumnRadius.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // RadiusBE gets no display format because it is hidden further down.
            this.gridColumnRadiusBE = this.gridViewAxisStations.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(208306)];
            this.gridColumnParameter = this.gridViewAxisStations.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(80207)];
            this.gridColumnParameter.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumnParameter.DisplayFormat.FormatString = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(130636);
            this.gridColumnParameter.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // Station, Radius, Parameter and both length columns share one format string, Rechts
            // and Hoch share a second one, and Winkel uses a third.
            this.gridColumnRechts = this.gridViewAxisStations.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(201347)];
            this.gridColumnRechts.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumnRechts.DisplayFormat.FormatString = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(208323);
            this.gridColumnRechts.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumnHoch = this.gridViewAxisStations.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(201360)];
            this.gridColumnHoch.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumnHoch.DisplayFormat.FormatString = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(208323);
            this.gridColumnHoch.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumnWinkel = this.gridViewAxisStations.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(208328)];
            this.gridColumnWinkel.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumnWinkel.DisplayFormat.FormatString = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(208341);
            this.gridColumnWinkel.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumnLengthCalc = this.gridViewAxisStations.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(208371)];
            this.gridColumnLengthCalc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumnLengthCalc.DisplayFormat.FormatString = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(130636);
            this.gridColumnLengthCalc.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumnLengthStat = this.gridViewAxisStations.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(208386)];
            this.gridColumnLengthStat.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumnLengthStat.DisplayFormat.FormatString = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(130636);
            this.gridColumnLengthStat.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // Typ gets only a caption; like Winkel and the two length columns, it is greyed and
            // cannot be edited.
            this.gridColumnTyp = this.gridViewAxisStations.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1536)];
            this.gridColumnRadius.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(208285);
            this.gridColumnRadiusBE.Visible = false;
            this.gridColumnWinkel.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(208346);
            this.gridColumnLengthCalc.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(222790);
            this.gridColumnLengthStat.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(222833);
            this.gridColumnTyp.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(222872);
            this.gridViewAxisStations.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridViewAxisStations_FocusedRowChanged);
            // The first draw passes no row handle, so the whole axis is drawn through the overload
            // without a row.
            this.drawCurrentAxis();
        }

        /// <summary>
        /// Appearance is reset for every cell, so colours do not carry over between cells. Winkel,
        /// both length columns and Typ are grey. The two length columns turn IndianRed when their
        /// values differ by more than 0.002. For example, 12.345 against 12.348 gives 0.003 and
        /// turns red, while 12.345 against 12.346 gives 0.001 and stays grey. If either value is
        /// empty the comparison is skipped and the cell stays grey. Any exception from reading or
        /// parsing also leaves it grey. double.Parse uses the current culture.
        /// </summary>
        private void gridViewAxisStations_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            e.Appearance.Reset();
            if (e.Column == this.gridColumnWinkel || e.Column == this.gridColumnLengthCalc || e.Column == this.gridColumnLengthStat || e.Column == this.gridColumnTyp)
                e.Appearance.BackColor = Color.LightGray;
            if (e.Column == this.gridColumnLengthCalc || e.Column == this.gridColumnLengthStat)
            {
                try
                {
                    if (this.gridViewAxisStations.GetRowCellValue(e.RowHandle, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(208371)).ToString().Trim() != "" && this.gridViewAxisStations.GetRowCellValue(e.RowHandle, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(208386)).ToString().Trim() != "")
                    {
                        if (Math.Abs(double.Parse(this.gridViewAxisStations.GetRowCellValue(e.RowHandle, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(208371)).ToString().Trim()) - double.Parse(this.gridViewAxisStations.GetRowCellValue(e.RowHandle, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(208386)).ToString().Trim())) > 0.002)
                            e.Appearance.BackColor = Color.IndianRed;
                        else
                            e.Appearance.BackColor = Color.LightGray;
                    }
                }
                catch
                {
                    e.Appearance.BackColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// Cancels the editor for exactly the four columns that RowCellStyle paints grey, so grey
        /// cells are the ones that cannot be edited.
        /// </summary>
        private void gridViewAxisStations_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (this.gridViewAxisStations.FocusedColumn == this.gridColumnWinkel || this.gridViewAxisStations.FocusedColumn == this.gridColumnLengthCalc || this.gridViewAxisStations.FocusedColumn == this.gridColumnLengthStat || this.gridViewAxisStations.FocusedColumn == this.gridColumnTyp)
                e.Cancel = true;
        }

        /// <summary>
        /// A new-item row whose Station, Rechts and Hoch are all empty is rejected without a
        /// message. This covers a row holding only the two defaults from InitNewRow. Any other row
        /// needs all five fields non-empty, and each failed check attaches its message to the
        /// Station column held in column. If an exception is thrown, e.Valid keeps its incoming
        /// value.
        /// </summary>
        private void gridViewAxisStations_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            try
            {
                GridView gridView = sender as GridView;
                GridColumn column = gridView.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(25908)];
                string stationText = gridView.GetRowCellValue(e.RowHandle, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(25908)).ToString().Trim();
                string radiusText = gridView.GetRowCellValue(e.RowHandle, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(25953)).ToString().Trim();
                string parameterText = gridView.GetRowCellValue(e.RowHandle, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(80207)).ToString().Trim();
                string rechtsText = gridView.GetRowCellValue(e.RowHandle, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(201347)).ToString().Trim();
                string hochText = gridView.GetRowCellValue(e.RowHandle, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(201360)).ToString().Trim();
                // FocusedRowHandle is tested here rather than e.RowHandle, so the silent-reject
                // rule depends on the new-item row having focus.
                if (gridView.FocusedRowHandle == DevExpress.XtraGrid.GridControl.NewItemRowHandle)
                {
                    if (stationText == "" && rechtsText == "" && hochText == "")
                    {
                        e.Valid = false;
                        this.showErrorMessage = false;
                    }
                }
                if (e.Valid)
                {
                    if (stationText == "")
                    {
                        e.Valid = false;
                        gridView.SetColumnError(column, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(222893));
                    }
                    if (radiusText == "")
                    {
                        e.Valid = false;
                        gridView.SetColumnError(column, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(222962));
                    }
                    if (parameterText == "")
                    {
                        e.Valid = false;
                        gridView.SetColumnError(column, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(223031));
                    }
                    if (rechtsText == "")
                    {
                        e.Valid = false;
                        gridView.SetColumnError(column, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(223106));
                    }
                    if (hochText == "")
                    {
                        e.Valid = false;
                        gridView.SetColumnError(column, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(223183));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ignore mode discards the invalid row without the grid's message. The flag is then set
        /// back to true, so the next invalid row reports normally.
        /// </summary>
        private void gridViewAxisStations_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            if (!this.showErrorMessage)
            {
                e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
                this.showErrorMessage = true;
            }
        }

        /// <summary>
        /// KeyData is compared for equality, so Tab or Enter with a modifier key such as Shift does
        /// not match and keeps the grid's default behaviour.
        /// </summary>
        private void gridViewAxisStations_KeyDown(object sender, KeyEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (e.KeyData == Keys.Tab || e.KeyData == Keys.Return)
            {
                // In the Hoch column or any visible column to its right, Tab or Enter commits the
                // editor. It then moves to the next row, or adds a new row after the last one, and
                // focuses column 0, so each row is entered left to right.
                if (gridView.FocusedColumn.VisibleIndex >= gridView.Columns[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(201360)].VisibleIndex)
                {
                    gridView.CloseEditor();
                    if (!gridView.IsLastVisibleRow)
                        gridView.MoveNext();
                    else
                        gridView.AddNewRow();
                    gridView.FocusedColumn = gridView.Columns[0];
                    e.Handled = true;
                }
            }
            else if (e.KeyData == Keys.Delete)
            {
                // Delete removes the focused row without asking. The table is then passed through
                // updateStationTableValues and bound again, the same step that RowUpdated and Save
                // take, and the form is marked unsaved.
                gridView.DeleteRow(gridView.FocusedRowHandle);
                this.isSaved = false;
                this.workTable = this.currentAxis.updateStationTableValues(this.workTable);
                this.gridControlAxisStations.DataSource = this.workTable;
                if (null != this.GI)
                    this.drawCurrentAxis();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Radius and Parameter are prefilled with the same value. A new row therefore passes those
        /// two ValidateRow checks unless the user clears them, and a row holding only these two
        /// values still counts as empty under the new-row rule.
        /// </summary>
        private void gridViewAxisStations_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            this.gridViewAxisStations.SetRowCellValue(e.RowHandle, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(25953), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(94687));
            this.gridViewAxisStations.SetRowCellValue(e.RowHandle, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(80207), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(94687));
        }

        /// <summary>
        /// Runs after a row is committed. It recomputes and rebinds but does not redraw or touch
        /// isSaved, because CellValueChanged has already done both.
        /// </summary>
        private void gridViewAxisStations_RowUpdated(object sender, RowObjectEventArgs e)
        {
            this.workTable = this.currentAxis.updateStationTableValues(this.workTable);
            this.gridControlAxisStations.DataSource = this.workTable;
        }

        /// <summary>
        /// Redraws with the newly focused row handle, so the drawing follows the grid selection.
        /// </summary>
        private void gridViewAxisStations_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (null != this.GI)
                this.drawCurrentAxis(this.gridViewAxisStations.FocusedRowHandle);
        }

        /// <summary>
        /// Any cell change marks the form unsaved and redraws with the focused row.
        /// </summary>
        private void gridViewAxisStations_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            this.isSaved = false;
            if (null != this.GI)
                this.drawCurrentAxis(this.gridViewAxisStations.FocusedRowHandle);
        }

        /// <summary>
        /// -1 means no row: drawCurrentAxis(int) tests for exactly -1 to pick the overload that
        /// draws without a row.
        /// </summary>
        private void drawCurrentAxis() => this.drawCurrentAxis(-1);

        /// <summary>
        /// Recalculates the station labels, clears GI.GL and draws the axis into it, then redraws
        /// and zooms to fit. Any handle other than -1 goes to the row overload, including the
        /// new-item row's handle, which is not -1.
        /// </summary>
        private void drawCurrentAxis(int rowHandle)
        {
            this.currentAxis.calculateCalcStationLabeling();
            this.GI.GL.Clear();
            if (rowHandle == -1)
            {
                this.currentAxis.drawObject(this.GI.GL);
            }
            else
                this.currentAxis.drawObject(this.GI.GL, rowHandle);
            this.GI.RedrawNew();
            // ZoomAll runs on every draw, so each edit or focus change refits the view to the
            // whole axis.
            this.GI.ZoomAll();
        }

        /// <summary>
        /// Sets 48x48 images on the four ribbon buttons; Load calls it before the graphic module is
        /// set up.
        /// </summary>
        public void setImages()
        {
            barButtonItemExport.Glyph = Management._Instance.GetImage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(223256), true, 48, 48);
            barButtonItemSaveAxis.Glyph = Management._Instance.GetImage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(6813), true, 48, 48);
            barButtonItemClose.Glyph = Management._Instance.GetImage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(192334), true, 48, 48);
            barButtonItemZoom.Glyph = Management._Instance.GetImage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(67243), true, 48, 48);
        }

        /// <summary>
        /// The dialog result is not checked. An empty FileName, which is what a cancelled dialog
        /// leaves, returns early. Only currentAxis is exported; the list argument is null.
        /// </summary>
        private void barButtonItemExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Projekt._Instance._Projektpfad;
            saveFileDialog.Filter = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(223305);
            saveFileDialog.ShowDialog();
            if (!(saveFileDialog.FileName != ""))
                return;
            _Instance.exportData(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(223342), saveFileDialog.FileName, this.currentAxis, (System.Collections.Generic.List<AxisObject>)null, false);
        }

        /// <summary>
        /// In new-axis mode the ID must be non-empty, parse to an int of at least 1 (so "0" is
        /// rejected) and pass checkForValidAxisID. Only then are AxisID, IntAxisID, AxisName and
        /// AidName (ID, a separator, then name) set. In edit mode these checks are skipped and only
        /// the table is written.
        /// </summary>
        private void barButtonItemSaveAxis_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.Text == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(223349))
            {
                if (this.textEditAchseID.Text.Trim() == "")
                {
                    MessageBox.Show(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(99540));
                    return;
                }
                if (int.Parse(this.textEditAchseID.Text.Trim()) < 1)
                {
                    MessageBox.Show(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(223386));
                    return;
                }
                if (!_Instance.checkForValidAxisID(this.textEditAchseID.Text.Trim()))
                {
                    MessageBox.Show(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(223524));
                    return;
                }
                this.currentAxis.AxisID = this.textEditAchseID.Text.Trim();
                this.currentAxis.IntAxisID = int.Parse(this.textEditAchseID.Text.Trim());
                this.currentAxis.AxisName = this.textEditAchsename.Text.Trim();
                this.currentAxis.AidName = this.textEditAchseID.Text.Trim() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(85389) + this.textEditAchsename.Text.Trim();
            }
            // CloseEditor commits a value still open in a cell editor, so it is included in the
            // table written to AxisStationTable.
            this.gridViewAxisStations.CloseEditor();
            this.workTable = this.currentAxis.updateStationTableValues(this.workTable);
            this.currentAxis.AxisStationTable = this.workTable;
            this.CurrentAxis.calculateLabeling();
            this.isSaved = true;
        }

        /// <summary>
        /// With unsaved changes, Yes discards them and closes. In edit mode it first passes the
        /// pre-edit copy through updateStationTableValues. No keeps the form open. With no unsaved
        /// changes the form closes at once.
        /// </summary>
        private void barButtonItemClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!this.isSaved)
            {
                if (DialogResult.Yes == MessageBox.Show(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(223694), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(223928), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (this.editMode)
                        this.workTable = this.currentAxis.updateStationTableValues(this.cloneTable);
                    this.Close();
                }
            }
            else
                this.Close();
        }

        /// <summary>
        /// Redraws and refits without recalculating, for when the user has panned or zoomed the
        /// graphic.
        /// </summary>
        private void barButtonItemZoom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.GI.RedrawNew();
            this.GI.ZoomAll();
        }

        /// <summary>
        /// When AidName is the empty string, the label flags saved at Load are not restored and
        /// nothing is recalculated. Otherwise the flags are restored, every calculation station's
        /// TextDistancePoint is cleared and calculateData runs on the axis.
        /// </summary>
        private void xFormEasyAMEnterAxis_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.currentAxis.AidName == "")
                return;
            this.currentAxis.DrawAxisCalcLabels = this.saveCalcStationDrawStatus;
            this.currentAxis.DrawAxisLabels = this.saveStationDrawStatus;
            foreach (AxisCalculationStation calcStation in this.currentAxis.CalcStations)
                calcStation.TextDistancePoint = null;
            this.currentAxis.calculateData();
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a ribbon with one page holding an axis group (Export, Save, Zoom) and a window
        /// group (Close). A layout control stacks the ID box, the name box, a separator, the
        /// station grid and the graphic control. The grid allows added and deleted rows, with the
        /// new-item row at the bottom. Every grid handler, plus Load and FormClosing, is attached
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItemAxisSave = new DevExpress.XtraBars.BarButtonItem();
            this.barLargeButtonItemAxisImportD50 = new DevExpress.XtraBars.BarButtonItem();
            this.barLargeButtonItemAxisExportD50 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItemExport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveAxis = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemZoom = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupAxis = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupWindow = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.graphicControl2D = new lorlaZa.graphicControl2D();
            this.gridControlAxisStations = new DevExpress.XtraGrid.GridControl();
            this.gridViewAxisStations = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.textEditAchsename = new TextEdit();
            this.textEditAchseID = new TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemAchseID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAchsename = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAxes = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)this.barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ribbonControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gridControlAxisStations).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridViewAxisStations).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.textEditAchsename.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.textEditAchseID.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItemAchseID).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItemAchsename).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItemAxes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.simpleSeparator1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).BeginInit();
            this.SuspendLayout();
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = (Control)this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[3]
            {
        barButtonItemAxisSave,
        barLargeButtonItemAxisImportD50,
        barLargeButtonItemAxisExportD50
            });
            this.barManager1.MaxItemId = 12;
            this.barManager1.SharedImageCollectionImageSizeMode = DevExpress.Utils.SharedImageCollectionImageSizeMode.UseCollectionImageSize;
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new Size(907, 0);
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 601);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new Size(907, 0);
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new Size(0, 601);
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(907, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new Size(0, 601);
            this.barButtonItemAxisSave.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(223983);
            this.barButtonItemAxisSave.Id = 8;
            this.barButtonItemAxisSave.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224010);
            this.barLargeButtonItemAxisImportD50.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224053);
            this.barLargeButtonItemAxisImportD50.Id = 9;
            this.barLargeButtonItemAxisImportD50.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224100);
            this.barLargeButtonItemAxisExportD50.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224163);
            this.barLargeButtonItemAxisExportD50.Id = 10;
            this.barLargeButtonItemAxisExportD50.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224248);
            this.ribbonControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Blue;
            this.ribbonControl1.EmptyAreaImageOptions.ImagePadding = new Padding(26, 24, 26, 24);
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[5]
            {
        this.ribbonControl1.ExpandCollapseItem,
        barButtonItemExport,
        barButtonItemSaveAxis,
        barButtonItemClose,
        barButtonItemZoom
            });
            this.ribbonControl1.Location = new Point(0, 0);
            this.ribbonControl1.MaxItemId = 7;
            this.ribbonControl1.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(97535);
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[1]
            {
        ribbonPage1
            });
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office365;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.Size = new Size(907, 126);
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.barButtonItemExport.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(104429);
            this.barButtonItemExport.Description = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224311);
            this.barButtonItemExport.Id = 2;
            this.barButtonItemExport.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224358);
            this.barButtonItemExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExport_ItemClick);
            this.barButtonItemSaveAxis.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(6993);
            this.barButtonItemSaveAxis.Description = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224397);
            this.barButtonItemSaveAxis.Id = 3;
            this.barButtonItemSaveAxis.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224446);
            this.barButtonItemSaveAxis.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemSaveAxis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveAxis_ItemClick);
            this.barButtonItemClose.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(7025);
            this.barButtonItemClose.Description = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224489);
            this.barButtonItemClose.Id = 4;
            this.barButtonItemClose.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224526);
            this.barButtonItemClose.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClose_ItemClick);
            this.barButtonItemZoom.Caption = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(70259);
            this.barButtonItemZoom.Id = 6;
            this.barButtonItemZoom.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224563);
            this.barButtonItemZoom.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemZoom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemZoom_ItemClick);
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[2]
            {
        ribbonPageGroupAxis,
        ribbonPageGroupWindow
            });
            this.ribbonPage1.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(98156);
            this.ribbonPage1.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(7685);
            DevExpress.XtraBars.BarItemLink barItemLink1 = this.ribbonPageGroupAxis.ItemLinks.Add((DevExpress.XtraBars.BarItem)this.barButtonItemExport);
            DevExpress.XtraBars.BarItemLink barItemLink2 = this.ribbonPageGroupAxis.ItemLinks.Add((DevExpress.XtraBars.BarItem)this.barButtonItemSaveAxis);
            DevExpress.XtraBars.BarItemLink barItemLink3 = this.ribbonPageGroupAxis.ItemLinks.Add((DevExpress.XtraBars.BarItem)this.barButtonItemZoom, true);
            this.ribbonPageGroupAxis.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224598);
            this.ribbonPageGroupAxis.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(48913);
            this.ribbonPageGroupWindow.ItemLinks.Add((DevExpress.XtraBars.BarItem)this.barButtonItemClose);
            this.ribbonPageGroupWindow.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224637);
            this.ribbonPageGroupWindow.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(7637);
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add((Control)this.graphicControl2D);
            this.layoutControl1.Controls.Add((Control)this.gridControlAxisStations);
            this.layoutControl1.Controls.Add((Control)this.textEditAchsename);
            this.layoutControl1.Controls.Add((Control)this.textEditAchseID);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 126);
            this.layoutControl1.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(356);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(399, -867, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(907, 475);
            this.layoutControl1.TabIndex = 11;
            this.layoutControl1.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(356);
            this.graphicControl2D.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.graphicControl2D.Location = new Point(11, 245);
            this.graphicControl2D.Margin = new Padding(4, 4, 4, 4);
            this.graphicControl2D.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(124867);
            this.graphicControl2D.Size = new Size(885, 220);
            this.graphicControl2D.TabIndex = 4;
            this.gridControlAxisStations.Location = new Point(11, 75);
            this.gridControlAxisStations.MainView = (DevExpress.XtraGrid.Views.Base.BaseView)this.gridViewAxisStations;
            this.gridControlAxisStations.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224680);
            this.gridControlAxisStations.Size = new Size(885, 166);
            this.gridControlAxisStations.TabIndex = 3;
            this.gridControlAxisStations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1]
            {
        (DevExpress.XtraGrid.Views.Base.BaseView) this.gridViewAxisStations
            });
            this.gridViewAxisStations.GridControl = this.gridControlAxisStations;
            this.gridViewAxisStations.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224727);
            this.gridViewAxisStations.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewAxisStations.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewAxisStations.OptionsEditForm.PopupEditFormWidth = 686;
            this.gridViewAxisStations.OptionsNavigation.AutoFocusNewRow = true;
            this.gridViewAxisStations.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridViewAxisStations.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewAxisStations.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewAxisStations.OptionsView.ShowGroupPanel = false;
            this.gridViewAxisStations.RowCellStyle += new RowCellStyleEventHandler(this.gridViewAxisStations_RowCellStyle);
            this.gridViewAxisStations.ShowingEditor += new CancelEventHandler(this.gridViewAxisStations_ShowingEditor);
            this.gridViewAxisStations.InitNewRow += new InitNewRowEventHandler(this.gridViewAxisStations_InitNewRow);
            this.gridViewAxisStations.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridViewAxisStations_FocusedRowChanged);
            this.gridViewAxisStations.CellValueChanged += new CellValueChangedEventHandler(this.gridViewAxisStations_CellValueChanged);
            this.gridViewAxisStations.InvalidRowException += new InvalidRowExceptionEventHandler(this.gridViewAxisStations_InvalidRowException);
            this.gridViewAxisStations.ValidateRow += new ValidateRowEventHandler(this.gridViewAxisStations_ValidateRow);
            this.gridViewAxisStations.RowUpdated += new RowObjectEventHandler(this.gridViewAxisStations_RowUpdated);
            this.gridViewAxisStations.KeyDown += new KeyEventHandler(this.gridViewAxisStations_KeyDown);
            this.textEditAchsename.Location = new Point(108, 34);
            this.textEditAchsename.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224768);
            this.textEditAchsename.Size = new Size(788, 20);
            this.textEditAchsename.StyleController = (DevExpress.XtraEditors.IStyleController)this.layoutControl1;
            this.textEditAchsename.TabIndex = 2;
            this.textEditAchseID.Location = new Point(108, 10);
            this.textEditAchseID.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(100589);
            this.textEditAchseID.Properties.MaskSettings.Set(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(12886), (object)typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textEditAchseID.Properties.MaskSettings.Set(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(12917), (object)A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224803));
            this.textEditAchseID.Properties.MaskSettings.Set(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(12989), (object)A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224840));
            this.textEditAchseID.Size = new Size(788, 20);
            this.textEditAchseID.StyleController = (DevExpress.XtraEditors.IStyleController)this.layoutControl1;
            this.textEditAchseID.TabIndex = 0;
            this.layoutControlGroup1.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(977);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[5]
            {
        this.layoutControlItemAchseID,
        this.layoutControlItemAchsename,
        this.layoutControlItemAxes,
        this.simpleSeparator1,
        this.layoutControlItem1
            });
            this.layoutControlGroup1.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(977);
            this.layoutControlGroup1.Size = new Size(907, 475);
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItemAchseID.Control = (Control)this.textEditAchseID;
            this.layoutControlItemAchseID.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(100667);
            this.layoutControlItemAchseID.Location = new Point(0, 0);
            this.layoutControlItemAchseID.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224847);
            this.layoutControlItemAchseID.Size = new Size(889, 24);
            this.layoutControlItemAchseID.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(100667);
            this.layoutControlItemAchseID.TextSize = new Size(87, 13);
            this.layoutControlItemAchsename.Control = (Control)this.textEditAchsename;
            this.layoutControlItemAchsename.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224896);
            this.layoutControlItemAchsename.Location = new Point(0, 24);
            this.layoutControlItemAchsename.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224929);
            this.layoutControlItemAchsename.Size = new Size(889, 24);
            this.layoutControlItemAchsename.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224896);
            this.layoutControlItemAchsename.TextSize = new Size(87, 13);
            this.layoutControlItemAxes.Control = (Control)this.gridControlAxisStations;
            this.layoutControlItemAxes.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224982);
            this.layoutControlItemAxes.Location = new Point(0, 49);
            this.layoutControlItemAxes.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225001);
            this.layoutControlItemAxes.Size = new Size(889, 186);
            this.layoutControlItemAxes.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(224982);
            this.layoutControlItemAxes.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemAxes.TextSize = new Size(87, 13);
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(109677);
            this.simpleSeparator1.Location = new Point(0, 48);
            this.simpleSeparator1.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(109677);
            this.simpleSeparator1.Size = new Size(889, 1);
            this.layoutControlItem1.Control = (Control)this.graphicControl2D;
            this.layoutControlItem1.CustomizationFormText = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(986);
            this.layoutControlItem1.Location = new Point(0, 235);
            this.layoutControlItem1.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(986);
            this.layoutControlItem1.Size = new Size(889, 224);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(907, 601);
            this.Controls.Add((Control)this.layoutControl1);
            this.Controls.Add((Control)this.ribbonControl1);
            this.Controls.Add((Control)this.barDockControlLeft);
            this.Controls.Add((Control)this.barDockControlRight);
            this.Controls.Add((Control)this.barDockControlBottom);
            this.Controls.Add((Control)this.barDockControlTop);
            this.Name = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225044);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(225085);
            this.FormClosing += new FormClosingEventHandler(this.xFormEasyAMEnterAxis_FormClosing);
            this.Load += new EventHandler(this.xFormEnterAxis_Load);
            ((System.ComponentModel.ISupportInitialize)this.barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ribbonControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gridControlAxisStations).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridViewAxisStations).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.textEditAchsename.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.textEditAchseID.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItemAchseID).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItemAchsename).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItemAxes).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.simpleSeparator1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
