// Stand-in for DevExpress tree list columns: field name, caption, visibility, width, editor and options of one column.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
    public enum FixedStyle { None, Left, Right }
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith, DoesNotContain, DoesNotEqual }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class TreeListOptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }

    public class TreeListColumn : Component
    {
        string fieldName = string.Empty, caption;
        bool visible;
        int visibleIndex = -1, width = 75;

        public TreeListColumn()
        {
            OptionsColumn = new OptionsColumn();
            OptionsFilter = new TreeListOptionsColumnFilter();
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            Format = new FormatInfo();
        }

        internal TreeList Owner { get; set; }
        public TreeList TreeList => Owner;
        public string FieldName { get => fieldName; set { fieldName = value ?? string.Empty; Changed(); } }
        public string Caption { get => caption ?? string.Empty; set { caption = value; Changed(); } }
        internal string HeaderText => string.IsNullOrEmpty(caption) ? fieldName : caption;
        public string Name { get; set; } = string.Empty;
        public object Tag { get; set; }
        public string ToolTip { get; set; }

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = Owner != null ? Owner.Columns.Count(c => c.Visible && c != this) : 0;
                if (!value) visibleIndex = -1;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get => visible ? visibleIndex : -1;
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }

        public int Width { get => width; set { width = value; Changed(); } }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public int AbsoluteIndex => Owner?.Columns.IndexOf(this) ?? -1;
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; }
        public TreeListOptionsColumnFilter OptionsFilter { get; }
        public AppearanceObject AppearanceCell { get; }
        public AppearanceObject AppearanceHeader { get; }
        public FormatInfo Format { get; }
        public DevExpress.XtraTreeList.Data.UnboundColumnType UnboundType { get; set; }
        public Type UnboundDataType { get; set; }
        public DevExpress.XtraGrid.ColumnSortMode SortMode { get; set; }
        public System.Windows.Forms.SortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public FixedStyle Fixed { get; set; }
        public DevExpress.XtraGrid.ColumnFilterMode FilterMode { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public bool ReadOnly => OptionsColumn.ReadOnly || !OptionsColumn.AllowEdit;
        internal bool IsUnbound => UnboundType != DevExpress.XtraTreeList.Data.UnboundColumnType.Bound || UnboundDataType != null;

        public Type ColumnType
        {
            get
            {
                if (UnboundDataType != null) return UnboundDataType;
                switch (UnboundType)
                {
                    case DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean: return typeof(bool);
                    case DevExpress.XtraTreeList.Data.UnboundColumnType.DateTime: return typeof(DateTime);
                    case DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal: return typeof(decimal);
                    case DevExpress.XtraTreeList.Data.UnboundColumnType.Integer: return typeof(int);
                    case DevExpress.XtraTreeList.Data.UnboundColumnType.String: return typeof(string);
                }
                return Owner?.GetColumnDataType(this) ?? typeof(object);
            }
        }

        /// <summary>
        /// Without an owning tree list this stub guesses 7 pixels per header character plus 20 for
        /// padding, so a 10-character caption gives 10 * 7 + 20 = 90; DevExpress computes the width
        /// from how the header is actually painted.
        /// </summary>
        public int GetHeaderBestWidth() => (Owner?.MeasureText(HeaderText) ?? HeaderText.Length * 7) + 20;
        public void BestFit() => Owner?.BestFitColumn(this);

        public override string ToString() => HeaderText;
        void Changed() => Owner?.OnColumnsChanged();
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        readonly TreeList treeList;
        internal TreeListColumnCollection(TreeList treeList) { this.treeList = treeList; }

        public TreeListColumn this[string fieldNameOrName] => this.FirstOrDefault(c => c.Name == fieldNameOrName) ?? ColumnByFieldName(fieldNameOrName);
        public TreeListColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public TreeListColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);

        public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }

        public new int Add(TreeListColumn column) { base.Add(column); return Count - 1; }

        public TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName, Caption = fieldName, Name = "col" + fieldName }; Add(c); return c; }

        public TreeListColumn AddVisible(string fieldName) => AddVisible(fieldName, fieldName);
        public TreeListColumn AddVisible(string fieldName, string caption)
        {
            var c = new TreeListColumn { FieldName = fieldName, Caption = caption, Name = "col" + fieldName };
            Add(c);
            c.Visible = true;
            return c;
        }

        public void AddRange(TreeListColumn[] columns)
        {
            treeList.BeginColumnsUpdate();
            foreach (var c in columns) Add(c);
            treeList.EndColumnsUpdate();
        }

        protected override void InsertItem(int index, TreeListColumn item) { base.InsertItem(index, item); item.Owner = treeList; treeList.OnColumnsChanged(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); treeList.OnColumnsChanged(); }
        protected override void ClearItems() { foreach (var c in this) c.Owner = null; base.ClearItems(); treeList.OnColumnsChanged(); }
        protected override void SetItem(int index, TreeListColumn item) { base.SetItem(index, item); item.Owner = treeList; treeList.OnColumnsChanged(); }
    }
}

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
