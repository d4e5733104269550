// Stand-in for DevExpress grid columns: field name, caption, visibility, width, editor and options of one grid column.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith, DoesNotContain, DoesNotEqual }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }

    public class GridColumnImageOptions
    {
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    public class GridColumn : Component
    {
        string fieldName = string.Empty, caption, name = string.Empty;
        bool visible;
        int visibleIndex = -1, width = 75;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn();
            OptionsFilter = new OptionsColumnFilter();
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            ImageOptions = new GridColumnImageOptions();
            SummaryItem = new GridColumnSummaryItem(this);
        }

        internal ColumnView OwnerView { get; set; }
        public ColumnView View => OwnerView;

        public string FieldName { get => fieldName; set { fieldName = value ?? string.Empty; Changed(); } }
        public string Caption { get => caption ?? string.Empty; set { caption = value; Changed(); } }
        internal string HeaderText => string.IsNullOrEmpty(caption) ? SplitName(fieldName) : caption;
        public string Name { get => name; set => name = value ?? string.Empty; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = OwnerView != null ? OwnerView.Columns.Count(c => c.Visible && c != this) : 0;
                if (!value) visibleIndex = -1;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get => visible ? visibleIndex : -1;
            set
            {
                // Only this column's index is stored and the other visible columns keep theirs, so
                // two columns can end up with the same index; in DevExpress, setting VisibleIndex
                // shifts the other visible columns to make room.
                visibleIndex = value;
                visible = value >= 0;
                Changed();
            }
        }

        public int Width { get => width; set { width = value; Changed(); } }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        /// <summary>Position in the view's column collection; setting it moves the column there.</summary>
        public int AbsoluteIndex
        {
            get => OwnerView?.Columns.IndexOf(this) ?? -1;
            set { var cols = OwnerView?.Columns; if (cols == null || value < 0 || value >= cols.Count || value == AbsoluteIndex) return; cols.Remove(this); cols.Insert(value, this); }
        }
        public int ColumnHandle => AbsoluteIndex;

        public RepositoryItem ColumnEdit { get; set; }
        /// <summary>
        /// This gives null when ColumnEdit is not set, unlike DevExpress, where RealColumnEdit
        /// falls back to a default editor for the column's data type.
        /// </summary>
        public RepositoryItem RealColumnEdit => ColumnEdit;
        public OptionsColumn OptionsColumn { get; }
        public OptionsColumnFilter OptionsFilter { get; }
        public AppearanceObject AppearanceCell { get; }
        public AppearanceObject AppearanceHeader { get; }
        public FormatInfo DisplayFormat { get; }
        public GridColumnImageOptions ImageOptions { get; }
        public GridColumnSummaryItem SummaryItem { get; }

        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        public Type UnboundDataType { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public int GroupIndex { get; set; } = -1;
        public FixedStyle Fixed { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public bool ReadOnly => OptionsColumn.ReadOnly || !OptionsColumn.AllowEdit;

        public Type ColumnType
        {
            get
            {
                if (UnboundDataType != null) return UnboundDataType;
                switch (UnboundType)
                {
                    case DevExpress.Data.UnboundColumnType.Boolean: return typeof(bool);
                    case DevExpress.Data.UnboundColumnType.DateTime: return typeof(DateTime);
                    case DevExpress.Data.UnboundColumnType.Decimal: return typeof(decimal);
                    case DevExpress.Data.UnboundColumnType.Integer: return typeof(int);
                    case DevExpress.Data.UnboundColumnType.String: return typeof(string);
                    case DevExpress.Data.UnboundColumnType.Object: return typeof(object);
                }
                return OwnerView?.GetFieldType(fieldName) ?? typeof(object);
            }
        }

        internal bool IsUnbound => UnboundType != DevExpress.Data.UnboundColumnType.Bound;

        public void Group() { GroupIndex = 0; OwnerView?.RefreshData(); }
        public void BestFit() { OwnerView?.BestFitColumn(this); }
        public int GetBestWidth() => OwnerView?.CalcColumnBestWidth(this) ?? Width;

        public override string ToString() => HeaderText;

        void Changed() => OwnerView?.OnColumnsChanged();

        internal static string SplitName(string field)
        {
            if (string.IsNullOrEmpty(field)) return string.Empty;
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < field.Length; i++)
            {
                char c = field[i];
                if (i > 0 && char.IsUpper(c) && char.IsLower(field[i - 1])) sb.Append(' ');
                sb.Append(c == '_' ? ' ' : c);
            }
            return sb.ToString();
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn this[string fieldNameOrName] => ColumnByFieldName(fieldNameOrName) ?? ColumnByName(fieldNameOrName);

        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn ColumnByName(string columnName) => this.FirstOrDefault(c => c.Name == columnName);

        public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
        public void ForEach(Action<GridColumn> action) { foreach (var c in this.ToList()) action(c); }

        public GridColumn AddField(string fieldName)
        {
            var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
            Add(c);
            return c;
        }

        public GridColumn AddVisible(string fieldName) => AddVisible(fieldName, null);

        public GridColumn AddVisible(string fieldName, string caption)
        {
            var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
            if (caption != null) c.Caption = caption;
            Add(c);
            c.Visible = true;
            return c;
        }

        public void AddRange(GridColumn[] columns)
        {
            view.BeginColumnsUpdate();
            foreach (var c in columns) Add(c);
            view.EndColumnsUpdate();
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.OwnerView = view;
            view.OnColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].OwnerView = null;
            base.RemoveItem(index);
            view.OnColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (var c in this) c.OwnerView = null;
            base.ClearItems();
            view.OnColumnsChanged();
        }

        protected override void SetItem(int index, GridColumn item)
        {
            base.SetItem(index, item);
            item.OwnerView = view;
            view.OnColumnsChanged();
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        internal GridColumnSummaryItem(GridColumn column) { Column = column; Collection = new GridColumnSummaryItemCollection(column); }
        public GridColumnSummaryItemCollection Collection { get; }
    }

    public class GridColumnSummaryItemCollection : Collection<GridSummaryItem>
    {
        readonly GridColumn column;
        int updates;
        internal GridColumnSummaryItemCollection(GridColumn column) { this.column = column; }
        public GridSummaryItem Add()
        {
            var s = new GridSummaryItem { Column = column, FieldName = column.FieldName };
            Add(s);
            return s;
        }
        public GridSummaryItem Add(DevExpress.Data.SummaryItemType type, string fieldName, string displayFormat)
        {
            var s = new GridSummaryItem { Column = column, FieldName = fieldName, SummaryType = type, DisplayFormat = displayFormat };
            Add(s);
            return s;
        }
        /// <summary>
        /// The counter holds back nothing here, since Add and other changes act at once whatever
        /// its value; in DevExpress, changes made between BeginUpdate and EndUpdate are applied
        /// only at EndUpdate.
        /// </summary>
        public void BeginUpdate() { updates++; }
        public void EndUpdate() { if (updates > 0) updates--; }
    }
}

namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public DevExpress.Data.SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public Columns.GridColumn Column { get; internal set; }
        public object Tag { get; set; }

        /// <summary>Computes the summary over the view's current rows.</summary>
        internal object Compute(ColumnView view)
        {
            if (view == null) return null;
            string field = string.IsNullOrEmpty(FieldName) ? Column?.FieldName : FieldName;
            var values = Enumerable.Range(0, view.RowCount).Select(h => view.GetRowCellValue(h, field)).Where(v => v != null).ToList();
            switch (SummaryType)
            {
                case DevExpress.Data.SummaryItemType.Count: return values.Count;
                case DevExpress.Data.SummaryItemType.None: return null;
            }
            var nums = values.Select(v => { try { return Convert.ToDecimal(v); } catch { return 0m; } }).ToList();
            switch (SummaryType)
            {
                case DevExpress.Data.SummaryItemType.Sum: return nums.Sum();
                case DevExpress.Data.SummaryItemType.Min: return nums.Count > 0 ? nums.Min() : (object)null;
                case DevExpress.Data.SummaryItemType.Max: return nums.Count > 0 ? nums.Max() : (object)null;
                case DevExpress.Data.SummaryItemType.Average: return nums.Count > 0 ? nums.Average() : (object)null;
            }
            return null;
        }

        internal string GetDisplayText(ColumnView view)
        {
            object v = Compute(view);
            if (v == null) return string.Empty;
            return string.IsNullOrEmpty(DisplayFormat) ? v.ToString() : DataAccess.Format(v, DisplayFormat);
        }
    }

    public class GridFormatRule
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Columns.GridColumn Column { get; set; }
        public Columns.GridColumn ColumnApplyTo { get; set; }
        public bool ApplyToRow { get; set; }
        public bool Enabled { get; set; } = true;
        public object Rule { get; set; }
        public object Tag { get; set; }
    }

    public class GridFormatRuleCollection : Collection<GridFormatRule>
    {
        public GridFormatRule AddValueRule(Columns.GridColumn column, DevExpress.Utils.AppearanceDefault appearance, DevExpress.XtraEditors.FormatCondition condition, object value1)
        {
            var rule = new DevExpress.XtraEditors.FormatConditionRuleValue { Condition = condition, Value1 = value1 };
            rule.Appearance.BackColor = appearance.BackColor;
            rule.Appearance.ForeColor = appearance.ForeColor;
            var r = new GridFormatRule { Column = column, ColumnApplyTo = column, Rule = rule };
            Add(r);
            return r;
        }
    }
}
