// Stand-in for DevExpress (WinForms controls library): ListBoxControl, CheckedListBoxControl and ImageListBoxControl on WinForms list boxes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Imitates the DevExpress list boxes on top of a WinForms ListBox or CheckedListBox. Every
    /// reload copies the items or bound rows into the inner list, sorted by display text when
    /// asked, and the inner list's events are passed on. Check states are kept on
    /// CheckedListBoxItem, in a bound CheckMember, or in a dictionary keyed by reference.
    /// </summary>
    public enum CheckMode { Multiple, Single }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        readonly Action defaultDraw;
        public ListBoxDrawItemEventArgs(GraphicsCache cache, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state, Action defaultDraw)
        { Cache = cache; Appearance = appearance; Bounds = bounds; Item = item; Index = index; State = state; this.defaultDraw = defaultDraw; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get; }
        public object Item { get; }
        public int Index { get; }
        public DrawItemState State { get; }
        public bool Handled { get; set; }
        public void DefaultDraw() { defaultDraw?.Invoke(); Handled = true; }
    }
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    /// <summary>Items of a list box (any objects).</summary>
    public class ListBoxItemCollection : CollectionBase, IEnumerable<object>
    {
        internal event EventHandler Changed;
        int updates;
        public object this[int index] { get => List[index]; set => List[index] = value; }
        public int Add(object item) => List.Add(item);
        public void AddRange(object[] items) { BeginUpdate(); try { foreach (var i in items) List.Add(i); } finally { EndUpdate(); } }
        public void AddRange(IEnumerable items) { BeginUpdate(); try { foreach (var i in items) List.Add(i); } finally { EndUpdate(); } }
        public void Insert(int index, object item) => List.Insert(index, item);
        public void Remove(object item) => List.Remove(item);
        public bool Contains(object item) => List.Contains(item);
        public int IndexOf(object item) => List.IndexOf(item);
        public void BeginUpdate() => updates++;
        public void EndUpdate() { if (updates > 0) updates--; Fire(); }
        void Fire() { if (updates == 0) Changed?.Invoke(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) => Fire();
        protected override void OnRemoveComplete(int index, object value) => Fire();
        protected override void OnSetComplete(int index, object oldValue, object newValue) => Fire();
        protected override void OnClearComplete() => Fire();
        public new IEnumerator<object> GetEnumerator() { foreach (var i in List) yield return i; }
    }

    /// <summary>Base of the list boxes: items or a bound data source, shown in an owner-drawn WinForms ListBox.</summary>
    public abstract class BaseListBoxControl : BaseStyleControl
    {
        protected readonly ListBox listBox;
        object dataSource; IBindingList boundList; IList rows;
        protected int syncing;
        public BaseListBoxControl()
        {
            listBox = CreateListBox();
            listBox.Dock = DockStyle.Fill;
            listBox.IntegralHeight = false;
            listBox.FormattingEnabled = true;
            listBox.DrawMode = DrawMode.OwnerDrawFixed;
            listBox.ItemHeight = Math.Max(listBox.ItemHeight, listBox.Font.Height + 3);
            listBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            listBox.DrawItem += OnListDrawItem;
            listBox.MeasureItem += (s, e) => MeasureItem?.Invoke(this, e);
            listBox.SelectedIndexChanged += (s, e) => { if (syncing == 0) { OnSelectedIndexChanged(EventArgs.Empty); } };
            listBox.Format += (s, e) => e.Value = GetItemText(e.ListItem);
            listBox.KeyDown += (s, e) => OnKeyDown(e);
            listBox.KeyUp += (s, e) => OnKeyUp(e);
            listBox.KeyPress += (s, e) => OnKeyPress(e);
            listBox.MouseDown += (s, e) => OnMouseDown(e);
            listBox.MouseUp += (s, e) => OnMouseUp(e);
            listBox.MouseMove += (s, e) => { OnMouseMove(e); if (HotTrackItems && HotTrackSelectMode == HotTrackSelectMode.SelectItemOnHotTrack) { int i = listBox.IndexFromPoint(e.Location); if (i >= 0 && i != listBox.SelectedIndex) listBox.SelectedIndex = i; } };
            listBox.MouseClick += (s, e) => OnMouseClick(e);
            listBox.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            listBox.Click += (s, e) => OnClick(e);
            listBox.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(listBox);
            Items = new ListBoxItemCollection();
            Items.Changed += (s, e) => { if (dataSource == null) Reload(); };
            Size = new Size(120, 95);
        }
        protected virtual ListBox CreateListBox() => new ListBox();
        protected ListBox InnerList => listBox;

        public ListBoxItemCollection Items { get; }
        /// <summary>Bound rows (DataTable, list ...); the items are the rows, shown by DisplayMember.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (boundList != null) boundList.ListChanged -= OnBoundListChanged;
                dataSource = value;
                boundList = DataHelper.GetList(value) as IBindingList;
                if (boundList != null) boundList.ListChanged += OnBoundListChanged;
                Reload();
            }
        }
        void OnBoundListChanged(object sender, ListChangedEventArgs e) { if (IsHandleCreated) BeginInvoke((Action)Reload); else Reload(); }
        public string DisplayMember { get; set; } = string.Empty;
        public string ValueMember { get; set; } = string.Empty;
        SelectionMode selectionMode = SelectionMode.One;
        /// <summary>The WinForms CheckedListBox selects one item only; other modes are kept but not applied to it.</summary>
        public SelectionMode SelectionMode { get => selectionMode; set { selectionMode = value; if (!(listBox is CheckedListBox) || value == SelectionMode.One || value == SelectionMode.None) listBox.SelectionMode = value; } }
        SortOrder sortOrder;
        public SortOrder SortOrder { get => sortOrder; set { sortOrder = value; Reload(); } }
        public bool HotTrackItems { get; set; }
        public HotTrackSelectMode HotTrackSelectMode { get; set; }
        public bool HorizontalScrollbar { get => listBox.HorizontalScrollbar; set => listBox.HorizontalScrollbar = value; }
        public bool MultiColumn { get => listBox.MultiColumn; set => listBox.MultiColumn = value; }
        /// <summary>
        /// ItemAutoHeight and IncrementalSearch are only stored here and never read. Items keep one
        /// fixed height, and typing does not jump to a matching item, unlike DevExpress, which
        /// sizes items to their content and searches as the user types.
        /// </summary>
        public bool ItemAutoHeight { get; set; }
        public int ItemHeight { get => listBox.ItemHeight; set => listBox.ItemHeight = Math.Max(1, value); }
        public bool ReadOnly { get; set; }
        public bool IncrementalSearch { get; set; }
        public event ListBoxDrawItemEventHandler DrawItem;
        public event MeasureItemEventHandler MeasureItem;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public event CustomItemDisplayTextEventHandler CustomItemDisplayText;

        /// <summary>The shown entries: the data source rows or the items, in sort order.</summary>
        protected IList Source => dataSource != null ? (rows ?? (rows = DataHelper.GetList(dataSource))) : (IList)Items;
        public int ItemCount => listBox.Items.Count;

        protected virtual void Reload()
        {
            rows = null;
            var keep = SelectedIndex >= 0 && SelectedIndex < listBox.Items.Count ? listBox.Items[SelectedIndex] : null;
            syncing++;
            try
            {
                listBox.BeginUpdate();
                listBox.Items.Clear();
                IEnumerable<object> src = Source.Cast<object>();
                if (sortOrder == SortOrder.Ascending) src = src.OrderBy(GetItemText, StringComparer.CurrentCulture);
                else if (sortOrder == SortOrder.Descending) src = src.OrderByDescending(GetItemText, StringComparer.CurrentCulture);
                foreach (var o in src) listBox.Items.Add(o ?? string.Empty);
                listBox.EndUpdate();
                if (keep != null) { int i = listBox.Items.IndexOf(keep); if (i >= 0) listBox.SelectedIndex = i; }
                else if (dataSource != null && listBox.Items.Count > 0 && SelectionMode == SelectionMode.One) listBox.SelectedIndex = 0;
            }
            finally { syncing--; }
            AfterReload();
            // Both selection events are raised after every reload, even when the selection stayed
            // the same, whereas DevExpress raises them only on an actual change.
            OnSelectedIndexChanged(EventArgs.Empty);
        }
        protected virtual void AfterReload() { }

        public int SelectedIndex { get => listBox.SelectedIndex; set { if (value < listBox.Items.Count) listBox.SelectedIndex = value; } }
        public object SelectedItem
        {
            get => listBox.SelectedItem;
            set { int i = listBox.Items.IndexOf(value); if (i < 0 && value != null) for (int k = 0; k < listBox.Items.Count; k++) if (Equals(GetItemValue(k), value)) { i = k; break; } listBox.SelectedIndex = i; }
        }
        public object SelectedValue
        {
            get { int i = SelectedIndex; return i >= 0 ? GetItemValue(i) : null; }
            set { for (int k = 0; k < listBox.Items.Count; k++) if (Equals(GetItemValue(k), value)) { listBox.SelectedIndex = k; return; } listBox.SelectedIndex = -1; }
        }
        public List<object> SelectedItems => listBox.SelectedItems.Cast<object>().ToList();
        public List<int> SelectedIndices => listBox.SelectedIndices.Cast<int>().ToList();
        public void SetSelected(int index, bool value) => listBox.SetSelected(index, value);
        public void SelectAll() { if (SelectionMode == SelectionMode.One) return; for (int i = 0; i < listBox.Items.Count; i++) listBox.SetSelected(i, true); }

        public object GetItem(int index) => index >= 0 && index < listBox.Items.Count ? listBox.Items[index] : null;
        public virtual object GetItemValue(int index)
        {
            var item = GetItem(index);
            if (item is ListBoxItem li) return li.Value;
            return string.IsNullOrEmpty(ValueMember) ? item : DataHelper.GetValue(item, ValueMember);
        }
        public string GetItemText(int index) => GetItemText(GetItem(index));
        protected string GetItemText(object item)
        {
            string text;
            if (item == null) text = string.Empty;
            else if (!string.IsNullOrEmpty(DisplayMember) && !(item is string)) text = Convert.ToString(DataHelper.GetValue(item, DisplayMember), CultureInfo.CurrentCulture);
            else text = Convert.ToString(item, CultureInfo.CurrentCulture);
            if (CustomItemDisplayText != null) { var e = new CustomItemDisplayTextEventArgs(item, text); CustomItemDisplayText(this, e); text = e.DisplayText; }
            return text;
        }
        public int IndexFromPoint(Point p) => listBox.IndexFromPoint(p);
        public void BeginUpdate() { Items.BeginUpdate(); listBox.BeginUpdate(); }
        public void EndUpdate() { listBox.EndUpdate(); Items.EndUpdate(); }
        public new void Refresh() { Reload(); base.Refresh(); }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, e);
            SelectedValueChanged?.Invoke(this, e);
        }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); listBox.Focus(); }
        protected override void OnAppearanceChanged() { base.OnAppearanceChanged(); if (Appearance.HasFont) { listBox.Font = Appearance.Font; listBox.ItemHeight = Math.Max(listBox.ItemHeight, Appearance.Font.Height + 2); } listBox.Invalidate(); }

        void OnListDrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= listBox.Items.Count) { e.DrawBackground(); return; }
            object item = listBox.Items[e.Index];
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var app = new AppearanceObject(Appearance);
                if (!app.HasFont) app.Font = listBox.Font;
                Action def = () => DrawItemDefault(e, item);
                if (DrawItem != null)
                {
                    var args = new ListBoxDrawItemEventArgs(cache, app, e.Bounds, item, e.Index, e.State, def);
                    DrawItem(this, args);
                    if (args.Handled) return;
                }
                def();
            }
        }
        protected virtual void DrawItemDefault(DrawItemEventArgs e, object item)
        {
            e.DrawBackground();
            bool sel = (e.State & DrawItemState.Selected) != 0;
            var color = !Enabled || item is CheckedListBoxItem c && !c.Enabled ? SystemColors.GrayText : sel ? SystemColors.HighlightText : (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty ? Appearance.ForeColor : listBox.ForeColor);
            TextRenderer.DrawText(e.Graphics, GetItemText(item), listBox.Font, e.Bounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            e.DrawFocusRectangle();
        }
        public override void BeginInit() { }
        public override void EndInit() { }
    }

    public class ListBoxControl : BaseListBoxControl
    {
        public ListBoxControl() { }
    }

    /// <summary>List box with images (index into ImageList).</summary>
    public class ImageListBoxControl : BaseListBoxControl
    {
        public object ImageList { get; set; }
        public new ImageListBoxItemCollection Items { get; } = new ImageListBoxItemCollection();
        public ImageListBoxControl() { Items.Changed += (s, e) => { base.Items.Clear(); base.Items.AddRange(Items.Cast<object>().ToArray()); }; }
        protected override void DrawItemDefault(DrawItemEventArgs e, object item)
        {
            e.DrawBackground();
            int x = e.Bounds.X + 2;
            if (item is ImageListBoxItem li)
            {
                var img = ImageCollection.GetImageListImage(ImageList, li.ImageIndex);
                if (img != null) { e.Graphics.DrawImage(img, x, e.Bounds.Y + (e.Bounds.Height - Math.Min(img.Height, e.Bounds.Height)) / 2, Math.Min(img.Width, e.Bounds.Height), Math.Min(img.Height, e.Bounds.Height)); x += Math.Min(img.Width, e.Bounds.Height) + 4; }
            }
            bool sel = (e.State & DrawItemState.Selected) != 0;
            TextRenderer.DrawText(e.Graphics, GetItemText(item), listBox.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), sel ? SystemColors.HighlightText : listBox.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
        }
    }

    public class ImageListBoxItemCollection : ListBoxItemCollection
    {
        public int Add(object value, int imageIndex) => Add(new ImageListBoxItem(value, imageIndex));
        public new ImageListBoxItem this[int index] => List[index] as ImageListBoxItem;
    }

    /// <summary>List box with a check box per item; items may be CheckedListBoxItem or plain values (or bound rows with CheckMember).</summary>
    public class CheckedListBoxControl : BaseListBoxControl
    {
        readonly Dictionary<object, CheckState> states = new Dictionary<object, CheckState>(ReferenceComparer.Instance);
        public CheckedListBoxControl()
        {
            var clb = (CheckedListBox)listBox;
            clb.CheckOnClick = true;
            // The WinForms CheckedListBox does not owner-draw, so OnListDrawItem never runs for
            // this control and its DrawItem event is never raised, unlike the DevExpress
            // CheckedListBoxControl, which raises DrawItem for each item.
            clb.DrawMode = DrawMode.Normal;
            clb.ItemCheck += OnInnerItemCheck;
            Items.CollectionChanged += (s, e) => { if (DataSource == null) SyncBaseItems(); };
        }
        protected override ListBox CreateListBox() => new CheckedListBox { IntegralHeight = false };
        CheckedListBox Clb => (CheckedListBox)listBox;

        public new CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public bool CheckOnClick { get => Clb.CheckOnClick; set => Clb.CheckOnClick = value; }
        public CheckStyles CheckStyle { get; set; }
        public CheckMode CheckMode { get; set; }
        public string CheckMember { get; set; } = string.Empty;
        /// <summary>
        /// AllowGrayed is never read here, so a click alone never sets the Indeterminate state. In
        /// DevExpress, AllowGrayed lets clicks cycle through the grayed state.
        /// </summary>
        public bool AllowGrayed { get; set; }
        public event Controls.ItemCheckEventHandler ItemCheck;
        public event ItemCheckingEventHandler ItemChecking;

        protected override void Reload()
        {
            base.Reload();
        }
        void SyncBaseItems()
        {
            base.Items.BeginUpdate();
            base.Items.Clear();
            foreach (var i in Items) base.Items.Add(i);
            base.Items.EndUpdate();
        }
        protected override void AfterReload()
        {
            syncing++;
            try { for (int i = 0; i < listBox.Items.Count; i++) Clb.SetItemCheckState(i, StateOf(listBox.Items[i])); }
            finally { syncing--; }
        }
        CheckState StateOf(object item)
        {
            if (item is CheckedListBoxItem c) return c.CheckState;
            if (!string.IsNullOrEmpty(CheckMember) && DataSource != null) { var v = DataHelper.GetValue(item, CheckMember); return v is bool b && b ? CheckState.Checked : CheckState.Unchecked; }
            CheckState s; return states.TryGetValue(item, out s) ? s : CheckState.Unchecked;
        }
        void StoreState(object item, CheckState state)
        {
            if (item is CheckedListBoxItem c) c.CheckState = state;
            else if (!string.IsNullOrEmpty(CheckMember) && DataSource != null)
            {
                var p = TypeDescriptor.GetProperties(item).Find(CheckMember, true);
                if (p != null && !p.IsReadOnly) p.SetValue(item, state == CheckState.Checked);
                else if (item is System.Data.DataRowView drv) drv[CheckMember] = state == CheckState.Checked;
            }
            else states[item] = state;
        }
        void OnInnerItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (syncing > 0) return;
            var item = listBox.Items[e.Index];
            if (item is CheckedListBoxItem ci && !ci.Enabled || ReadOnly) { e.NewValue = e.CurrentValue; return; }
            if (ItemChecking != null)
            {
                var a = new ItemCheckingEventArgs(e.Index, e.NewValue, e.CurrentValue);
                ItemChecking(this, a);
                if (a.Cancel) { e.NewValue = e.CurrentValue; return; }
                e.NewValue = a.NewValue;
            }
            StoreState(item, e.NewValue);
            int index = e.Index; var state = e.NewValue;
            if (CheckMode == CheckMode.Single && state == CheckState.Checked)
                for (int i = 0; i < listBox.Items.Count; i++) if (i != index && StateOf(listBox.Items[i]) == CheckState.Checked) SetItemCheckState(i, CheckState.Unchecked);
            // raised after the check box shows the new state
            if (IsHandleCreated) BeginInvoke((Action)(() => ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(index, state))));
            else ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(index, state));
        }

        public void SetItemChecked(int index, bool value) => SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked);
        public void SetItemCheckState(int index, CheckState state)
        {
            if (index < 0 || index >= listBox.Items.Count) return;
            var old = StateOf(listBox.Items[index]);
            StoreState(listBox.Items[index], state);
            syncing++;
            try { Clb.SetItemCheckState(index, state); } finally { syncing--; }
            if (old != state) ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(index, state));
        }
        public bool GetItemChecked(int index) => GetItemCheckState(index) == CheckState.Checked;
        public CheckState GetItemCheckState(int index) => index >= 0 && index < listBox.Items.Count ? StateOf(listBox.Items[index]) : CheckState.Unchecked;
        public void CheckAll() { for (int i = 0; i < listBox.Items.Count; i++) SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < listBox.Items.Count; i++) SetItemChecked(i, false); }
        /// <summary>The checked entries (CheckedListBoxItems, or rows/values).</summary>
        public CheckedItemCollection CheckedItems => new CheckedItemCollection(Enumerable.Range(0, listBox.Items.Count).Where(GetItemChecked).Select(i => listBox.Items[i]).ToList());
        /// <summary>The checked entries at the time they were asked for.</summary>
        public class CheckedItemCollection : System.Collections.ObjectModel.ReadOnlyCollection<object>
        {
            public CheckedItemCollection(IList<object> items) : base(items) { }
        }
        public List<int> CheckedIndices => Enumerable.Range(0, listBox.Items.Count).Where(GetItemChecked).ToList();
        public int CheckedItemsCount => CheckedIndices.Count;
        public override object GetItemValue(int index)
        {
            var item = GetItem(index);
            if (item is CheckedListBoxItem c) return c.Value;
            return base.GetItemValue(index);
        }

        sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            public new bool Equals(object a, object b) => a is string || a is ValueType ? object.Equals(a, b) : ReferenceEquals(a, b);
            public int GetHashCode(object o) => o is string || o is ValueType ? o.GetHashCode() : System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o);
        }
    }
}
