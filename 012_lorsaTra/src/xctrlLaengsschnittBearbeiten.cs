/*
 * Shows the stations of one profile line in a grid beside a 2D graphic view and keeps the two in
 * step. Row selection in the grid is what marks stations: mouse handlers add click-and-drag range
 * toggling, the popup menu and the Mark/Demark methods change the same selection, and each
 * selection change syncs closed-line values and redraws the overlay layer. Cell edits go through
 * ValidatingEditor, which sets valueHasChanged, before CellValueChanged acts on them. The
 * lockEvent flag lets batch work change selection without redrawing the overlay each time.
 * currentProfileLine must be set before Load, which binds the grid and graphic module.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using lorlaZa;
using caltaBex;
using fennoNor;
using fennoNor.fenreNo;
using lorsaTra.Properties;

namespace lorsaTra
{
    public partial class xctrlLaengsschnittBearbeiten : XtraUserControl, solsaBex.isl_interface_LaengsschnittControl
    {
        /// <summary>
        /// Editing tool taken from the implementation container by SetInternalTool; it does the
        /// marking, overlay drawing, highlighting and closed-line syncing this control asks for.
        /// </summary>
        protected baseModuleProfileEdit _profileLineTool;
        protected CommonDataProfileLine currentProfileLine;
        /// <summary>
        /// Copied onto currentProfileLine in Load, together with offsetY, before the table is
        /// built.
        /// </summary>
        protected double verticalScaleFactor = 10.0;
        protected double offsetY = 20;
        /// <summary>
        /// Set by gridViewLaengsschnitt_ValidatingEditor and read then cleared by
        /// gridViewLaengsschnitt_CellValueChanged, so only an edit that really changed the value
        /// triggers a redraw.
        /// </summary>
        protected bool valueHasChanged;
        /// <summary>
        /// Station-list index of the row where a left-button drag started; -1 while no drag is
        /// running.
        /// </summary>
        protected int StartRowHandle = -1;
        /// <summary>
        /// Station-list index of the row under the mouse during the drag; -1 outside a drag, which
        /// also tells SelectionChanged not to use it.
        /// </summary>
        protected int CurrentRowHandle = -1;
        /// <summary>
        /// While true, selection changes still sync stations but skip DrawTempData; it is a plain
        /// flag, so an inner EndLockedFunction also unlocks any outer caller.
        /// </summary>
        protected bool lockEvent;
        protected graphicDataSourceModule GI;
        /// <summary>
        /// Row selection taken at left mouse-down, keyed by row index, so a drag toggles each row
        /// relative to its state before the drag.
        /// </summary>
        protected Dictionary<int, bool> selectionDictionary = new Dictionary<int, bool>();
        /// <summary>
        /// Set to the most recently constructed control and exposed through _Instance.
        /// </summary>
        private static xctrlLaengsschnittBearbeiten _instance;

        public xctrlLaengsschnittBearbeiten()
        {
            // Designer controls must exist before the static instance is published or the tool is
            // fetched.
            InitializeComponent();
            _instance = this;
            SetInternalTool();
        }

        /// <summary>
        /// The line is assigned after the base constructor has run, so Load later finds it in
        /// place.
        /// </summary>
        public xctrlLaengsschnittBearbeiten(CommonDataProfileLine line)
            : this()
        {
            currentProfileLine = line;
        }

        public static xctrlLaengsschnittBearbeiten _Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Virtual so a subclass can supply a different editing tool before Load uses it.
        /// </summary>
        protected virtual void SetInternalTool()
        {
            _profileLineTool = ImplementationContainer<ProfileLineEditTool>.Instance.Implementation;
        }

        private void xctrlLaengsschnittBearbeiten_Load(object sender, EventArgs e)
        {
            // At design time there is no profile line or graphic module, so nothing is bound.
            if (DesignMode)
            {
                return;
            }

            // Rebinding the grid raises selection events; the lock keeps them from drawing the
            // overlay before the line and view are ready.
            StartLockedFunction();
            // The graphic module must exist before the tool gets it and before any draw call uses
            // GI.
            GI = graphicControl2DLaengsschnitt.InitLocalGraphicModule();
            _profileLineTool.SetLocalGraphic(GI);
            currentProfileLine.VerticalScaleFactor = verticalScaleFactor;
            currentProfileLine.OffsetY = offsetY;
            SetTable();
            SetTableMask();
            EndLockedFunction();
            // Runs after unlocking so that selecting the first row fires a SelectionChanged that
            // draws the overlay.
            SelectStation(0);
        }

        /// <summary>
        /// Rebuilds the columns from scratch because the data source is reset; does nothing when no
        /// line is set.
        /// </summary>
        protected void SetTable()
        {
            if (null == currentProfileLine)
            {
                return;
            }

            try
            {
                gridViewLaengsschnitt.Columns.Clear();
                // Clearing the source first makes the grid rebind even when the same list object
                // is assigned again.
                gridControlLaengsschnitt.DataSource = null;
                gridControlLaengsschnitt.DataSource = currentProfileLine.StationList;
                gridControlLaengsschnitt.ForceInitialize();
                // Columns are generated from the list's element type, so InitializeGridValues can
                // only rename and order columns whose field names exist there.
                gridViewLaengsschnitt.PopulateColumns(currentProfileLine.StationList);
                InitializeGridValues();
            }
            finally
            {
                gridControlLaengsschnitt.EndUpdate();
            }
        }

        /// <summary>
        /// Looks columns up by the field names held in resources, hides the IsMarked and
        /// _Knotenname columns and puts the remaining five at visible positions 1 to 5 with
        /// resource captions.
        /// </summary>
        protected void InitializeGridValues()
        {
            gridViewLaengsschnitt.Columns[Resources._UseStation].Caption = Resources._Station;
            gridViewLaengsschnitt.Columns[Resources._UseStation].VisibleIndex = 1;
            gridViewLaengsschnitt.Columns[Resources.IsMarked].Visible = false;
            gridViewLaengsschnitt.Columns[Resources.Datum_und_Zeit].Caption = Resources._Profilabstand_m_;
            gridViewLaengsschnitt.Columns[Resources.Datum_und_Zeit].VisibleIndex = 2;
            gridViewLaengsschnitt.Columns[Resources._Height].Caption = Resources._Hoehe_m_;
            gridViewLaengsschnitt.Columns[Resources._Height].VisibleIndex = 3;
            gridViewLaengsschnitt.Columns[Resources._Breite].VisibleIndex = 4;
            gridViewLaengsschnitt.Columns[Resources._Knotenname].Visible = false;
            gridViewLaengsschnitt.Columns[Resources._Radius].Caption = Resources._Radius_Gefaelle__keine_Wirkung__;
            gridViewLaengsschnitt.Columns[Resources._Radius].VisibleIndex = 5;
        }

        /// <summary>
        /// Adds a new numeric text editor to the repository on each call and shares that one
        /// instance among the Datum_und_Zeit, _Height and _Breite columns.
        /// </summary>
        protected void SetTableMask()
        {
            var EditMask = new RepositoryItemTextEdit();
            var EditorIndex = gridViewLaengsschnitt.GridControl.RepositoryItems.Add(EditMask);
            for (int i = 0; i < gridViewLaengsschnitt.Columns.Count; i++)
            {
                if (gridViewLaengsschnitt.Columns[i].FieldName == Resources.Datum_und_Zeit || gridViewLaengsschnitt.Columns[i].FieldName == Resources._Height || gridViewLaengsschnitt.Columns[i].FieldName == Resources._Breite)
                {
                    gridViewLaengsschnitt.Columns[i].ColumnEdit = EditMask;
                }
            }

            // The mask is set after the editor is assigned; because all three columns hold the
            // same editor object, they all get these settings.
            EditMask.Mask.MaskType = MaskType.Numeric;
            EditMask.Mask.EditMask = Resources.a_zu_einem_d_tausender_Trennzeichen;
            EditMask.Mask.UseMaskAsDisplayFormat = true;
            // Stops the mouse wheel from changing a numeric value while the grid is scrolled over
            // an open editor.
            EditMask.AllowMouseWheel = false;
        }

        /// <summary>
        /// Keeps the _UseStation and Datum_und_Zeit columns read-only; RowCellStyle paints the same
        /// two columns grey.
        /// </summary>
        private void gridViewLaengsschnitt_ShowingEditor(object sender, CancelEventArgs e)
        {
            var view = sender as GridView;
            if (view.FocusedColumn.FieldName == Resources._UseStation || view.FocusedColumn.FieldName == Resources.Datum_und_Zeit)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Compares the value being committed with the value still stored in the cell: doubles by
        /// parsed value, strings by text, and any other pair of types, mixed ones included, counts
        /// as unchanged.
        /// </summary>
        private void gridViewLaengsschnitt_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            var view = sender as GridView;
            var originValue = view.GetRowCellValue(view.FocusedRowHandle, view.FocusedColumn);
            if (e.Value is double && originValue is double)
            {
                // For example, re-entering 12.5 over a stored 12.5 gives false, so
                // CellValueChanged neither syncs nor redraws.
                valueHasChanged = double.Parse(e.Value.ToString()) != double.Parse(originValue.ToString());
            }
            else if (e.Value is String && originValue is String)
            {
                valueHasChanged = e.Value.ToString() != originValue.ToString();
            }
            else
            {
                valueHasChanged = false;
            }
        }

        private void gridViewLaengsschnitt_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (valueHasChanged)
            {
                // Keeps the paired end station of a closed line at the same values before drawing.
                CheckStation(GetStationByRowIndex(e.RowHandle));
                // An edit in the _Breite column skips the full redraw, while edits in other
                // columns rebuild the picture.
                if ((sender as GridView).FocusedColumn.FieldName != Resources._Breite)
                {
                    DrawCurrentData();
                }
                valueHasChanged = false;
            }
        }

        private void gridViewLaengsschnitt_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The tool re-highlights vertices and refreshes its edit function for the newly
            // focused row.
            _profileLineTool.HighlightOriginalVertices();
            _profileLineTool.RefreshEditFunction();
        }

        private void gridViewLaengsschnitt_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Row handle of the row whose selection changed.
            var controllerRow = e.ControllerRow;
            // A Refresh action, raised for example after the batched changes in SelectRows, does
            // not name one row; during a drag the row under the mouse is used.
            if (e.Action == CollectionChangeAction.Refresh)
            {
                if (CurrentRowHandle >= 0)
                {
                    controllerRow = CurrentRowHandle;
                }
            }

            // A row with no station yields null, which CheckStation rejects without syncing.
            CheckStation(GetStationByRowIndex(controllerRow));
            if (!lockEvent)
            {
                DrawTempData();
            }

            _profileLineTool.HighlightOriginalVertices();
            _profileLineTool.RefreshEditFunction();
        }

        private void gridViewLaengsschnitt_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == Resources._UseStation || e.Column.FieldName == Resources.Datum_und_Zeit)
            {
                e.Appearance.BackColor = Color.LightGray;
            }
        }

        private void gridViewLaengsschnitt_MouseDown(object sender, MouseEventArgs e)
        {
            // A left press records the start of a possible drag and snapshots every row's current
            // selection for SelectRows.
            if (e.Button == MouseButtons.Left)
            {
                selectionDictionary.Clear();
                for (int i = 0; i < (sender as GridView).RowCount; i++)
                {
                    selectionDictionary.Add(i, (sender as GridView).IsRowSelected(i));
                }

                // Stored as a station-list index but later used as a row handle; the two agree
                // because sorting and filtering are turned off in the designer, so rows keep list
                // order.
                StartRowHandle = GetRowAt(sender as GridView, e.X, e.Y);
                var info = (sender as GridView).CalcHitInfo(new Point(e.X, e.Y));
                // A click on the row but outside every data cell toggles just that row and marks
                // the event handled so the grid does not apply its own selection too.
                if (info.InRow && !info.InRowCell)
                {
                    (sender as GridView).InvertRowSelection(info.RowHandle);
                    DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Marked handled so a right click leaves focus and selection alone; the popup
                // opens on mouse-up.
                DXMouseEventArgs.GetMouseArgs(e).Handled = true;
            }
        }

        /// <summary>
        /// Reapplies the range toggle only when the mouse enters a different row, so moving within
        /// one row does no work.
        /// </summary>
        private void gridViewLaengsschnitt_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var handle = GetRowAt(sender as GridView, e.X, e.Y);
                if (CurrentRowHandle != handle)
                {
                    CurrentRowHandle = handle;
                    SelectRows(sender as GridView, StartRowHandle, CurrentRowHandle);
                }
            }
        }

        private void gridViewLaengsschnitt_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Ends the drag so SelectionChanged stops using CurrentRowHandle and the next drag
                // starts with a fresh snapshot.
                StartRowHandle = -1;
                CurrentRowHandle = -1;
                selectionDictionary.Clear();
            }

            // The popup opens only for a right click with no modifier keys held.
            if (e.Button == MouseButtons.Right && ModifierKeys == Keys.None)
            {
                popupMenuSelection.ShowPopup(Control.MousePosition);
            }
        }

        private void barButtonItemMark_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _profileLineTool.MarkAllStations();
        }

        private void barButtonItemDemark_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _profileLineTool.DemarkAllStations();
        }

        private void barButtonItemReverseMark_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _profileLineTool.ReverseMarkAllStations();
        }

        private void barButtonItemMarkNullHeight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _profileLineTool.MarkNullHeightStations();
        }

        /// <summary>
        /// Rebuilds the main display list from the line, redraws, lays the overlay on top and zooms
        /// to fit; any exception from these steps is caught and dropped, so callers never see a
        /// drawing failure.
        /// </summary>
        public void DrawCurrentData()
        {
            try
            {
                GI.GL.Clear();
                var bb = currentProfileLine.drawObject(GI.GL);
                GI.RedrawNew();
                DrawTempData();
                GI.ZoomAll();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Rebuilds only the overlay list: highlights for every selected station plus the tool's
        /// own drawing, then redraws just that layer.
        /// </summary>
        public void DrawTempData()
        {
            GI.TGL.Clear();
            HighlightCurrentStation(GI.TGL);
            _profileLineTool.DrawTempFunctionData(GI.TGL);
            GI.RedrawTemp();
        }

        protected void HighlightCurrentStation(localDisplayList TGL)
        {
            foreach (var station in GetSelectedStations())
            {
                // The line highlights by list position, so each selected station is converted to
                // its index first.
                var index = currentProfileLine.StationList.IndexOf((CommonDataProfileLineStation)station);
                currentProfileLine.HighlightStation(TGL, index);
            }
        }

        /// <summary>
        /// Maps a grid row handle to a station-list position via the row's station; gives -1 when
        /// the handle has no station.
        /// </summary>
        protected int GetActualRowIndex(int filteredRowIndex)
        {
            return currentProfileLine.StationList.IndexOf(GetStationByRowIndex(filteredRowIndex));
        }

        public void Zoom()
        {
            GI.ZoomAll();
        }

        /// <summary>
        /// Captures the selected stations before rebinding, which drops the selection, then
        /// reselects them by object reference; each reselection runs unlocked and so redraws the
        /// overlay.
        /// </summary>
        public void UpdateTable()
        {
            var list = GetSelectedStations();
            StartLockedFunction();
            SetTable();
            SetTableMask();
            EndLockedFunction();
            foreach (var station in list)
            {
                SelectStation((CommonDataProfileLineStation)station);
            }
        }

        public bool HasLineChanged()
        {
            return currentProfileLine.HasChanged();
        }

        /// <summary>
        /// Writes the edits back to the original line, then refreshes the other views that show it.
        /// </summary>
        public void Save()
        {
            currentProfileLine.ApplyChangesToOriginalLine();
            RefreshUI();
        }

        protected virtual void RefreshUI()
        {
            baseModuleLineTool._Instance.RefreshNodeData();
            projectManagermentUI._Instance.CallReloadLinegroup();
            xctrlLinienspeicher._Instance.SelectRow();
            xctrlLinienspeicher._Instance.UpdateVertexList();
        }

        public void StartLockedFunction()
        {
            lockEvent = true;
        }

        public void EndLockedFunction()
        {
            lockEvent = false;
        }

        public garvotor_interface_CommonDataProfileLine GetCurrentProfileLine()
        {
            return currentProfileLine;
        }

        /// <summary>
        /// Replaces the whole selection with the single row at this handle and focuses it.
        /// </summary>
        public void SetCurrentStationIndex(int index)
        {
            gridViewLaengsschnitt.ClearSelection();
            gridViewLaengsschnitt.FocusedRowHandle = index;
            gridViewLaengsschnitt.SelectRow(index);
        }

        public int GetCurrentStationIndex()
        {
            return GetActualRowIndex(gridViewLaengsschnitt.FocusedRowHandle);
        }

        /// <summary>
        /// Collects the stations behind the selected rows, skipping any row that yields no station;
        /// returns an empty list when nothing is selected.
        /// </summary>
        public List<IStation> GetSelectedStations()
        {
            List<IStation> result = new List<IStation>();
            foreach (int i in gridViewLaengsschnitt.GetSelectedRows())
            {
                CommonDataProfileLineStation station = GetStationByRowIndex(i);
                if (null != station)
                {
                    result.Add(station);
                }
            }
            return result;
        }

        protected CommonDataProfileLineStation GetStationByRowIndex(int index)
        {
            if (gridViewLaengsschnitt.GetRow(index) is CommonDataProfileLineStation station)
            {
                return station;
            }

            return null;
        }

        /// <summary>
        /// Finds the station by reference among the data rows and selects the first match; a
        /// station not in the grid changes nothing.
        /// </summary>
        public void SelectStation(CommonDataProfileLineStation station)
        {
            for (var i = 0; i < gridViewLaengsschnitt.DataRowCount; i++)
            {
                if (gridViewLaengsschnitt.GetRow(i) == station)
                {
                    SelectStation(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Negative handles are ignored, so a -1 from an index lookup is a no-op.
        /// </summary>
        public void SelectStation(int index)
        {
            if (index >= 0)
            {
                gridViewLaengsschnitt.SelectRow(index);
            }
        }

        /// <summary>
        /// Same reference search as SelectStation, but flips the row's selection instead.
        /// </summary>
        public void InvertStationSelection(CommonDataProfileLineStation station)
        {
            for (var i = 0; i < gridViewLaengsschnitt.DataRowCount; i++)
            {
                if (gridViewLaengsschnitt.GetRow(i) == station)
                {
                    InvertStationSelection(i);
                    return;
                }
            }
        }

        public void InvertStationSelection(int index)
        {
            if (index >= 0)
            {
                gridViewLaengsschnitt.InvertRowSelection(index);
            }
        }

        /// <summary>
        /// Marking a station means selecting its grid row; stations of other types are ignored and
        /// a station missing from the list gives -1, which MarkStation(int) ignores.
        /// </summary>
        public void MarkStation(IStation station)
        {
            if (!(station is CommonDataProfileLineStation profileStation))
            {
                return;
            }

            MarkStation(currentProfileLine.StationList.IndexOf(profileStation));
        }

        public void MarkStation(int index)
        {
            if (index >= 0)
            {
                gridViewLaengsschnitt.SelectRow(index);
            }
        }

        /// <summary>
        /// Unmarking mirrors MarkStation: other types are ignored and an unknown station gives -1,
        /// which changes nothing.
        /// </summary>
        public void DemarkStation(IStation station)
        {
            if (!(station is CommonDataProfileLineStation profileStation))
            {
                return;
            }

            DemarkStation(currentProfileLine.StationList.IndexOf(profileStation));
        }

        public void DemarkStation(int index)
        {
            if (index >= 0)
            {
                gridViewLaengsschnitt.UnselectRow(index);
            }
        }

        /// <summary>
        /// On a closed line, copies the changed station's selection state to the station the line
        /// reports as its other end; open lines, other station types and a missing other end change
        /// nothing.
        /// </summary>
        public void SynchronizeMarkingOfClosedLine(IStation changedStation)
        {
            if (!currentProfileLine.IsClosed() || !(changedStation is CommonDataProfileLineStation station))
            {
                return;
            }

            var otherEndStation = currentProfileLine.GetOtherEndStation(station);
            if (otherEndStation == null)
            {
                return;
            }

            if (gridViewLaengsschnitt.IsRowSelected(currentProfileLine.StationList.IndexOf(station)))
            {
                gridViewLaengsschnitt.SelectRow(currentProfileLine.StationList.IndexOf(otherEndStation));
            }
            else
            {
                gridViewLaengsschnitt.UnselectRow(currentProfileLine.StationList.IndexOf(otherEndStation));
            }
        }

        /// <summary>
        /// Toggles every row from startRow to endRow in either direction against the mouse-down
        /// snapshot: for a drag over rows 2 to 5 where only row 3 was selected before, rows 2, 4
        /// and 5 end up selected and row 3 unselected.
        /// </summary>
        protected void SelectRows(GridView view, int startRow, int endRow)
        {
            if (startRow > -1 && endRow > -1)
            {
                // Batching the changes raises one selection notification at EndSelection instead
                // of one per row.
                view.BeginSelection();
                var first = 0;
                var last = 0;
                if (startRow <= endRow)
                {
                    first = startRow;
                    last = endRow;
                }
                else
                {
                    first = endRow;
                    last = startRow;
                }

                for (var i = first; i <= last; i++)
                {
                    // Skips indices beyond the visible rows or the snapshot, which is empty before
                    // any left press.
                    if (i >= 0 && i < view.RowCount && selectionDictionary.Count > 0 && i < selectionDictionary.Count)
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

                view.EndSelection();
            }
        }

        /// <summary>
        /// Returns the station-list index of the row at the point, or -1 when no station lies
        /// there.
        /// </summary>
        protected int GetRowAt(GridView view, int x, int y)
        {
            return GetActualRowIndex(view.CalcHitInfo(new Point(x, y)).RowHandle);
        }

        /// <summary>
        /// Returns true and syncs the closed-line pair only for stations of the current line; null
        /// or foreign stations return false.
        /// </summary>
        protected bool CheckStation(CommonDataProfileLineStation station)
        {
            if (currentProfileLine.StationList.Contains(station))
            {
                _profileLineTool.SynchronizeValuesOfClosedLine(station);
                return true;
            }

            return false;
        }

        public void BeginUpdate()
        {
            gridViewLaengsschnitt.BeginUpdate();
        }

        public void EndUpdate()
        {
            gridViewLaengsschnitt.EndUpdate();
        }

        /// <summary>
        /// Hands the tool the main display list together with a resource string for the export.
        /// </summary>
        public void StartExportDXF()
        {
            _profileLineTool.ExportDXF(GI.GL, Resources._starke__Achslinienkomponente);
        }

        public bool IsFocused()
        {
            return Focused;
        }

        public bool IsGraphicControlFocused()
        {
            return graphicControl2DLaengsschnitt.Focused;
        }

        public bool IsGridControlFocused()
        {
            return gridControlLaengsschnitt.Focused;
        }

        /// <summary>
        /// Runs the given mark action under the lock so the selection changes it makes do not
        /// redraw the overlay; a null action does nothing.
        /// </summary>
        public void CallMarkFunction(Action<IStation> MarkFunction, IStation station)
        {
            if (MarkFunction == null)
            {
                return;
            }

            StartLockedFunction();
            MarkFunction(station);
            EndLockedFunction();
        }

        /// <summary>
        /// The station must be a CommonDataProfileLineStation or null: the direct cast throws for
        /// other types, and null matches no row.
        /// </summary>
        public void ToggleStationSelection(IStation station)
        {
            InvertStationSelection((CommonDataProfileLineStation)station);
        }
    }
}
