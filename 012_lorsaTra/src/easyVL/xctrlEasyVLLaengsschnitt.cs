/*
 * Shows the stations of one profile pipe in a grid next to a graphic and keeps the two in step
 * through a shared edit tool. Load links the graphic data source to the tool, writes the scale and
 * offset into the pipe, builds the grid and selects the first row. Edits pass through
 * ShowingEditor, ValidatingEditor and CellValueChanged, which share the valueHasChanged flag to
 * decide whether closed-line syncing and a redraw are needed. Mouse handlers share StartRowHandle,
 * CurrentRowHandle and a selection snapshot to implement drag selection. While lockEvent is set,
 * selection changes skip the temporary redraw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using ixderen.LineDataFunctions;

using torvaRel;

using solsaBex;

using lorlaZa;

using fennoNor;
using fennoNor.fenreNo;

using brisaVia;

namespace lorsaTra.easyVL
{
    /// <summary>
    /// Implements functionality of the longitudinal profile-userControl.
    /// </summary>
    public partial class xctrlEasyVLLaengsschnitt : DevExpress.XtraEditors.XtraUserControl,
                                                          isl_interface_LaengsschnittControl
    {
        /// <summary>
        /// Overwritten by every constructor call, so _Instance returns the most recently
        /// constructed control.
        /// </summary>
        private static xctrlEasyVLLaengsschnitt _instance;

        /// <summary>
        /// The edited pipe; its StationList supplies the grid rows and the graphic content.
        /// </summary>
        private ProfileSupplyPipe currentProfilePipe;

        /// <summary>
        /// Field initializers run before the constructor body, so the tool is fetched from the
        /// container whenever a control is created; marking, highlighting, closed-line syncing and
        /// DXF export all go through it.
        /// </summary>
        private ProfilePipeEditTool _profileLineTool = ImplementationContainer<ProfilePipeEditTool>.
                         Instance.Implementation;

        /// <summary>
        /// Written into the pipe on Load, together with offsetY.
        /// </summary>
        private double verticalScaleFactor = 10;

        private double offsetY = 20;

        /// <summary>
        /// Grid row handle under the pointer when the left button went down; -1 when no drag is in
        /// progress.
        /// </summary>
        private int StartRowHandle = -1;

        /// <summary>
        /// Row handle last reached during a left-button drag; reset to -1 on mouse up, and used by
        /// SelectionChanged in place of ControllerRow for Refresh actions.
        /// </summary>
        private int CurrentRowHandle = -1;

        /// <summary>
        /// Snapshot, keyed by row index, of each row's selected state at left mouse down;
        /// SelectRows inverts rows against it.
        /// </summary>
        private Dictionary<int, bool> selectionDictionary = new Dictionary<int, bool>();

        /// <summary>
        /// Set by ValidatingEditor when the accepted value differs from the cell's current value;
        /// CellValueChanged acts only when it is true and then resets it.
        /// </summary>
        private bool valueHasChanged = false;

        /// <summary>
        /// A single flag, not a counter: nested Start/End pairs unlock at the first
        /// EndLockedFunction.
        /// </summary>
        private bool lockEvent = false;

        /// <summary>
        /// Null until Load assigns it, so DrawCurrentData, DrawTempData, Zoom and StartExportDXF
        /// need Load to have run; GL is the main display list and TGL the temporary one.
        /// </summary>
        graphicDataSourceModule GI;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public xctrlEasyVLLaengsschnitt(ProfileSupplyPipe pipe)
        {
            // Must come first, since it creates the grid and graphic controls the rest of the
            // class uses.
            InitializeComponent();
            _instance = this;
            //The Pipe (ProfileLine) that is to be edited by this "module".
            this.currentProfilePipe = pipe;
        }

        /// <summary>
        /// Singleton-Instance of the control to be accessible.
        /// </summary>
        public static xctrlEasyVLLaengsschnitt _Instance
        {
            // Null until a control has been constructed.
            get { return _instance; }
        }

        /// <summary>
        /// Order matters: GI must exist before the tool is linked, and the table must be built
        /// before the mask is applied to its columns.
        /// </summary>
        private void xctrlEasyVLLaengsschnitt_Load(object sender, EventArgs e)
        {
            // Called in frameworks not designmode
            if (this.DesignMode) return;

            // Keeps SelectionChanged from calling DrawTempData while the grid is rebound.
            StartLockedFunction();

            GI = this.xctrlEasyVLLaengsschnittGraphic1.GetGraphicDataSource();

            //Link the local graphic: e.g. for markings and other highlights.
            //for functions using the concrete toolobject: See "base_profileEdit".
            this._profileLineTool.SetLocalGraphic(GI);

            ((CommonDataProfileLine)currentProfilePipe).VerticalScaleFactor = this.verticalScaleFactor;
            ((CommonDataProfileLine)currentProfilePipe).OffsetY = this.offsetY;

            // setTableMask must follow, because it looks up columns that PopulateColumns creates
            // here.
            setTable();
            setTableMask();

            // Unlocked before selecting row 0, so that selection draws the temporary highlight.
            EndLockedFunction();

            // needed for the selection of the first row
            SelectStation(0);
        }

        /// <summary>
        /// Rebuilds columns and data from the current pipe's StationList each time it is called.
        /// </summary>
        private void setTable()
        {
            // With no pipe the grid keeps whatever it showed before.
            if (currentProfilePipe == null) return;

            // The finally block ends a grid update even when the rebuild throws.
            try
            {

                // Casting a reference does not copy it, so the list holds the pipe's own station
                // objects and grid edits change those stations directly; a station of another type
                // makes the cast throw.
                List<ProfileSupplyPipeStation> stationList = new List<ProfileSupplyPipeStation>();
                // Interface Station auf SSV Station casten
                foreach (CommonDataProfileLineStation station in currentProfilePipe.StationList)
                    stationList.Add(((ProfileSupplyPipeStation)station));

                // Clearing columns and the data source first lets PopulateColumns create a fresh
                // column set.
                gridViewLaengsschnitt.Columns.Clear();
                this.gridControlLaengsschnitt.DataSource = null;

                this.gridControlLaengsschnitt.DataSource = stationList;
                this.gridControlLaengsschnitt.ForceInitialize();

                // Creates one column per property of ProfileSupplyPipeStation;
                // initializeGridValues then picks which to show.
                gridViewLaengsschnitt.PopulateColumns(stationList);

                initializeGridValues();

            }
            finally
            {
                gridControlLaengsschnitt.EndUpdate();

            }
        }

        /// <summary>
        /// Leaves four visible columns in this order: station value, height, minLocal and
        /// maxCommon; deltaH gets a caption and index but is then hidden. Columns not named here
        /// keep their PopulateColumns defaults.
        /// </summary>
        private void initializeGridValues()
        {
            this.gridViewLaengsschnitt.Columns[nameof(ProfileSupplyPipeStation.DisplayStationValue)].Caption = ConstantHelper.Station;
            this.gridViewLaengsschnitt.Columns[nameof(ProfileSupplyPipeStation.DisplayStationValue)].VisibleIndex = 1;

            this.gridViewLaengsschnitt.Columns[nameof(ProfileSupplyPipeStation.minCommon)].Visible = false;

            this.gridViewLaengsschnitt.Columns[nameof(ProfileSupplyPipeStation.Height)].Caption = ConstantHelper.Height;
            this.gridViewLaengsschnitt.Columns[nameof(ProfileSupplyPipeStation.Height)].VisibleIndex = 2;

            this.gridViewLaengsschnitt.Columns[nameof(ProfileSupplyPipeStation.verticalDistance)].Visible = false;
            this.gridViewLaengsschnitt.Columns[nameof(ProfileSupplyPipeStation.toleranceVertical)].Visible = false;
            this.gridViewLaengsschnitt.Columns[nameof(ProfileSupplyPipeStation.toleranceValue)].Visible = false;

            this.gridViewLaengsschnitt.Columns[nameof(ProfileSupplyPipeStation.minLocal)].Caption = ConstantHelper.MinHeightLocal;
            this.gridViewLaengsschnitt.Columns[nameof(ProfileSupplyPipeStation.minLocal)].VisibleIndex = 3;

            this.gridViewLaengsschnitt.Columns[nameof(ProfileSupplyPipeStation.maxCommon)].Caption = ConstantHelper.MaxHeightLocal;
            this.gridViewLaengsschnitt.Columns[nameof(ProfileSupplyPipeStation.maxCommon)].VisibleIndex = 4;

            this.gridViewLaengsschnitt.Columns[nameof(ProfileSupplyPipeStation.deltaH)].Caption = ConstantCommonSurface.DeltaH;
            this.gridViewLaengsschnitt.Columns[nameof(ProfileSupplyPipeStation.deltaH)].VisibleIndex = 5;
            this.gridViewLaengsschnitt.Columns[nameof(ProfileSupplyPipeStation.deltaH)].Visible = false;
        }

        /// <summary>
        /// One repository item is shared by the Height, minLocal, maxCommon and toleranceVertical
        /// columns, so the mask settings made after the loop still reach every column.
        /// </summary>
        private void setTableMask()
        {
            RepositoryItemTextEdit rep = new RepositoryItemTextEdit();

            int index = gridViewLaengsschnitt.GridControl.RepositoryItems.Add(rep);
            // the colunm index is the position of the column in the table - starts with 0
            for (int index_ = 0; index_ < this.gridViewLaengsschnitt.Columns.Count; index_++)
            {
                if (gridViewLaengsschnitt.Columns[index_].FieldName == nameof(ProfileSupplyPipeStation.Height)
                    || gridViewLaengsschnitt.Columns[index_].FieldName == nameof(ProfileSupplyPipeStation.minLocal)
                    || gridViewLaengsschnitt.Columns[index_].FieldName == nameof(ProfileSupplyPipeStation.maxCommon)
                    || gridViewLaengsschnitt.Columns[index_].FieldName == nameof(ProfileSupplyPipeStation.toleranceVertical))
                {
                    this.gridViewLaengsschnitt.Columns[index_].ColumnEdit = rep;
                }
            }

            rep.Mask.MaskType = MaskType.Numeric;
            // Yields the mask "n3": numeric input shown with three decimals, e.g. 12.5 displays as
            // 12.500.
            rep.Mask.EditMask = "n" + 3;

            rep.Mask.UseMaskAsDisplayFormat = true;
            // Stops wheel scrolling over a focused cell from changing its value.
            rep.AllowMouseWheel = false;
        }

        private void but_SelectStation_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._profileLineTool.MarkStationsLocal();
        }

        #region Validation Events

        /// <summary>
        /// Keeps the station and height columns read-only; RowCellStyle greys the same two columns.
        /// </summary>
        private void gridViewLaengsschnitt_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView view = (GridView)sender;
            if (view.FocusedColumn.FieldName == nameof(ProfileSupplyPipeStation.DisplayStationValue) ||
                view.FocusedColumn.FieldName == nameof(ProfileSupplyPipeStation.Height))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Validates the edit first; only an accepted value is compared with the cell's current
        /// value to set valueHasChanged.
        /// </summary>
        private void gridViewLaengsschnitt_ValidatingEditor(object sender,
                                                                DevExpress.XtraEditors.Controls.
                                                                     BaseContainerValidateEditorEventArgs e)
        {
            GridView view = (GridView)sender;

            e.ErrorText = GetErrorMessageByEdit(view, e.Value);
            e.Valid = string.IsNullOrEmpty(e.ErrorText);

            if (e.Valid == false) return;

            object originalValue = view.GetRowCellValue(view.FocusedRowHandle,
                                                               view.FocusedColumn);

            // When the two values are not both double or both string the flag ends up false, and
            // CellValueChanged then neither syncs nor redraws.
            if (e.Value is double && originalValue is double)
            {
                // Both sides are formatted and parsed with the current culture, so the comparison
                // stays consistent.
                this.valueHasChanged = (Double.Parse(e.Value.ToString()) 
                    != Double.Parse(originalValue.ToString()));
            }
            else if (e.Value is string && originalValue is string)
            {
                this.valueHasChanged = ((string)e.Value).ToString() != ((string)originalValue).ToString();
            }
            else
            {
                this.valueHasChanged = false;
            }
        }

        /// <summary>
        /// Checks only the minLocal/maxCommon pair; for other columns both bounds stay NaN, and NaN
        /// &lt; NaN is false, so the result is empty.
        /// </summary>
        private string GetErrorMessageByEdit(GridView view, object value)
        {
            double startHeight = double.NaN;
            double endHeight = double.NaN;

            if (view.FocusedColumn.FieldName == nameof(ProfileSupplyPipeStation.maxCommon))
            {
                // The unboxing cast needs the stored cell value to be a double.
                startHeight = ((double) view.GetRowCellValue(view.FocusedRowHandle, nameof(ProfileSupplyPipeStation.minLocal)));
                endHeight = Convert.ToDouble(value);
            }
            else if (view.FocusedColumn.FieldName == nameof(ProfileSupplyPipeStation.minLocal))
            {
                startHeight = Convert.ToDouble(value);
                endHeight = (double)view.GetRowCellValue(view.FocusedRowHandle, nameof(ProfileSupplyPipeStation.maxCommon));
            }

            // Example: minLocal 100.0 with a new maxCommon of 99.5 gives 99.5 < 100.0, so the
            // message is returned, ending with the row's Height formatted to three decimals.
            if (endHeight < startHeight)
            {
                double position = (double)view.GetRowCellValue(view.FocusedRowHandle, nameof(ProfileSupplyPipeStation.Height));
                return  ConstantProfileSupplyPipe.MaxHeightLocalCantBeSmallerThan  + position.ToString("n3") + ".";
            }

            return string.Empty;
        }

        /// <summary>
        /// Runs after the grid has stored the value, so the station object already carries the new
        /// number when the closed line is synced.
        /// </summary>
        private void gridViewLaengsschnitt_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (this.valueHasChanged == true)
            {
                bool hasStationChanged = checkStation(GetStationByRowIndex(e.RowHandle));

                // Edits to toleranceVertical are synced but do not trigger a full redraw.
                if ((((GridView)sender).FocusedColumn.FieldName != nameof(ProfileSupplyPipeStation.toleranceVertical)))
                {
                    DrawCurrentData();
                }

                this.valueHasChanged = false;
            }
        }
        #endregion
        #region Focus / MarkinTempGraphic
        /// <summary>
        /// The tool recomputes its highlights and edit state whenever the focused row moves.
        /// </summary>
        private void gridViewLaengsschnitt_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            _profileLineTool.HighlightOriginalVertices();
            _profileLineTool.RefreshEditFunction();
        }
        #endregion
        #region Selection Drawing
        /// <summary>
        /// Syncs the affected station, redraws the temporary graphic unless locked, then refreshes
        /// the tool's highlighting.
        /// </summary>
        private void gridViewLaengsschnitt_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int selectedRowIndex = e.ControllerRow;

            // If the last selected row is deselected because it is at the end of the selection
            // the ControllerRow is deselected too but the current row is still selected
            if(e.Action == CollectionChangeAction.Refresh && CurrentRowHandle >= 0)
            {
                selectedRowIndex = CurrentRowHandle;
            }

            // A null or unknown station makes checkStation return false, and nothing is synced.
            bool hasStationChanged = checkStation(GetStationByRowIndex(selectedRowIndex));

            if (!lockEvent)
            {
                DrawTempData();
            }
            _profileLineTool.HighlightOriginalVertices();
            _profileLineTool.RefreshEditFunction();
        }

        private void gridViewLaengsschnitt_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == nameof(ProfileSupplyPipeStation.DisplayStationValue) ||
                e.Column.FieldName == nameof(ProfileSupplyPipeStation.Height))
            {
                e.Appearance.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// ListSourceRow indexes the bound list, so this hides culvert stations; when rows are
        /// hidden, grid row handles and StationList indices can differ, which findOriginalStation
        /// and GetActualRowIndex account for.
        /// </summary>
        private void gridViewLaengsschnitt_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            var list = ((sender as GridView).DataSource as List<ProfileSupplyPipeStation>);
            if (list != null && list[e.ListSourceRow].IsCulvert)
            {
                e.Visible = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Left press records the selection snapshot and the drag start row; a press on a row but
        /// outside its data cells toggles that row and stops the grid's own handling.
        /// </summary>
        private void gridViewLaengsschnitt_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                selectionDictionary.Clear();
                for (int index = 0; index < (sender as GridView).RowCount; index++)
                {
                    selectionDictionary.Add(index, (sender as GridView).IsRowSelected(index));
                }

                StartRowHandle = GetRowAt(sender as GridView, e.X, e.Y);

                GridHitInfo hitInfo = (sender as GridView).CalcHitInfo(new Point(e.X, e.Y));

                if (hitInfo.InRow && !hitInfo.InRowCell)
                {
                    (sender as GridView).InvertRowSelection(hitInfo.RowHandle);
                    DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
            else if(e.Button == MouseButtons.Right)
            {
                // Blocks the direct selection-change on a right click
                DXMouseEventArgs.GetMouseArgs(e).Handled = true;
            }
        }

        /// <summary>
        /// Reapplies the range selection only when the pointer has entered a different row, not on
        /// every pixel of movement.
        /// </summary>
        private void gridViewLaengsschnitt_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int rowHandle = GetRowAt(sender as GridView, e.X, e.Y);
                if (CurrentRowHandle != rowHandle)
                {
                    CurrentRowHandle = rowHandle;
                    SelectRows(sender as GridView, StartRowHandle, CurrentRowHandle);
                }
            }
        }

        /// <summary>
        /// Left release ends the drag by clearing its state; a right release with no modifier keys
        /// opens the selection menu at the screen pointer position.
        /// </summary>
        private void gridViewLaengsschnitt_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                StartRowHandle = -1;
                CurrentRowHandle = -1;
                selectionDictionary.Clear();
            }

            if(e.Button == MouseButtons.Right)
            {  
                // no modifier key means single right click 
                if (ModifierKeys == Keys.None)
                {
                    this.popupMenuSelection.ShowPopup(Control.MousePosition);
                }
            }
        }
        #endregion
        #region PopupMenu
        /// <summary>
        /// The four menu items forward to the matching tool operation.
        /// </summary>
        private void barButtonItemMark_ItemClick(object sender, ItemClickEventArgs e)
        {
            _profileLineTool.MarkAllStations();
        }
        private void barButtonItemDemark_ItemClick(object sender, ItemClickEventArgs e)
        {
            _profileLineTool.DemarkAllStations();
        }
        private void barButtonItemReverseMark_ItemClick(object sender, ItemClickEventArgs e)
        {
            _profileLineTool.ReverseMarkAllStations();
        }
        private void barButtonItemMarkNullHeight_ItemClick(object sender, ItemClickEventArgs e)
        {
            _profileLineTool.MarkNullHeightStations();
        }
        #endregion
        #region  PublicInterface:  isl_interface_LaengsschnittControl

        /// <summary>
        /// Redraws the whole graphic: the pipe draws into the cleared main list, then the temporary
        /// layer is rebuilt and the view zoomed to fit. Any exception is caught and ignored,
        /// leaving the graphic as far as it got.
        /// </summary>
        public void DrawCurrentData()
        {
            //Clear the current graphic.
            try
            {
                GI.GL.Clear();

                //Add the objects to the graphic.
                currentProfilePipe.drawObject(GI.GL);
                GI.RedrawNew();

                DrawTempData();
                GI.ZoomAll();
            }
            catch
            {

            }
        }

        /// <summary>
        /// The temporary layer is cleared first, then station highlights and the tool's own
        /// temporary data are added, and only then redrawn.
        /// </summary>
        public void DrawTempData()
        {
            //Clear and ReShow the temporary marking.
            GI.TGL.Clear();
            HighlightCurrentStation(GI.TGL);
            _profileLineTool.DrawTempFunctionData(GI.TGL);
            GI.RedrawTemp();
        }

        /// <summary>
        /// Maps each selected station to its position in StationList, the index HighlightStation
        /// expects.
        /// </summary>
        private void HighlightCurrentStation(localDisplayList TGL)
        {
            foreach (ProfileSupplyPipeStation station in GetSelectedStations())
            {
                int index = currentProfilePipe.StationList.IndexOf(station);
                currentProfilePipe.HighlightStation(TGL, index);
            }
        }

        /// <summary>
        /// Translates a grid row handle to a StationList index through the row's station object;
        /// returns -1 when the row holds no station and the list has no null entry.
        /// </summary>
        private int GetActualRowIndex(int filteredRowIndex)
        {
            // gets the row index in the station dictionary by the row handle from the grid view
            return currentProfilePipe.StationList.IndexOf(GetStationByRowIndex(filteredRowIndex));
        }


        public void Zoom()
        {
            GI.ZoomAll();
        }

        /// <summary>
        /// Selected stations are captured before the rebuild rebinds the grid, then reselected by
        /// object reference; this runs after unlocking, so each reselection draws the temporary
        /// highlight.
        /// </summary>
        public void UpdateTable()
        {
            List<IStation> tmpSelectedStations = GetSelectedStations();

            StartLockedFunction();

            setTable();
            setTableMask();

            EndLockedFunction();

            foreach (ProfileSupplyPipeStation station in tmpSelectedStations)
            {
                this.SelectStation(station);
            }
        }
        /// <summary>
        /// Has the current pipe been changed.
        /// </summary>
        /// <returns></returns>
        public bool HasLineChanged()
        {
            return currentProfilePipe.HasChanged();
        }

        /// <summary>
        /// Writes the edited profile back to the original line before refreshing everything that
        /// shows it.
        /// </summary>
        public void Save()
        {
            //Force the profile to update its internal datastructures.
            currentProfilePipe.ApplyChangesToOriginalLine();
            Fachkonzept._Instance.RefreshAll(true);
        }

        public void StartLockedFunction()
        {
            this.lockEvent = true;
        }
        public void EndLockedFunction()
        {
            this.lockEvent = false;
        }

        public garvotor_interface_CommonDataProfileLine GetCurrentProfileLine()
        {
            return this.currentProfilePipe;
        }

        /// <summary>
        /// Returns a StationList index, not a row handle.
        /// </summary>
        public int GetCurrentStationIndex()
        {
            return GetActualRowIndex(this.gridViewLaengsschnitt.FocusedRowHandle);
        }

        #endregion
        #region Station Selection Functions

        /// <summary>
        /// Return all selected rows (station) from the station table
        /// </summary>
        /// <returns></returns>
        public List<IStation> GetSelectedStations()
        {
            List<IStation> stations = new List<IStation>();
            foreach (int handle in this.gridViewLaengsschnitt.GetSelectedRows())
            {
                ProfileSupplyPipeStation selectedStation = findOriginalStation(GetStationByRowIndex(handle), handle);
                if(selectedStation != null)
                {
                    stations.Add(selectedStation);
                }
            }
            return stations;
        }

        /// <summary>
        /// Returns the first non-culvert station from startIndex whose StationValue equals the
        /// given one; null when none matches.
        /// </summary>
        private ProfileSupplyPipeStation findOriginalStation(ProfileSupplyPipeStation station, int startIndex = 0)
        {
            for(int index = startIndex; index < currentProfilePipe.StationList.Count; index++)
            {
                if(currentProfilePipe.StationList[index].StationValue == station.StationValue)
                {
                    if(currentProfilePipe.StationList[index] is ProfileSupplyPipeStation tmpStation)
                    {
                        if(!tmpStation.IsCulvert)
                        {
                            return tmpStation;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the filde station object
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private ProfileSupplyPipeStation GetStationByRowIndex(int index)
        {
            // Anything that is not a station, including null, gives null.
            object row = this.gridViewLaengsschnitt.GetRow(index);

            return row is ProfileSupplyPipeStation ? (ProfileSupplyPipeStation)row : null;
        }

        /// <summary>
        /// Selects the given station in the station table
        /// </summary>
        /// <param name="station"></param>
        public void SelectStation(ProfileSupplyPipeStation station)
        {
            // Matches by reference over visible rows; only the first match is selected, and a
            // station not shown leaves the selection unchanged.
            for (int i = 0; i < this.gridViewLaengsschnitt.DataRowCount; i++)
            {
                if (this.gridViewLaengsschnitt.GetRow(i) == (object)station)
                {
                    SelectStation(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Selects the station table row with the given index
        /// </summary>
        /// <param name="index"></param>
        public void SelectStation(int index)
        {
            // The index is a grid row handle; negative values are ignored.
            if(index >= 0)
            {
                this.gridViewLaengsschnitt.SelectRow(index);
            }
        }

        /// <summary>
        /// Invert the selectionstatee of the station table row with the given station
        /// </summary>
        /// <param name="station"></param>
        public void InvertStationSelection(CommonDataProfileLineStation station)
        {
            // Same reference search as SelectStation, but toggles the row instead.
            for (int i = 0; i < this.gridViewLaengsschnitt.DataRowCount; i++)
            {
                if (this.gridViewLaengsschnitt.GetRow(i) == (object)station)
                {
                    InvertStationSelection(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Invert the selection status of the station table row with the given index
        /// </summary>
        /// <param name="index"></param>
        public void InvertStationSelection(int index)
        {
            if (index >= 0)
            {
                this.gridViewLaengsschnitt.InvertRowSelection(index);
            }
        }

        public void MarkStation(solsaBex.IStation station)
        {
            // Other station types are ignored.
            if (!(station is CommonDataProfileLineStation tmpStation))
                return;

            // Passes the station's StationList position to MarkStation(int) as the row handle; a
            // station not in the list gives -1, which is ignored.
            MarkStation(this.currentProfilePipe.StationList.IndexOf(tmpStation));
        }
        /// <summary>
        /// Selects the station table row with the given index
        /// </summary>
        /// <param name="index"></param>
        public void MarkStation(int index)
        {
            if (index >= 0)
            {
                this.gridViewLaengsschnitt.SelectRow(index);
            }
        }

        public void DemarkStation(solsaBex.IStation station)
        {
            if (!(station is CommonDataProfileLineStation tmpStation))
                return;

            DemarkStation(this.currentProfilePipe.StationList.IndexOf(tmpStation));
        }

        /// <summary>
        /// Removes the "Selected" Marking of the station table row with the given index.
        /// </summary>
        /// <param name="index"></param>
        public void DemarkStation(int index)
        {
            if (index >= 0)
            {
                this.gridViewLaengsschnitt.UnselectRow(index);
            }
        }

        /// <summary>
        /// Marks the reversed station table row in case the line is closed to show
        /// the changed value of the changed oposite row.
        /// </summary>
        /// <param name="changedStation"></param>
        public void SynchronizeMarkingOfClosedLine(solsaBex.IStation changedStation)
        {
            if (!this.currentProfilePipe.IsClosed() || !(changedStation is CommonDataProfileLineStation tmpChangedStation))
            {
                return;
            }

            CommonDataProfileLineStation tmpStation = currentProfilePipe.GetOtherEndStation(tmpChangedStation);

            // No other-end station means nothing to mirror.
            if (tmpStation == null) return;

            if (this.gridViewLaengsschnitt.IsRowSelected(this.currentProfilePipe.StationList.IndexOf(tmpChangedStation)))
            {
                this.gridViewLaengsschnitt.SelectRow(this.currentProfilePipe.StationList.IndexOf(tmpStation));
            }
            else
            {
                this.gridViewLaengsschnitt.UnselectRow(this.currentProfilePipe.StationList.IndexOf(tmpStation));
            }
        }

        /// <summary>
        /// Requires both handles to be non-negative and normalises the order, e.g. start 7 and end
        /// 3 give rows 3 to 7. Each row in range is set opposite to its snapshot state, and rows
        /// beyond the snapshot are left alone. An empty snapshot changes nothing.
        /// </summary>
        private void SelectRows(GridView view, int startRow, int endRow)
        {
            if (startRow > -1 && endRow > -1)
            {
                // The changes are grouped between BeginSelection and EndSelection so the grid
                // applies them as one batch.
                view.BeginSelection();

                int min = 0;
                int max = 0;

                if (startRow <= endRow)
                {
                    min = startRow;
                    max = endRow;
                }
                else
                {
                    min = endRow;
                    max = startRow;
                }

                for (int i = min; i <= max; i++)
                {
                    if (i >= 0 && i < view.RowCount)
                    {
                        if(selectionDictionary.Count > 0)
                        {
                            if(i < selectionDictionary.Count)
                            {
                                if (selectionDictionary[i])
                                {
                                    view.UnselectRow(i);
                                }
                                else
                                {
                                    view.SelectRow(i);
                                }
                            }
                        }
                    }
                }
                view.EndSelection();
            }
        }

        private int GetRowAt(GridView view, int x, int y)
        {
            GridHitInfo hitInfo = view.CalcHitInfo(new Point(x, y));

            // The hit row handle is returned as a grid row handle, matching the handles captured
            // on mouse down. A miss yields a negative handle and SelectRows then does nothing.
            return hitInfo.RowHandle;
        }

        /// <summary>
        /// Returns true and lets the tool sync the closed line only when the station belongs to the
        /// pipe; null gives false.
        /// </summary>
        private bool checkStation(ProfileSupplyPipeStation station)
        {
            if(this.currentProfilePipe.StationList.Contains(station))
            {
                _profileLineTool.SynchronizeValuesOfClosedLine(station);

                return true;
            }

            return false;
        }

        #endregion
        #region GridView Execution

        /// <summary>
        /// Meant to be paired with EndUpdate to batch grid changes.
        /// </summary>
        public void BeginUpdate()
        {
            this.gridViewLaengsschnitt.BeginUpdate();
        }

        public void EndUpdate()
        {
            this.gridViewLaengsschnitt.EndUpdate();
        }

        #endregion

        #region External DXF Export

        /// <summary>
        /// Exports the main display list, not the temporary markings.
        /// </summary>
        public void StartExportDXF()
        {
            _profileLineTool.ExportDXF(GI.GL, "es80710");
        }

        #endregion

        #region Important for Context/Ribbon-Menue enabling

        public bool IsFocused()
        {
            // Control.Focused is true only when this control itself has focus, not one of its
            // children; the two methods below cover the graphic and the grid.
            return Focused;
        }

        public bool IsGraphicControlFocused()
        {
            return this.xctrlEasyVLLaengsschnittGraphic1.IsGraphicControlFocused();
        }

        public bool IsGridControlFocused()
        {
            return this.gridControlLaengsschnitt.Focused;
        }

        #endregion
        #region Ribbon Menue Execution

        /// <summary>
        /// Locks so selection changes raised by the mark function skip the temporary redraw; if
        /// MarkFunction throws, EndLockedFunction is not reached and the lock stays set.
        /// </summary>
        public void CallMarkFunction(Action<solsaBex.IStation> MarkFunction, solsaBex.IStation station)
        {
            this.StartLockedFunction();
            MarkFunction(station);
            this.EndLockedFunction();
        }

        public void ToggleStationSelection(solsaBex.IStation station)
        {
            // A non-null station of another IStation type makes this cast throw.
            InvertStationSelection((CommonDataProfileLineStation)station);
        }
        #endregion
    }
}
