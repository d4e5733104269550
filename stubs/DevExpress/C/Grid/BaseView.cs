// Stand-in for DevExpress grid views (base and column view): rows of the grid control's data source, shown on its DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        internal int InitCount;

        public void BeginInit() { InitCount++; }
        public void EndInit() { if (InitCount > 0 && --InitCount == 0) RefreshData(); }

        public GridControl GridControl
        {
            get => gridControl;
            set => SetGridControl(value);
        }

        internal void SetGridControl(GridControl value)
        {
            if (gridControl == value) return;
            gridControl = value;
            if (value != null)
            {
                if (!value.ViewCollection.Contains(this)) value.ViewCollection.Add(this);
                if (value.MainView == null && !IsLevelTemplate(value)) value.MainView = this;
            }
        }

        bool IsLevelTemplate(GridControl gc) => gc.LevelTree.Nodes.Any(n => n.LevelTemplate == this);

        public string Name { get; set; }
        public object Tag { get; set; }
        public virtual bool IsDetailView => false;
        public bool IsFocusedView => gridControl != null && gridControl.MainView == this;
        public string ViewCaption { get; set; }
        public object DataSource => gridControl == null ? null : DataAccess.GetList(gridControl.DataSource, gridControl.DataMember);

        internal bool InternalChange;
        internal bool IsAttached => gridControl != null && gridControl.MainView == this;
        internal DataGridView Grid => IsAttached ? gridControl.Grid : null;

        // ---- input of the grid control while this view shows on it ----
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);
        internal void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
        internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal void RaiseMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);
        internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);

        public abstract object GetRow(int rowHandle);
        public virtual void RefreshData() { }
        internal virtual void RefreshCellsOnly() => RefreshData();
        internal virtual void OnDataSourceChanged() => RefreshData();
        internal virtual void AttachTo(GridControl control) { }
        public virtual bool PostEditor() => true;
        public virtual void Focus() { gridControl?.Focus(); }
        public virtual void LayoutChanged() => RefreshData();

        public abstract void ExportToXlsx(string filePath);
        /// <summary>
        /// The options argument is ignored in this stub and in the five overloads below, so each
        /// export always uses default settings, unlike DevExpress, which applies the export options
        /// it is given.
        /// </summary>
        public void ExportToXlsx(string filePath, object options) => ExportToXlsx(filePath);
        public abstract void ExportToPdf(string filePath);
        public void ExportToPdf(string filePath, object options) => ExportToPdf(filePath);
        public abstract void ExportToCsv(string filePath);
        public void ExportToCsv(string filePath, object options) => ExportToCsv(filePath);
        public abstract void ExportToHtml(string filePath);
        public void ExportToHtml(string filePath, object options) => ExportToHtml(filePath);
        public abstract void ExportToRtf(string filePath);
        public void ExportToRtf(string filePath, object options) => ExportToRtf(filePath);
        public abstract void ExportToDocx(string filePath);
        public void ExportToDocx(string filePath, object options) => ExportToDocx(filePath);
    }

    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class GridCell
    {
        public GridCell(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    /// <summary>A view with columns: the row and cell logic the grid and card views share.</summary>
    public abstract class ColumnView : BaseView
    {
        protected readonly List<int> rows = new List<int>();
        readonly Dictionary<(int, GridColumn), object> unboundValues = new Dictionary<(int, GridColumn), object>();
        readonly Dictionary<(int, GridColumn), string> columnErrors = new Dictionary<(int, GridColumn), string>();
        IList list;
        PropertyDescriptorCollection props;
        int focusedRowHandle = GridControl.InvalidRowHandle;
        GridColumn focusedColumn;
        int columnsUpdate, selectionUpdate, dataUpdate;
        internal bool Filling;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            FormatRules = new GridFormatRuleCollection();
        }

        public GridColumnCollection Columns { get; }
        public GridFormatRuleCollection FormatRules { get; }
        /// <summary>
        /// The filter string is only stored in this stub: BuildRows never reads it or
        /// ActiveFilterEnabled, so setting it hides no rows, unlike DevExpress, where the active
        /// filter limits which rows the view shows.
        /// </summary>
        public string ActiveFilterString { get; set; } = string.Empty;
        public bool ActiveFilterEnabled { get; set; } = true;
        public string FindFilterText { get; private set; } = string.Empty;

        public List<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();

        // ---- events -----------------------------------------------------------------
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event RowFilterEventHandler CustomRowFilter;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event RowObjectEventHandler RowUpdated;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
        public event DevExpress.Data.RowDeletedEventHandler RowDeleted;
        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler RowCountChanged;
        public event EventHandler TopRowChanged;

        // ---- data -------------------------------------------------------------------
        internal IList List => list;

        internal Type GetFieldType(string field)
        {
            if (list == null) ReloadList();
            return DataAccess.GetFieldType(list, field);
        }

        void ReloadList()
        {
            list = DataSource as IList;
            props = DataAccess.GetProperties(list);
        }

        public override void RefreshData()
        {
            if (dataUpdate > 0) return;
            ReloadList();
            int oldCount = rows.Count;
            object focusedRow = focusedRowHandle >= 0 && focusedRowHandle < rows.Count ? GetRow(focusedRowHandle) : null;
            BuildRows();
            if (ShouldAutoPopulate()) PopulateColumns();
            ShowRows();
            int newFocus = rows.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(focusedRowHandle < 0 ? 0 : focusedRowHandle, rows.Count - 1));
            if (focusedRow != null) { int h = FindRow(focusedRow); if (h >= 0) newFocus = h; }
            SetFocusedRowCore(newFocus, true);
            if (oldCount != rows.Count) RowCountChanged?.Invoke(this, EventArgs.Empty);
        }

        internal virtual bool ShouldAutoPopulate() => Columns.Count == 0 && list != null;

        void BuildRows()
        {
            rows.Clear();
            if (list == null) return;
            for (int i = 0; i < list.Count; i++)
            {
                if (CustomRowFilter != null)
                {
                    var fe = new RowFilterEventArgs(i);
                    CustomRowFilter(this, fe);
                    if (fe.Handled && !fe.Visible) continue;
                }
                if (!string.IsNullOrEmpty(FindFilterText) && !MatchesFind(i)) continue;
                rows.Add(i);
            }
            var sortCols = Columns.Where(c => c.SortOrder != DevExpress.Data.ColumnSortOrder.None || c.GroupIndex >= 0)
                .OrderBy(c => c.GroupIndex >= 0 ? c.GroupIndex : 1000 + Math.Max(c.SortIndex, 0)).ToList();
            if (sortCols.Count > 0)
            {
                var sorted = rows.ToList();
                sorted.Sort((a, b) =>
                {
                    foreach (var c in sortCols)
                    {
                        int r = CompareRows(c, a, b);
                        if (r != 0) return c.SortOrder == DevExpress.Data.ColumnSortOrder.Descending ? -r : r;
                    }
                    return a.CompareTo(b);
                });
                rows.Clear();
                rows.AddRange(sorted);
            }
        }

        int CompareRows(GridColumn c, int a, int b)
        {
            object va = GetListSourceRowCellValue(a, c), vb = GetListSourceRowCellValue(b, c);
            if (c.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                var e = new CustomColumnSortEventArgs(c, va, vb, a, b, list[a], list[b]);
                CustomColumnSort(this, e);
                if (e.Handled) return e.Result;
            }
            if (c.SortMode == ColumnSortMode.DisplayText)
                return string.Compare(GetDisplayText(c, a, va), GetDisplayText(c, b, vb), StringComparison.CurrentCultureIgnoreCase);
            return DataAccess.Compare(va, vb);
        }

        bool MatchesFind(int listIndex)
        {
            foreach (var c in Columns.Where(c => c.Visible))
            {
                string t = GetDisplayText(c, listIndex, GetListSourceRowCellValue(listIndex, c));
                if (t != null && t.IndexOf(FindFilterText, StringComparison.CurrentCultureIgnoreCase) >= 0) return true;
            }
            return false;
        }

        public void ApplyFindFilter(string filter)
        {
            FindFilterText = filter ?? string.Empty;
            RefreshData();
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ClearColumnsFilter() { ActiveFilterString = string.Empty; ApplyFindFilter(string.Empty); }

        public void PopulateColumns()
        {
            if (list == null) ReloadList();
            BeginColumnsUpdate();
            Columns.Clear();
            int idx = 0;
            foreach (PropertyDescriptor pd in props)
            {
                if (typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(string) && pd.PropertyType != typeof(byte[])) continue;
                var c = new GridColumn { FieldName = pd.Name, Caption = pd.DisplayName, Name = "col" + pd.Name };
                Columns.Add(c);
                if (pd.IsBrowsable) c.VisibleIndex = idx++;
            }
            EndColumnsUpdate();
        }

        /// <summary>
        /// The dataSource argument is ignored in this stub, which always builds columns from the
        /// grid control's own source, unlike DevExpress, which builds the columns from the source
        /// it is given.
        /// </summary>
        public void PopulateColumns(object dataSource) => PopulateColumns();

        public int RowCount => rows.Count;
        public int DataRowCount => rows.Count;

        public int GetDataSourceRowIndex(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : -1;
        public int ViewRowHandleToDataSourceIndex(int rowHandle) => GetDataSourceRowIndex(rowHandle);
        public int GetRowHandle(int dataSourceIndex) => rows.IndexOf(dataSourceIndex) is int h && h >= 0 ? h : GridControl.InvalidRowHandle;
        public int GetVisibleIndex(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count ? rowHandle : -1;
        public bool IsDataRow(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count;
        /// <summary>
        /// This is always false in this stub, which builds no group rows; grouped columns only take
        /// part in sorting. DevExpress gives true for the handles of group rows.
        /// </summary>
        public bool IsGroupRow(int rowHandle) => false;
        public bool IsLastVisibleRow => focusedRowHandle == rows.Count - 1;

        public override object GetRow(int rowHandle)
        {
            int i = GetDataSourceRowIndex(rowHandle);
            return i >= 0 && list != null && i < list.Count ? list[i] : null;
        }

        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row ?? GetRow(rowHandle) as DataRow;
        public object GetFocusedRow() => GetRow(focusedRowHandle);
        public DataRow GetFocusedDataRow() => GetDataRow(focusedRowHandle);
        public int GetFocusedDataSourceRowIndex() => GetDataSourceRowIndex(focusedRowHandle);

        public int FindRow(object row)
        {
            if (list == null) return GridControl.InvalidRowHandle;
            for (int h = 0; h < rows.Count; h++)
            {
                object r = list[rows[h]];
                if (Equals(r, row) || (r is DataRowView drv && Equals(drv.Row, row))) return h;
            }
            return GridControl.InvalidRowHandle;
        }

        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            for (int h = Math.Max(0, startRowHandle); h < rows.Count; h++)
                if (Equals(GetRowCellValue(h, column), value) || (value != null && Equals(GetRowCellValue(h, column)?.ToString(), value.ToString()))) return h;
            return GridControl.InvalidRowHandle;
        }

        public int LocateByValue(string fieldName, object value) => LocateByValue(0, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }, value);

        public object GetListSourceRowCellValue(int listIndex, GridColumn column)
        {
            if (list == null || listIndex < 0 || listIndex >= list.Count || column == null) return null;
            object row = list[listIndex];
            if (column.IsUnbound)
            {
                unboundValues.TryGetValue((listIndex, column), out object stored);
                if (CustomUnboundColumnData != null)
                {
                    var e = new CustomColumnDataEventArgs(column, listIndex, row, stored, true);
                    CustomUnboundColumnData(this, e);
                    return e.Value;
                }
                return stored;
            }
            return DataAccess.GetValue(row, column.FieldName);
        }

        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName)
        {
            GridColumn c = Columns.ColumnByFieldName(fieldName);
            if (c != null) return GetListSourceRowCellValue(listSourceRowIndex, c);
            return list != null && listSourceRowIndex >= 0 && listSourceRowIndex < list.Count ? DataAccess.GetValue(list[listSourceRowIndex], fieldName) : null;
        }


        public object GetRowCellValue(int rowHandle, GridColumn column) => GetListSourceRowCellValue(GetDataSourceRowIndex(rowHandle), column);

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            GridColumn c = Columns.ColumnByFieldName(fieldName);
            if (c != null) return GetRowCellValue(rowHandle, c);
            return DataAccess.GetValue(GetRow(rowHandle), fieldName);
        }

        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(focusedRowHandle, column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(focusedRowHandle, fieldName);

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            int i = GetDataSourceRowIndex(rowHandle);
            return GetDisplayText(column, i, GetListSourceRowCellValue(i, column));
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            GridColumn c = Columns.ColumnByFieldName(fieldName);
            return c != null ? GetRowCellDisplayText(rowHandle, c) : GetRowCellValue(rowHandle, fieldName)?.ToString() ?? string.Empty;
        }


        internal string GetDisplayText(GridColumn column, int listIndex, object value)
        {
            string text;
            var item = EditorFor(GetRowHandle(listIndex), column, false);
            if (value is bool b) text = b ? "Checked" : "Unchecked";
            else if (item != null && string.IsNullOrEmpty(column.DisplayFormat?.FormatString)) text = item.GetDisplayText(value);
            else text = DataAccess.Format(value, column.DisplayFormat?.FormatString);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(column, value, text, listIndex, GetRowHandle(listIndex));
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? string.Empty;
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            int i = GetDataSourceRowIndex(rowHandle);
            if (i < 0 || column == null) return;
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            InternalChange = true;
            try
            {
                if (column.IsUnbound)
                {
                    unboundValues[(i, column)] = value;
                    CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, i, list[i], value, false));
                }
                else
                {
                    Type t = GetFieldType(column.FieldName);
                    DataAccess.SetValue(list[i], column.FieldName, t != null ? DataAccess.Convert(value, t) : value);
                }
            }
            finally { InternalChange = false; }
            UpdateGridCell(rowHandle, column);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            GridColumn c = Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName };
            SetRowCellValue(rowHandle, c, value);
        }

        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(focusedRowHandle, column, value);
        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(focusedRowHandle, fieldName, value);

        public void SetColumnError(GridColumn column, string errorText)
        {
            columnErrors[(focusedRowHandle, column)] = errorText;
            var g = Grid;
            if (g != null && column != null && focusedRowHandle >= 0 && focusedRowHandle < g.Rows.Count)
            {
                var dc = FindGridColumn(column);
                if (dc != null) g.Rows[focusedRowHandle].Cells[dc.Index].ErrorText = errorText ?? string.Empty;
                else g.Rows[focusedRowHandle].ErrorText = errorText ?? string.Empty;
            }
            else if (g != null && column == null && focusedRowHandle >= 0 && focusedRowHandle < g.Rows.Count)
                g.Rows[focusedRowHandle].ErrorText = errorText ?? string.Empty;
        }

        public void SetColumnError(string fieldName, string errorText) => SetColumnError(Columns.ColumnByFieldName(fieldName), errorText);
        public void ClearColumnErrors() { columnErrors.Clear(); if (Grid != null) foreach (DataGridViewRow r in Grid.Rows) { r.ErrorText = string.Empty; foreach (DataGridViewCell c in r.Cells) c.ErrorText = string.Empty; } }

        // ---- focus and selection ----------------------------------------------------
        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set => SetFocusedRowCore(value, false);
        }

        /// <summary>Puts the DataGridView's current cell back on the view's focused row (after the grid moved it by itself).</summary>
        internal void BeginInvokeSync(DataGridView g)
        {
            if (!g.IsHandleCreated) return;
            g.BeginInvoke((Action)(() =>
            {
                int h = focusedRowHandle;
                if (h < 0 || h >= g.Rows.Count || (g.CurrentCell != null && g.CurrentCell.RowIndex == h)) return;
                Filling = true;
                try
                {
                    var cell = g.Rows[h].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                    if (cell != null) g.CurrentCell = cell;
                    if (!MultiSelectEnabled) { g.ClearSelection(); g.Rows[h].Selected = true; }
                }
                catch (InvalidOperationException) { }
                finally { Filling = false; }
            }));
        }

        void SetFocusedRowCore(int value, bool force)
        {
            if (value != GridControl.InvalidRowHandle && value != GridControl.NewItemRowHandle && value != GridControl.AutoFilterRowHandle)
                value = rows.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(value, rows.Count - 1));
            int old = focusedRowHandle;
            focusedRowHandle = value;
            var g = Grid;
            if (g != null && value >= 0 && value < g.Rows.Count && (g.CurrentCell == null || g.CurrentCell.RowIndex != value))
            {
                Filling = true;
                try
                {
                    var cell = g.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                    if (cell != null) g.CurrentCell = cell;
                    if (!MultiSelectEnabled) { g.ClearSelection(); g.Rows[value].Selected = true; }
                }
                catch (InvalidOperationException) { }
                finally { Filling = false; }
            }
            if (old != value) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(old, value));
            else if (force && old >= 0 && old < rows.Count) { }
        }

        public GridColumn FocusedColumn
        {
            get => focusedColumn ?? VisibleColumns.FirstOrDefault();
            set
            {
                GridColumn old = focusedColumn;
                focusedColumn = value;
                var g = Grid;
                if (g != null && value != null && focusedRowHandle >= 0 && focusedRowHandle < g.Rows.Count)
                {
                    var dc = FindGridColumn(value);
                    if (dc != null) { Filling = true; try { g.CurrentCell = g.Rows[focusedRowHandle].Cells[dc.Index]; } catch (InvalidOperationException) { } finally { Filling = false; } }
                }
                if (old != value) FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(old, value));
            }
        }

        internal abstract bool MultiSelectEnabled { get; }
        internal abstract bool CheckBoxSelector { get; }
        readonly HashSet<int> selected = new HashSet<int>();

        public int[] GetSelectedRows()
        {
            if (!MultiSelectEnabled) return focusedRowHandle >= 0 ? new[] { focusedRowHandle } : new int[0];
            SyncSelectionFromGrid();
            return selected.Where(h => h >= 0 && h < rows.Count).OrderBy(h => h).ToArray();
        }

        void SyncSelectionFromGrid()
        {
            var g = Grid;
            if (g == null || CheckBoxSelector) return;
            selected.Clear();
            foreach (DataGridViewRow r in g.SelectedRows) selected.Add(r.Index);
            foreach (DataGridViewCell c in g.SelectedCells) selected.Add(c.RowIndex);
        }

        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);

        public void SelectRow(int rowHandle) => SetSelected(rowHandle, true);
        public void UnselectRow(int rowHandle) => SetSelected(rowHandle, false);

        public void InvertRowSelection(int rowHandle) => SetSelected(rowHandle, !IsRowSelected(rowHandle));

        void SetSelected(int rowHandle, bool value)
        {
            if (rowHandle < 0 || rowHandle >= rows.Count) return;
            SyncSelectionFromGrid();
            if (value) selected.Add(rowHandle); else selected.Remove(rowHandle);
            var g = Grid;
            if (g != null && rowHandle < g.Rows.Count)
            {
                Filling = true;
                try
                {
                    if (CheckBoxSelector) g.Rows[rowHandle].Cells[0].Value = value;
                    else g.Rows[rowHandle].Selected = value;
                }
                finally { Filling = false; }
            }
            RaiseSelectionChanged(value ? CollectionChangeAction.Add : CollectionChangeAction.Remove, rowHandle);
        }

        public void SelectAll()
        {
            BeginSelection();
            for (int h = 0; h < rows.Count; h++) SelectRow(h);
            EndSelection();
        }

        public void ClearSelection()
        {
            BeginSelection();
            foreach (int h in GetSelectedRows()) UnselectRow(h);
            selected.Clear();
            Grid?.ClearSelection();
            EndSelection();
        }

        public void BeginSelection() { selectionUpdate++; }
        public void EndSelection() { if (selectionUpdate > 0 && --selectionUpdate == 0) RaiseSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle); }

        internal void RaiseSelectionChanged(CollectionChangeAction action, int rowHandle)
        {
            if (selectionUpdate > 0 || Filling) return;
            if (action != CollectionChangeAction.Refresh) SyncSelectionFromGrid();
            SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs(action, rowHandle));
        }

        internal void SetSelectedFromCheckBox(int rowHandle, bool value)
        {
            if (value) selected.Add(rowHandle); else selected.Remove(rowHandle);
            RaiseSelectionChanged(value ? CollectionChangeAction.Add : CollectionChangeAction.Remove, rowHandle);
        }

        internal bool IsSelectedInternal(int rowHandle) => selected.Contains(rowHandle);

        public bool MoveNext() { if (focusedRowHandle < rows.Count - 1) { FocusedRowHandle = focusedRowHandle + 1; return true; } return false; }
        public bool MovePrev() { if (focusedRowHandle > 0) { FocusedRowHandle = focusedRowHandle - 1; return true; } return false; }
        public void MoveFirst() => FocusedRowHandle = 0;
        public void MoveLast() => FocusedRowHandle = rows.Count - 1;

        public int TopRowIndex
        {
            get { var g = Grid; return g != null && g.Rows.Count > 0 ? g.FirstDisplayedScrollingRowIndex : 0; }
            set
            {
                var g = Grid;
                if (g != null && value >= 0 && value < g.Rows.Count) { try { g.FirstDisplayedScrollingRowIndex = value; } catch (InvalidOperationException) { } TopRowChanged?.Invoke(this, EventArgs.Empty); }
            }
        }

        public void MakeRowVisible(int rowHandle)
        {
            var g = Grid;
            if (g == null || rowHandle < 0 || rowHandle >= g.Rows.Count) return;
            if (rowHandle < g.FirstDisplayedScrollingRowIndex || rowHandle >= g.FirstDisplayedScrollingRowIndex + g.DisplayedRowCount(false)) TopRowIndex = rowHandle;
        }

        /// <summary>
        /// The invalidate argument is ignored in this stub, unlike DevExpress, which uses it to
        /// decide whether the view is redrawn.
        /// </summary>
        public void MakeRowVisible(int rowHandle, bool invalidate) => MakeRowVisible(rowHandle);

        // ---- editing ----------------------------------------------------------------
        public DevExpress.XtraEditors.BaseEdit ActiveEditor => (Grid?.EditingControl as RepositoryEditorHost)?.Editor ?? ProxyEditor();

        DevExpress.XtraEditors.BaseEdit proxy;
        DataGridViewCell proxyCell;

        /// <summary>For a cell edited by the grid's own text box or check box: an editor whose EditValue is the cell's value.</summary>
        DevExpress.XtraEditors.BaseEdit ProxyEditor()
        {
            var g = Grid;
            if (g == null || !g.IsCurrentCellInEditMode || g.CurrentCell == null) return null;
            var cell = g.CurrentCell;
            if (proxy != null && proxyCell == cell) return proxy;
            proxyCell = cell;
            bool isCheck = cell is DataGridViewCheckBoxCell;
            proxy = isCheck ? (DevExpress.XtraEditors.BaseEdit)new DevExpress.XtraEditors.CheckEdit() : new DevExpress.XtraEditors.TextEdit();
            proxy.EditValue = isCheck ? cell.EditedFormattedValue is bool b && b : cell.EditedFormattedValue;
            var p = proxy;
            p.EditValueChanged += (s, e) =>
            {
                if (g.CurrentCell != cell) return;
                if (g.EditingControl is TextBox tb) tb.Text = Convert.ToString(p.EditValue);
                else { cell.Value = p.EditValue; g.NotifyCurrentCellDirty(true); }
            };
            return proxy;
        }

        internal virtual DevExpress.XtraEditors.Repository.RepositoryItem EditorFor(int rowHandle, GridColumn column, bool forEditing) => column?.ColumnEdit;
        internal virtual bool UsesRepositoryCell(GridColumn c) => c.ColumnEdit != null && !(c.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit);
        internal DevExpress.XtraEditors.Repository.RepositoryItem EditorForCell(int row, int col) => EditorFor(row, ColumnOf(col), true);
        internal object ValueForCell(int row, int col) => GetRowCellValue(row, ColumnOf(col));
        internal Control ActiveEditorControl => Grid?.EditingControl;
        public bool IsEditing => Grid?.IsCurrentCellInEditMode ?? false;
        public object EditingValue => Grid?.CurrentCell?.EditedFormattedValue;
        public bool FocusedRowModified { get; internal set; }

        public void ShowEditor() { Grid?.BeginEdit(true); }
        public void HideEditor() { Grid?.CancelEdit(); Grid?.EndEdit(); }
        public void CloseEditor() { PostEditor(); Grid?.EndEdit(); }

        public override bool PostEditor()
        {
            var g = Grid;
            if (g != null && g.IsCurrentCellDirty) g.CommitEdit(DataGridViewDataErrorContexts.Commit);
            return true;
        }

        public bool UpdateCurrentRow()
        {
            CloseEditor();
            if (focusedRowHandle < 0) return true;
            if (ValidateRow != null)
            {
                var e = new ValidateRowEventArgs(focusedRowHandle, GetFocusedRow());
                ValidateRow(this, e);
                if (!e.Valid)
                {
                    var ie = new InvalidRowExceptionEventArgs(e.ErrorText, GetFocusedRow());
                    InvalidRowException?.Invoke(this, ie);
                    if (ie.ExceptionMode == DevExpress.XtraEditors.Controls.ExceptionMode.DisplayError) MessageBox.Show(ie.ErrorText);
                    return false;
                }
            }
            RowUpdated?.Invoke(this, new RowObjectEventArgs(focusedRowHandle, GetFocusedRow()));
            FocusedRowModified = false;
            return true;
        }

        public void CancelUpdateCurrentRow() { Grid?.CancelEdit(); if (GetFocusedRow() is DataRowView drv) drv.CancelEdit(); FocusedRowModified = false; RefreshData(); }

        internal bool RaiseShowingEditor()
        {
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void RaiseShownEditor() => ShownEditor?.Invoke(this, EventArgs.Empty);
        internal void RaiseHiddenEditor() => HiddenEditor?.Invoke(this, EventArgs.Empty);

        internal bool RaiseValidatingEditor(ref object value, out string errorText)
        {
            errorText = null;
            if (ValidatingEditor == null) return true;
            var e = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(value);
            ValidatingEditor(this, e);
            value = e.Value;
            errorText = e.ErrorText;
            return e.Valid;
        }

        public void DeleteRow(int rowHandle)
        {
            int i = GetDataSourceRowIndex(rowHandle);
            if (i < 0 || list == null) return;
            object row = list[i];
            InternalChange = true;
            try
            {
                if (row is DataRowView drv) drv.Delete();
                else if (!list.IsFixedSize && !list.IsReadOnly) list.RemoveAt(i);
            }
            finally { InternalChange = false; }
            RefreshData();
            RowDeleted?.Invoke(this, new DevExpress.Data.RowDeletedEventArgs(rowHandle, row));
        }

        public void DeleteSelectedRows()
        {
            var objs = GetSelectedRows().Select(GetRow).ToList();
            foreach (var o in objs) { int h = FindRow(o); if (h >= 0) DeleteRow(h); }
        }

        public virtual void AddNewRow()
        {
            if (list == null) ReloadList();
            if (list == null) return;
            InternalChange = true;
            object row;
            try
            {
                if (list is IBindingList bl && bl.AllowNew) { row = bl.AddNew(); if (row is DataRowView drv) drv.EndEdit(); }
                else
                {
                    Type t = ListBindingHelper.GetListItemType(list);
                    row = t != null && t.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(t) : null;
                    if (row != null) list.Add(row);
                }
            }
            finally { InternalChange = false; }
            RefreshData();
            int h = FindRow(row);
            if (h >= 0) { FocusedRowHandle = h; OnNewRow(h); }
        }

        internal virtual void OnNewRow(int rowHandle) { }

        public void RefreshRow(int rowHandle)
        {
            foreach (var c in VisibleColumns) UpdateGridCell(rowHandle, c);
        }

        public void BeginDataUpdate() { dataUpdate++; }
        public void EndDataUpdate() { if (dataUpdate > 0 && --dataUpdate == 0) RefreshData(); }
        public void BeginUpdate() { dataUpdate++; }
        public void EndUpdate() { if (dataUpdate > 0 && --dataUpdate == 0) RefreshData(); }
        public void BeginSort() { dataUpdate++; }
        public void EndSort() { if (dataUpdate > 0 && --dataUpdate == 0) RefreshData(); }
        public void ClearSorting() { foreach (var c in Columns) { c.SortOrder = DevExpress.Data.ColumnSortOrder.None; c.SortIndex = -1; } RefreshData(); }

        // ---- columns on the grid ------------------------------------------------------
        internal void BeginColumnsUpdate() => columnsUpdate++;
        internal void EndColumnsUpdate() { if (columnsUpdate > 0 && --columnsUpdate == 0) OnColumnsChanged(); }

        internal void OnColumnsChanged()
        {
            if (columnsUpdate > 0 || Filling) return;
            if (IsAttached && InitCount == 0 && !(GridControl?.Initializing ?? false)) ShowRows();
        }

        internal DataGridViewColumn FindGridColumn(GridColumn column)
        {
            var g = Grid;
            if (g == null) return null;
            foreach (DataGridViewColumn dc in g.Columns) if (dc.Tag == column) return dc;
            return null;
        }

        internal GridColumn ColumnOf(int gridColumnIndex)
        {
            var g = Grid;
            if (g == null || gridColumnIndex < 0 || gridColumnIndex >= g.Columns.Count) return null;
            return g.Columns[gridColumnIndex].Tag as GridColumn;
        }

        internal void UpdateGridCell(int rowHandle, GridColumn column)
        {
            var g = Grid;
            if (g == null || rowHandle < 0 || rowHandle >= g.Rows.Count) return;
            var dc = FindGridColumn(column);
            if (dc == null) return;
            Filling = true;
            try { g.Rows[rowHandle].Cells[dc.Index].Value = GridCellValue(column, GetRowCellValue(rowHandle, column)); }
            finally { Filling = false; }
        }

        internal override void RefreshCellsOnly()
        {
            var g = Grid;
            if (g == null || g.Rows.Count != rows.Count) { RefreshData(); return; }
            for (int h = 0; h < rows.Count; h++) RefreshRow(h);
        }

        internal static object GridCellValue(GridColumn c, object v)
        {
            if (v is bool) return v;
            return v;
        }

        internal static bool IsBoolColumn(GridColumn c)
        {
            Type t = c.ColumnType;
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t == typeof(bool) || c.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit;
        }

        internal abstract bool Editable { get; }

        /// <summary>Shows the columns and rows on the grid control's DataGridView.</summary>
        internal void ShowRows()
        {
            var g = Grid;
            if (g == null) return;
            Filling = true;
            int top = g.Rows.Count > 0 ? g.FirstDisplayedScrollingRowIndex : -1;
            int left = g.HorizontalScrollingOffset;
            try
            {
                g.SuspendLayout();
                g.Rows.Clear();
                g.Columns.Clear();
                if (CheckBoxSelector)
                {
                    var sel = new DataGridViewCheckBoxColumn { HeaderText = string.Empty, Width = 28, Name = "__selector", Frozen = !AutoFillColumns, SortMode = DataGridViewColumnSortMode.NotSortable, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, Resizable = DataGridViewTriState.False };
                    g.Columns.Add(sel);
                }
                foreach (var c in VisibleColumns)
                {
                    DataGridViewColumn dc = UsesRepositoryCell(c) ? new RepositoryColumn() : IsBoolColumn(c) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn { ThreeState = false } : new DataGridViewTextBoxColumn();
                    dc.Tag = c;
                    dc.Name = string.IsNullOrEmpty(c.Name) ? "col" + c.FieldName : c.Name;
                    dc.HeaderText = c.HeaderText;
                    dc.Width = Math.Max(c.Width, 5);
                    dc.MinimumWidth = Math.Max(2, Math.Min(c.MinWidth, dc.Width));
                    dc.ReadOnly = !Editable || c.ReadOnly;
                    dc.ToolTipText = c.ToolTip ?? string.Empty;
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.Frozen = c.Fixed == FixedStyle.Left && !AutoFillColumns;
                    if (c.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending) dc.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    else if (c.SortOrder == DevExpress.Data.ColumnSortOrder.Descending) dc.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    g.Columns.Add(dc);
                }
                ApplyViewOptions(g);
                if (g.Columns.Count > 0 && rows.Count > 0)
                {
                    g.Rows.Add(rows.Count);
                    int offset = CheckBoxSelector ? 1 : 0;
                    var cols = VisibleColumns.ToList();
                    for (int h = 0; h < rows.Count; h++)
                    {
                        var r = g.Rows[h];
                        if (offset == 1) r.Cells[0].Value = selected.Contains(h);
                        for (int k = 0; k < cols.Count; k++) r.Cells[k + offset].Value = GridCellValue(cols[k], GetListSourceRowCellValue(rows[h], cols[k]));
                    }
                }
                g.ResumeLayout();
                try
                {
                    if (top > 0 && top < g.Rows.Count) g.FirstDisplayedScrollingRowIndex = top;
                    if (left > 0) g.HorizontalScrollingOffset = left;
                }
                catch (Exception) { }
                if (focusedRowHandle >= 0 && focusedRowHandle < g.Rows.Count)
                {
                    var cell = g.Rows[focusedRowHandle].Cells.Cast<DataGridViewCell>().FirstOrDefault(x => x.Visible);
                    try { if (cell != null) g.CurrentCell = cell; } catch (InvalidOperationException) { }
                }
            }
            finally { Filling = false; }
            AfterRowsShown(g);
        }

        internal virtual void ApplyViewOptions(DataGridView g) { }
        internal virtual bool AutoFillColumns => false;
        internal virtual void AfterRowsShown(DataGridView g) { }

        internal void BestFitColumn(GridColumn c)
        {
            var dc = FindGridColumn(c);
            if (dc != null) { Grid.AutoResizeColumn(dc.Index, DataGridViewAutoSizeColumnMode.AllCells); c.Width = dc.Width; }
        }

        public void BestFitColumns()
        {
            var g = Grid;
            if (g == null) return;
            Filling = true;
            try { foreach (DataGridViewColumn dc in g.Columns) { g.AutoResizeColumn(dc.Index, DataGridViewAutoSizeColumnMode.AllCells); if (dc.Tag is GridColumn c) c.Width = dc.Width; } }
            finally { Filling = false; }
        }

        /// <summary>
        /// The useRowsLimit argument is ignored in this stub: every row of the DataGridView is
        /// measured, unlike DevExpress, which can limit how many rows best fit looks at.
        /// </summary>
        public void BestFitColumns(bool useRowsLimit) => BestFitColumns();

        public int CalcColumnBestWidth(GridColumn column)
        {
            using (var bmp = new Bitmap(1, 1))
            using (var gr = Graphics.FromImage(bmp))
            {
                Font f = GridControl?.Font ?? Control.DefaultFont;
                float w = gr.MeasureString(column.HeaderText, f).Width + 20;
                for (int h = 0; h < rows.Count && h < 1000; h++) w = Math.Max(w, gr.MeasureString(GetRowCellDisplayText(h, column), f).Width + 10);
                return (int)Math.Ceiling(w);
            }
        }

        public int GetColumnHeaderBestWidth(GridColumn column)
        {
            using (var bmp = new Bitmap(1, 1))
            using (var gr = Graphics.FromImage(bmp))
                return (int)Math.Ceiling(gr.MeasureString(column.HeaderText, GridControl?.Font ?? Control.DefaultFont).Width) + 20;
        }

        // ---- input forwarded from the DataGridView --------------------------------------

        // ---- export -------------------------------------------------------------------
        internal List<string[]> ExportTable()
        {
            var cols = VisibleColumns.ToList();
            var t = new List<string[]> { cols.Select(c => c.HeaderText).ToArray() };
            for (int h = 0; h < rows.Count; h++) t.Add(cols.Select(c => GetRowCellDisplayText(h, c)).ToArray());
            return t;
        }

        public override void ExportToXlsx(string filePath) => TableExport.ToXlsx(ExportTable(), filePath);
        public override void ExportToPdf(string filePath) => TableExport.ToPdf(ExportTable(), filePath, ViewCaption);
        public override void ExportToCsv(string filePath) => TableExport.ToCsv(ExportTable(), filePath);
        public override void ExportToHtml(string filePath) => TableExport.ToHtml(ExportTable(), filePath, ViewCaption);
        public override void ExportToRtf(string filePath) => TableExport.ToRtf(ExportTable(), filePath);
        public override void ExportToDocx(string filePath) => TableExport.ToDocx(ExportTable(), filePath);
    }
}
