// Stand-in for DevExpress GridView: the tabular view; drives the grid control's DataGridView (columns, rows, styles, editing, menus).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        DataGridView hooked;
        int lastFocus = GridControl.InvalidRowHandle;

        public GridView()
        {
            OptionsView = new GridOptionsView();
            OptionsBehavior = new GridOptionsBehavior();
            OptionsSelection = new GridOptionsSelection();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsMenu = new GridOptionsMenu();
            OptionsFilter = new GridOptionsFilter();
            OptionsFind = new GridOptionsFind();
            OptionsNavigation = new GridOptionsNavigation();
            OptionsLayout = new GridOptionsLayout();
            OptionsHint = new GridOptionsHint();
            OptionsDetail = new GridOptionsDetail();
            OptionsEditForm = new GridOptionsEditForm();
            OptionsPrint = new GridOptionsPrint();
            Appearance = new GridViewAppearances();
        }

        public GridView(GridControl gridControl) : this() { GridControl = gridControl; }

        public GridOptionsView OptionsView { get; }
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsSelection OptionsSelection { get; }
        public GridOptionsCustomization OptionsCustomization { get; }
        public GridOptionsMenu OptionsMenu { get; }
        public GridOptionsFilter OptionsFilter { get; }
        public GridOptionsFind OptionsFind { get; }
        public GridOptionsNavigation OptionsNavigation { get; }
        public GridOptionsLayout OptionsLayout { get; }
        public GridOptionsHint OptionsHint { get; }
        public GridOptionsDetail OptionsDetail { get; }
        public GridOptionsEditForm OptionsEditForm { get; }
        public GridOptionsPrint OptionsPrint { get; }
        public GridViewAppearances Appearance { get; }

        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int DetailHeight { get; set; } = 350;
        public int RowHeight { get; set; } = -1;
        public int GroupRowHeight { get; set; } = -1;
        public int FooterPanelHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int ViewCaptionHeight { get; set; } = -1;
        public int PreviewIndent { get; set; } = -1;
        public int LevelIndent { get; set; } = -1;
        public int FixedLineWidth { get; set; } = 2;
        public GridColumn AutoFillColumn { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }
        public DevExpress.XtraTab.TabHeaderLocation DetailTabHeaderLocation { get; set; }

        public override bool IsDetailView => ParentView != null;
        internal GridView ParentView { get; set; }
        public int SourceRowHandle { get; internal set; } = GridControl.InvalidRowHandle;

        // ---- grid-specific events ------------------------------------------------------
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event InitNewRowEventHandler InitNewRow;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event CustomMasterRowEventHandler MasterRowExpanded;
        public event CustomMasterRowEventHandler MasterRowCollapsed;
        public event EventHandler StartGrouping;
        public event EventHandler EndGrouping;

        internal override bool MultiSelectEnabled => OptionsSelection.MultiSelect;
        internal override bool CheckBoxSelector => OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;
        internal override bool Editable => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
        internal override bool AutoFillColumns => OptionsView.ColumnAutoWidth;

        internal override bool ShouldAutoPopulate() => base.ShouldAutoPopulate() && OptionsBehavior.AutoPopulateColumns;

        internal override void OnNewRow(int rowHandle) => InitNewRow?.Invoke(this, new InitNewRowEventArgs(rowHandle));

        internal override bool UsesRepositoryCell(GridColumn c) => base.UsesRepositoryCell(c) || ((CustomRowCellEdit != null || CustomRowCellEditForEditing != null) && !IsBoolColumn(c));

        internal override DevExpress.XtraEditors.Repository.RepositoryItem EditorFor(int rowHandle, GridColumn column, bool forEditing)
        {
            if (column == null) return null;
            var item = column.ColumnEdit;
            if (CustomRowCellEdit == null && !(forEditing && CustomRowCellEditForEditing != null)) return item;
            var ce = new CustomRowCellEditEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column), item);
            CustomRowCellEdit?.Invoke(this, ce);
            if (forEditing) CustomRowCellEditForEditing?.Invoke(this, ce);
            return ce.RepositoryItem;
        }

        /// <summary>
        /// Does nothing in this stub, unlike DevExpress, which expands every group row.
        /// </summary>
        public void ExpandAllGroups() { }
        /// <summary>
        /// Always null here, whatever the row; DevExpress returns the grouping value of a group
        /// row.
        /// </summary>
        public object GetGroupRowValue(int rowHandle) => null;
        public object GetGroupRowValue(int rowHandle, GridColumn column) => null;
        /// <summary>
        /// Always false here, so no row counts as a master row, while DevExpress returns true for a
        /// row that has detail data.
        /// </summary>
        public bool IsMasterRow(int rowHandle) => false;
        /// <summary>
        /// Always null here; DevExpress returns the detail view that is open for the row and
        /// relation.
        /// </summary>
        public BaseView GetDetailView(int rowHandle, int relationIndex) => null;
        /// <summary>
        /// Only repaints the grid; DevExpress also recalculates the total summary values.
        /// </summary>
        public void UpdateTotalSummary() { GridControl?.Grid.Invalidate(); }

        /// <summary>
        /// Never gives Partially. DisplayedRowCount(true) counts a row cut off at the bottom edge,
        /// so such a row is Visible here, while DevExpress reports it as Partially. For example,
        /// with rows 10 to 19 shown and row 19 half visible, row 19 gives Visible and row 20 gives
        /// Hidden.
        /// </summary>
        public RowVisibleState IsRowVisible(int rowHandle)
        {
            var g = Grid;
            if (g == null || rowHandle < 0 || rowHandle >= g.Rows.Count) return RowVisibleState.Hidden;
            int top = g.FirstDisplayedScrollingRowIndex, n = g.DisplayedRowCount(true);
            return rowHandle >= top && rowHandle < top + n ? RowVisibleState.Visible : RowVisibleState.Hidden;
        }

        public GridCell[] GetSelectedCells()
        {
            var g = Grid;
            if (g == null) return new GridCell[0];
            if (OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect || OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellMultiSelect)
                return g.SelectedCells.Cast<DataGridViewCell>().Where(c => c.OwningColumn.Tag is GridColumn).Select(c => new GridCell(c.RowIndex, (GridColumn)c.OwningColumn.Tag)).OrderBy(c => c.RowHandle).ToArray();
            return GetSelectedRows().SelectMany(h => VisibleColumns.Select(c => new GridCell(h, c))).ToArray();
        }

        public bool IsCellSelected(int rowHandle, GridColumn column)
        {
            var g = Grid;
            var dc = FindGridColumn(column);
            if (g == null || dc == null || rowHandle < 0 || rowHandle >= g.Rows.Count) return false;
            return g.Rows[rowHandle].Cells[dc.Index].Selected || g.Rows[rowHandle].Selected;
        }

        public void SelectCell(int rowHandle, GridColumn column)
        {
            var g = Grid;
            var dc = FindGridColumn(column);
            if (g != null && dc != null && rowHandle >= 0 && rowHandle < g.Rows.Count) g.Rows[rowHandle].Cells[dc.Index].Selected = true;
        }

        public GridCell GetGridCell(int rowHandle, GridColumn column) => new GridCell(rowHandle, column);
        public void UnselectCell(int rowHandle, GridColumn column)
        {
            var g = Grid;
            var dc = FindGridColumn(column);
            if (g != null && dc != null && rowHandle >= 0 && rowHandle < g.Rows.Count) g.Rows[rowHandle].Cells[dc.Index].Selected = false;
        }

        public List<GridColumn> GroupedColumns => Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();

        // ---- layout persistence: column order, width, visibility, grouping and sorting --------
        public void SaveLayoutToXml(string xmlFile)
        {
            // Writes its own GridLayout element with one Column element per column, keeping only
            // field name, visibility, order, width, grouping and sort order. This is not the
            // DevExpress layout format, so layout files from this stub and from DevExpress cannot
            // be swapped.
            new System.Xml.Linq.XElement("GridLayout", Columns.Select(c => new System.Xml.Linq.XElement("Column",
                new System.Xml.Linq.XAttribute("FieldName", c.FieldName ?? string.Empty), new System.Xml.Linq.XAttribute("Visible", c.Visible),
                new System.Xml.Linq.XAttribute("VisibleIndex", c.VisibleIndex), new System.Xml.Linq.XAttribute("Width", c.Width),
                new System.Xml.Linq.XAttribute("GroupIndex", c.GroupIndex), new System.Xml.Linq.XAttribute("SortOrder", c.SortOrder)))).Save(xmlFile);
        }

        public void RestoreLayoutFromXml(string xmlFile)
        {
            if (!System.IO.File.Exists(xmlFile)) return;
            System.Xml.Linq.XElement doc;
            try { doc = System.Xml.Linq.XElement.Load(xmlFile); } catch (System.Xml.XmlException) { return; }
            foreach (var e in doc.Elements("Column"))
            {
                var c = Columns.ColumnByFieldName((string)e.Attribute("FieldName"));
                if (c == null) continue;
                c.Visible = (bool?)e.Attribute("Visible") ?? c.Visible;
                c.VisibleIndex = (int?)e.Attribute("VisibleIndex") ?? c.VisibleIndex;
                c.Width = (int?)e.Attribute("Width") ?? c.Width;
                c.GroupIndex = (int?)e.Attribute("GroupIndex") ?? c.GroupIndex;
                if (Enum.TryParse((string)e.Attribute("SortOrder"), out DevExpress.Data.ColumnSortOrder so)) c.SortOrder = so;
            }
            RefreshData();
        }

        // ---- hit testing and layout info --------------------------------------------------
        public GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo { View = this, HitPoint = pt, RowHandle = GridControl.InvalidRowHandle, HitTest = GridHitTest.None };
            var g = Grid;
            if (g == null) return info;
            Point gp = g.PointToClient(GridControl.PointToScreen(pt));
            var ht = g.HitTest(gp.X, gp.Y);
            info.Column = ColumnOf(ht.ColumnIndex);
            // Only cells, row headers, column headers and the top-left header are told apart.
            // Everything else, scroll bars and empty space included, becomes EmptyRow here, where
            // DevExpress reports each of these areas separately.
            switch (ht.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.RowHandle = ht.RowIndex;
                    info.HitTest = GridHitTest.RowCell;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.RowHandle = ht.RowIndex;
                    info.HitTest = GridHitTest.RowIndicator;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.HitTest = GridHitTest.Column;
                    break;
                case DataGridViewHitTestType.TopLeftHeader:
                    info.HitTest = GridHitTest.ColumnPanel;
                    break;
                default:
                    info.HitTest = GridHitTest.EmptyRow;
                    break;
            }
            return info;
        }

        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        public BaseViewInfo GetViewInfo() => new GridViewInfo(this);

        // ---- attaching to the DataGridView ------------------------------------------------
        internal override void AttachTo(GridControl control)
        {
            var g = control.Grid;
            if (hooked == g) return;
            hooked = g;
            g.CellFormatting += OnCellFormatting;
            g.CellPainting += OnCellPainting;
            g.CellBeginEdit += OnCellBeginEdit;
            g.CellEndEdit += (s, e) => { if (IsAttached) RaiseHiddenEditor(); };
            g.EditingControlShowing += (s, e) => { if (IsAttached) RaiseShownEditor(); };
            g.CellValidating += OnCellValidating;
            g.CellValueChanged += OnGridCellValueChanged;
            g.CurrentCellDirtyStateChanged += (s, e) => { if (IsAttached && g.IsCurrentCellDirty && g.CurrentCell is DataGridViewCheckBoxCell) g.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            g.CurrentCellChanged += OnCurrentCellChanged;
            g.SelectionChanged += (s, e) => { if (IsAttached && !Filling && !CheckBoxSelector) RaiseSelectionChanged(CollectionChangeAction.Refresh, FocusedRowHandle); };
            g.RowValidating += OnRowValidating;
            g.ColumnHeaderMouseClick += OnHeaderClick;
            g.ColumnWidthChanged += (s, e) => { if (IsAttached && !Filling && e.Column.Tag is GridColumn c) { Filling = true; try { c.Width = e.Column.Width; } finally { Filling = false; } } };
            g.ColumnDisplayIndexChanged += (s, e) => { };
            g.DataError += (s, e) => { e.ThrowException = false; };
            g.KeyDown += (s, e) => { if (IsAttached) RaiseKeyDown(e); };
            g.KeyUp += (s, e) => { if (IsAttached) RaiseKeyUp(e); };
            g.KeyPress += (s, e) => { if (IsAttached) RaiseKeyPress(e); };
            g.MouseDown += OnGridMouseDown;
            g.MouseUp += (s, e) => { if (IsAttached) RaiseMouseUp(ToControl(g, e)); };
            g.MouseMove += (s, e) => { if (IsAttached) RaiseMouseMove(ToControl(g, e)); };
            g.Click += (s, e) => { if (IsAttached) RaiseClick(e); };
            g.DoubleClick += (s, e) => { if (IsAttached) RaiseDoubleClick(e); };
            g.Paint += OnGridPaint;
            g.CellMouseClick += (s, e) =>
            {
                // Opens the cell's editor on a click, as the view's editor show mode does.
                if (!IsAttached || e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0 || g.IsCurrentCellInEditMode) return;
                if (g.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) return;
                if (g.CurrentCell != null && g.CurrentCell.RowIndex == e.RowIndex && g.CurrentCell.ColumnIndex == e.ColumnIndex && !g.Columns[e.ColumnIndex].ReadOnly) g.BeginEdit(true);
            };
        }

        MouseEventArgs ToControl(DataGridView g, MouseEventArgs e)
        {
            Point p = GridControl.PointToClient(g.PointToScreen(e.Location));
            return new DevExpress.Utils.DXMouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            if (!IsAttached) return;
            var g = (DataGridView)sender;
            var me = ToControl(g, e);
            RaiseMouseDown(me);
            if (me is DXMouseEventArgs dx && dx.Handled) return;
            if (e.Button == MouseButtons.Right)
            {
                var ht = g.HitTest(e.X, e.Y);
                if (ht.RowIndex >= 0 && ht.ColumnIndex >= 0 && !OptionsSelection.MultiSelect)
                {
                    try { g.CurrentCell = g.Rows[ht.RowIndex].Cells[ht.ColumnIndex]; } catch (InvalidOperationException) { }
                }
                ShowPopupMenu(me.Location);
            }
        }

        void ShowPopupMenu(Point pt)
        {
            var hit = CalcHitInfo(pt);
            // Only Column, Row and User menus arise here, never Group, Summary or AutoFilter,
            // which DevExpress raises for group rows, footers and the auto filter row. The
            // GridViewMenu also starts empty, so nothing opens unless a PopupMenuShowing handler
            // adds items, while DevExpress fills its column menus with its own commands.
            GridMenuType type = hit.HitTest == GridHitTest.Column ? GridMenuType.Column : hit.InRow ? GridMenuType.Row : GridMenuType.User;
            if (type == GridMenuType.Column && !OptionsMenu.EnableColumnMenu) return;
            var menu = new GridViewMenu(this);
            var e = new PopupMenuShowingEventArgs(type, menu, hit, pt);
            PopupMenuShowing?.Invoke(this, e);
            if (e.Allow && menu.Items.Count > 0) menu.ShowPopup(GridControl, pt);
        }

        void OnGridPaint(object sender, PaintEventArgs e)
        {
            // Returns in every case, so no footer is drawn even when ShowFooter is set, unlike
            // DevExpress, which paints the footer panel and its summaries.
            if (!IsAttached || !OptionsView.ShowFooter) return;
        }

        void OnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!IsAttached || e.Button != MouseButtons.Left || !OptionsCustomization.AllowSort) return;
            if (!(ColumnOf(e.ColumnIndex) is GridColumn c) || c.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            // Shift and Ctrl are ignored: a left click always sorts by this column alone and
            // clears the sort of every column that is not grouped. A column sorted Ascending turns
            // Descending, and one that is None or Descending turns Ascending. In DevExpress, Shift
            // adds the column to the existing sort and Ctrl clears it.
            var next = c.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? DevExpress.Data.ColumnSortOrder.Descending : DevExpress.Data.ColumnSortOrder.Ascending;
            foreach (var o in Columns) if (o != c && o.GroupIndex < 0) { o.SortOrder = DevExpress.Data.ColumnSortOrder.None; o.SortIndex = -1; }
            c.SortOrder = next;
            c.SortIndex = 0;
            RefreshData();
        }

        void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (!IsAttached || Filling) return;
            var g = (DataGridView)sender;
            if (g.CurrentCell == null) return;
            if (!g.ContainsFocus)
            {
                // The DataGridView moves its current cell by itself when it is created or refilled;
                // only the user (with the grid focused) moves the view's focused row.
                if (FocusedRowHandle >= 0 && FocusedRowHandle < g.Rows.Count && g.CurrentCell.RowIndex != FocusedRowHandle) BeginInvokeSync(g);
                return;
            }
            int row = g.CurrentCell.RowIndex;
            if (row != FocusedRowHandle) FocusedRowHandle = row;
            if (ColumnOf(g.CurrentCell.ColumnIndex) is GridColumn c && c != FocusedColumn) FocusedColumn = c;
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (!IsAttached || e.RowIndex < 0) return;
            var g = (DataGridView)sender;
            GridColumn c = ColumnOf(e.ColumnIndex);
            int h = e.RowIndex;
            var appearance = new AppearanceObject();
            if (OptionsView.EnableAppearanceEvenRow && h % 2 == 0) Merge(appearance, Appearance.EvenRow);
            if (OptionsView.EnableAppearanceOddRow && h % 2 == 1) Merge(appearance, Appearance.OddRow);
            Merge(appearance, Appearance.Row);
            if (c != null)
            {
                Merge(appearance, c.AppearanceCell);
                if (!(e.Value is bool))
                {
                    int li = GetDataSourceRowIndex(h);
                    object raw = GetListSourceRowCellValue(li, c);
                    e.Value = GetDisplayText(c, li, raw);
                    e.FormattingApplied = true;
                }
                ApplyFormatRules(appearance, c, h);
                var disabled = DisabledCells.Appearance(this, GetRow(h), c.FieldName, GetDataSourceRowIndex(h));
                if (disabled != null) Merge(appearance, disabled);
            }
            if (RowStyle != null)
            {
                var rs = new RowStyleEventArgs(h, appearance);
                RowStyle(this, rs);
            }
            if (c != null && RowCellStyle != null)
            {
                var rc = new RowCellStyleEventArgs(h, c, GetRowCellValue(h, c), appearance);
                RowCellStyle(this, rc);
            }
            if (appearance.BackColor != Color.Empty) { e.CellStyle.BackColor = appearance.BackColor; e.CellStyle.SelectionBackColor = Blend(appearance.BackColor, e.CellStyle.SelectionBackColor); }
            if (appearance.ForeColor != Color.Empty) { e.CellStyle.ForeColor = appearance.ForeColor; }
            if (appearance.Font != null && appearance.Options.UseFont) e.CellStyle.Font = appearance.Font;
            if (!OptionsSelection.EnableAppearanceFocusedRow && !MultiSelectEnabled)
            {
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor.IsEmpty ? g.DefaultCellStyle.BackColor : e.CellStyle.BackColor;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor.IsEmpty ? g.DefaultCellStyle.ForeColor : e.CellStyle.ForeColor;
            }
            else if (Appearance.FocusedRow.BackColor != Color.Empty && h == FocusedRowHandle)
            {
                e.CellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
                if (Appearance.FocusedRow.ForeColor != Color.Empty) e.CellStyle.SelectionForeColor = Appearance.FocusedRow.ForeColor;
            }
        }

        void ApplyFormatRules(AppearanceObject appearance, GridColumn c, int h)
        {
            foreach (var rule in FormatRules)
            {
                // Only value rules are applied, and only by merging their colors and font.
                // DevExpress also applies expression, data bar, icon set and other rule kinds,
                // which are skipped here.
                if (!rule.Enabled || !(rule.Rule is DevExpress.XtraEditors.FormatConditionRuleValue rv)) continue;
                if (!(rule.ApplyToRow || (rule.ColumnApplyTo ?? rule.Column) == c)) continue;
                object v = rule.Column != null ? GetRowCellValue(h, rule.Column) : null;
                if (FormatRuleMatches(rv.Condition, v, rv.Value1, rv.Value2)) Merge(appearance, rv.Appearance);
            }
        }

        static bool FormatRuleMatches(DevExpress.XtraEditors.FormatCondition condition, object v, object v1, object v2)
        {
            int cmp;
            try { cmp = DataAccess.Compare(v, v1 != null && v != null ? DataAccess.Convert(v1, v.GetType()) : v1); } catch { return false; }
            // Conditions other than these six, such as Between or NotBetween, never match here,
            // while DevExpress tests them against Value1 and Value2. A value that fails to convert
            // or compare makes the rule not apply.
            switch (condition)
            {
                case DevExpress.XtraEditors.FormatCondition.Equal: return cmp == 0;
                case DevExpress.XtraEditors.FormatCondition.NotEqual: return cmp != 0;
                case DevExpress.XtraEditors.FormatCondition.Greater: return cmp > 0;
                case DevExpress.XtraEditors.FormatCondition.GreaterOrEqual: return cmp >= 0;
                case DevExpress.XtraEditors.FormatCondition.Less: return cmp < 0;
                case DevExpress.XtraEditors.FormatCondition.LessOrEqual: return cmp <= 0;
            }
            return false;
        }

        static void Merge(AppearanceObject target, AppearanceObject source)
        {
            if (source == null) return;
            if (source.BackColor != Color.Empty) target.BackColor = source.BackColor;
            if (source.ForeColor != Color.Empty) target.ForeColor = source.ForeColor;
            if (source.Options.UseFont && source.Font != null) { target.Font = source.Font; target.Options.UseFont = true; }
        }

        static Color Blend(Color a, Color b) => b.IsEmpty ? a : Color.FromArgb((a.R + b.R) / 2, (a.G + b.G) / 2, (a.B + b.B) / 2);

        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (!IsAttached || e.RowIndex < 0 || CustomDrawCell == null) return;
            GridColumn c = ColumnOf(e.ColumnIndex);
            if (c == null) return;
            var app = new AppearanceObject { BackColor = e.CellStyle.BackColor, ForeColor = e.CellStyle.ForeColor };
            var args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, e.RowIndex, c, GetRowCellValue(e.RowIndex, c), e.FormattedValue?.ToString(), app);
            CustomDrawCell(this, args);
            if (args.Handled) e.Handled = true;
            else { e.CellStyle.BackColor = app.BackColor; e.CellStyle.ForeColor = app.ForeColor; }
        }

        void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (!IsAttached) return;
            if (CheckBoxSelector && e.ColumnIndex == 0) return;
            GridColumn c = ColumnOf(e.ColumnIndex);
            if (c == null || !Editable || c.ReadOnly) { e.Cancel = true; return; }
            if (DisabledCells.Appearance(this, GetRow(e.RowIndex), c.FieldName, GetDataSourceRowIndex(e.RowIndex)) != null) { e.Cancel = true; return; }
            if (!RaiseShowingEditor()) { e.Cancel = true; return; }
            var item = EditorFor(e.RowIndex, c, true);
            if (item != null && item.ReadOnly) e.Cancel = true;
        }

        void OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!IsAttached || Filling) return;
            var g = (DataGridView)sender;
            if (!g.IsCurrentCellInEditMode || !(ColumnOf(e.ColumnIndex) is GridColumn c)) return;
            object value = e.FormattedValue;
            if (value is string s && !(c.ColumnType == typeof(string) || c.ColumnType == typeof(object))) value = DataAccess.Convert(s, c.ColumnType);
            if (!RaiseValidatingEditor(ref value, out string err))
            {
                g.Rows[e.RowIndex].ErrorText = err ?? "Invalid value";
                e.Cancel = true;
            }
            else g.Rows[e.RowIndex].ErrorText = string.Empty;
        }

        void OnGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!IsAttached || Filling || e.RowIndex < 0) return;
            var g = (DataGridView)sender;
            if (CheckBoxSelector && e.ColumnIndex == 0)
            {
                SetSelectedFromCheckBox(e.RowIndex, g.Rows[e.RowIndex].Cells[0].Value is bool b && b);
                return;
            }
            if (!(ColumnOf(e.ColumnIndex) is GridColumn c)) return;
            object v = g.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (v is string s && c.ColumnType != typeof(string) && c.ColumnType != typeof(object)) v = DataAccess.Convert(s, c.ColumnType);
            if (Equals(v, GetRowCellValue(e.RowIndex, c)) || (v is string sv && sv.Length == 0 && GetRowCellValue(e.RowIndex, c) == null)) return;
            FocusedRowModified = true;
            SetRowCellValue(e.RowIndex, c, v);
        }

        void OnRowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (!IsAttached || Filling || !FocusedRowModified) return;
            if (!UpdateCurrentRow()) e.Cancel = true;
        }

        internal override void ApplyViewOptions(DataGridView g)
        {
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            g.MultiSelect = OptionsSelection.MultiSelect && !CheckBoxSelector;
            bool cellMode = OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect || OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellMultiSelect;
            g.SelectionMode = OptionsSelection.MultiSelect && cellMode ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            if (OptionsView.ColumnAutoWidth) foreach (DataGridViewColumn dc in g.Columns) dc.Frozen = false;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (OptionsView.ColumnAutoWidth)
                foreach (DataGridViewColumn dc in g.Columns) if (dc.Tag is GridColumn gc) { dc.FillWeight = Math.Max(1, gc.Width); if (gc.OptionsColumn.FixedWidth) dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; }
            g.ReadOnly = false;
            g.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            g.CellBorderStyle = OptionsView.ShowHorizontalLines == DefaultBoolean.False && OptionsView.ShowVerticalLines == DefaultBoolean.False ? DataGridViewCellBorderStyle.None
                : OptionsView.ShowHorizontalLines == DefaultBoolean.False ? DataGridViewCellBorderStyle.SingleVertical
                : OptionsView.ShowVerticalLines == DefaultBoolean.False ? DataGridViewCellBorderStyle.SingleHorizontal : DataGridViewCellBorderStyle.Single;
            if (RowHeight > 0) g.RowTemplate.Height = RowHeight;
            if (ColumnPanelRowHeight > 0) { g.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; g.ColumnHeadersHeight = ColumnPanelRowHeight; }
            g.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            g.DefaultCellStyle.WrapMode = OptionsView.RowAutoHeight ? DataGridViewTriState.True : DataGridViewTriState.False;
            if (Appearance.HeaderPanel.Font != null && Appearance.HeaderPanel.Options.UseFont) g.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
            if (Appearance.Row.Font != null && Appearance.Row.Options.UseFont) g.DefaultCellStyle.Font = Appearance.Row.Font;
            g.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
        }
    }

    public enum RowVisibleState { Hidden, Visible, Partially }
    public enum DetailMode { Default, Classic, Embedded }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridBestFitMode { Default, Fast, Full }
    public enum GridMenuType { User, Summary, Column, Group, Row, AutoFilter }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect, CellMultiSelect }
    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsView
    {
        public GridBestFitMode BestFitMode { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public DevExpress.XtraEditors.Controls.FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowViewCaption { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowPreview { get; set; }
    }

    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool Editable { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridOptionsSelection
    {
        public string CheckBoxSelectorField { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public DefaultBoolean AllowMergedGrouping { get; set; }
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool CustomizationFormSearchBoxVisible { get; set; }
        public DefaultBoolean UseAdvancedCustomizationForm { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowConditionalFormattingItem { get; set; }
        public bool ShowFooterItem { get; set; }
        public bool ShowGroupSortSummaryItems { get; set; } = true;
        public DefaultBoolean ShowSummaryItemMode { get; set; }
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool UseNewCustomFilterDialog { get; set; }
    }

    public class GridOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
        public bool AlwaysVisible { get; set; }
        public string FindFilterColumns { get; set; } = "*";
    }

    public class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
        public bool EnterMoveNextColumn { get; set; }
        public bool AutoMoveRowFocus { get; set; } = true;
    }

    public class GridOptionsLayout
    {
        public GridOptionsLayout() { Columns = new OptionsColumnLayout(); }
        public OptionsColumnLayout Columns { get; }
        public bool StoreDataSettings { get; set; } = true;
        public bool StoreFormatRules { get; set; }
        public bool StoreVisualOptions { get; set; } = true;
        public bool StoreAppearance { get; set; }
    }

    public class OptionsColumnLayout
    {
        public bool AddNewColumns { get; set; } = true;
        public bool RemoveOldColumns { get; set; } = true;
        public bool StoreAppearance { get; set; }
        public bool AllowAddNewItems { get; set; }
    }

    public class GridOptionsHint
    {
        public bool ShowCellHints { get; set; } = true;
        public bool ShowColumnHeaderHints { get; set; } = true;
        public bool ShowFooterHints { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public DetailMode DetailMode { get; set; }
    }

    public class GridOptionsEditForm
    {
        public int PopupEditFormWidth { get; set; } = 600;
    }

    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool PrintHeader { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
    }

    /// <summary>The context menu a grid view raises in PopupMenuShowing.</summary>
    public class GridViewMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        public GridViewMenu(GridView view) { View = view; }
        public GridView View { get; }
    }
}
