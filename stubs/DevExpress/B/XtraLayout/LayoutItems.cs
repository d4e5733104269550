// Stand-in for DevExpress XtraLayout (WinForms layout control library): layout items, groups and their settings.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>
    /// Imitates the XtraLayout object model. Items with designer coordinates sit in groups, and
    /// each group's item collection sets the item's Parent when the item is added. Property setters
    /// find the owning layout control by walking up the Parent chain and ask it to lay out or
    /// repaint again. Tabbed groups show one page at a time through SelectedTabPage. Whether an
    /// item shows depends on its own Visibility and on every group above it, including whether its
    /// tab page is the selected one.
    /// </summary>
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime, AlwaysVisible }
    public enum InsertType { Left, Right, Top, Bottom }
    public enum LayoutMode { Regular, Flow, Table }
    public enum LayoutType { Vertical, Horizontal }

    /// <summary>Space around an item or inside a group: left, right, top, bottom.</summary>
    [Serializable]
    public struct Padding
    {
        public Padding(int all) { Left = Right = Top = Bottom = all; }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { get => Left == Right && Left == Top && Left == Bottom ? Left : -1; set { Left = Right = Top = Bottom = value; } }
        public int Width => Left + Right;
        public int Height => Top + Bottom;
        public static readonly Padding Empty = new Padding(0);
        public static implicit operator Padding(System.Windows.Forms.Padding p) => new Padding(p.Left, p.Right, p.Top, p.Bottom);
        public static implicit operator System.Windows.Forms.Padding(Padding p) => new System.Windows.Forms.Padding(p.Left, p.Top, p.Right, p.Bottom);
        public override string ToString() => $"{Left}, {Right}, {Top}, {Bottom}";
    }

    /// <summary>A list of layout items; reports changes through <see cref="CollectionChanged"/>.</summary>
    public class BaseItemCollection : System.Collections.CollectionBase, IEnumerable<BaseLayoutItem>
    {
        public event EventHandler CollectionChanged;
        public BaseLayoutItem this[int index] => (BaseLayoutItem)List[index];
        public BaseLayoutItem this[string name] => FindByName(name);
        public int Add(BaseLayoutItem item) => List.Add(item);
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) List.Add(i); }
        public void Insert(int index, BaseLayoutItem item) => List.Insert(index, item);
        public void Remove(BaseLayoutItem item) { if (List.Contains(item)) List.Remove(item); }
        public bool Contains(BaseLayoutItem item) => List.Contains(item);
        public int IndexOf(BaseLayoutItem item) => List.IndexOf(item);
        public BaseLayoutItem FindByName(string name) => this.FirstOrDefault(i => i.Name == name);
        public BaseLayoutItem[] ToArray() { var a = new BaseLayoutItem[Count]; List.CopyTo(a, 0); return a; }
        public new IEnumerator<BaseLayoutItem> GetEnumerator() { foreach (BaseLayoutItem i in ToArray()) yield return i; }
        IEnumerator<BaseLayoutItem> IEnumerable<BaseLayoutItem>.GetEnumerator() => GetEnumerator();
        protected virtual void OnInserted(BaseLayoutItem item) { }
        protected virtual void OnRemoved(BaseLayoutItem item) { }
        protected override void OnInsertComplete(int index, object value) { base.OnInsertComplete(index, value); OnInserted((BaseLayoutItem)value); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnRemoveComplete(int index, object value) { base.OnRemoveComplete(index, value); OnRemoved((BaseLayoutItem)value); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnSetComplete(int index, object oldValue, object newValue) { base.OnSetComplete(index, oldValue, newValue); OnRemoved((BaseLayoutItem)oldValue); OnInserted((BaseLayoutItem)newValue); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnClear() { cleared = ToArray(); base.OnClear(); }
        BaseLayoutItem[] cleared;
        protected override void OnClearComplete() { base.OnClearComplete(); if (cleared != null) foreach (var i in cleared) OnRemoved(i); cleared = null; CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class LayoutGroupEventArgs : EventArgs
    {
        public LayoutGroupEventArgs(LayoutGroup group) { Group = group; }
        public LayoutGroup Group { get; }
    }
    public delegate void LayoutGroupEventHandler(object sender, LayoutGroupEventArgs e);
}

namespace DevExpress.XtraLayout.Converter
{
    /// <summary>Converts a plain form into a layout; not done by this stand-in (it keeps the controls as they are).</summary>
    public class LayoutConverter : Component
    {
        public LayoutConverter() { }
        public LayoutConverter(IContainer container) { container?.Add(this); }
        public LayoutConverter(LayoutControl layoutControl) { LayoutControl = layoutControl; }
        public LayoutControl LayoutControl { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, SupportVertAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AlignWithTextControlOnly, AlignWithChildren }
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AlignWithChildren, AutoSize, CustomSize }
    public enum SplitterItemFixedStyles { None, LeftTop, RightBottom }

    public class LayoutTabPageChangedEventArgs : EventArgs
    {
        public LayoutTabPageChangedEventArgs(LayoutGroup page, LayoutGroup prevPage) { Page = page; PrevPage = prevPage; }
        public LayoutGroup Page { get; }
        public LayoutGroup PrevPage { get; }
    }
    public delegate void LayoutTabPageChangedEventHandler(object sender, LayoutTabPageChangedEventArgs e);

    public class OptionsTableLayoutItem { public int ColumnIndex { get; set; } public int RowIndex { get; set; } }
    public class BaseLayoutItemOptionsToolTip { public string ToolTip { get; set; } public string ToolTipTitle { get; set; } }
    public class OptionsItemText { public TextAlignModeGroup TextAlignMode { get; set; } public int TextToControlDistance { get; set; } = 5; }
    public class TabbedGroupAppearances { public AppearanceObject Header { get; } = new AppearanceObject(); public AppearanceObject HeaderActive { get; } = new AppearanceObject(); public AppearanceObject PageClient { get; } = new AppearanceObject(); }

    /// <summary>Common part of layout items: place and size in the parent group (in designer units), caption, visibility.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        string text = "";
        bool textVisible = true;
        LayoutVisibility visibility = LayoutVisibility.Always;
        Size size;
        Point location;
        Utils.Padding padding = new Utils.Padding(2);

        public BaseLayoutItem() { AppearanceItemCaption.Changed += (s, e) => Invalidate(); }

        public event EventHandler DoubleClick;
        public event EventHandler Click;

        public string Name { get; set; } = "";
        public string CustomizationFormText { get; set; }
        public object Tag { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool AllowHotTrack { get; set; } = true;
        public bool AllowHide { get; set; } = true;
        public bool StartNewLine { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public double BestFitWeight { get; set; } = 100;
        public bool IsGroup => this is LayoutGroup;
        public Utils.Padding Spacing { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();
        public BaseLayoutItemOptionsToolTip OptionsToolTip { get; } = new BaseLayoutItemOptionsToolTip();
        public LayoutGroup Parent { get; internal set; }

        /// <summary>The layout control this item belongs to (through its groups).</summary>
        public LayoutControl Owner
        {
            get
            {
                BaseLayoutItem i = this;
                while (i != null) { if (i.OwnerControl != null) return i.OwnerControl; i = i.Parent; }
                return null;
            }
        }
        internal LayoutControl OwnerControl;

        public virtual string Text { get => text; set { text = value ?? ""; Invalidate(); } }
        public bool TextVisible { get => textVisible; set { textVisible = value; Relayout(); } }
        public Point Location { get => location; set { location = value; Relayout(); } }
        public Size Size { get => size; set { size = value; Relayout(); } }
        public int Width { get => size.Width; set => Size = new Size(value, size.Height); }
        public int Height { get => size.Height; set => Size = new Size(size.Width, value); }
        public int X => location.X;
        public int Y => location.Y;
        public Rectangle Bounds => new Rectangle(location, size);
        public Utils.Padding Padding { get => padding; set { padding = value; Relayout(); } }
        public LayoutVisibility Visibility { get => visibility; set { if (visibility == value) return; visibility = value; Relayout(); } }

        /// <summary>True when the item shows at run time (its own visibility and its groups').</summary>
        public bool Visible => IsShown;
        public bool IsHidden => !IsShown;
        internal bool IsShown
        {
            get
            {
                if (visibility == LayoutVisibility.Never || visibility == LayoutVisibility.OnlyInCustomization) return false;
                if (Parent is TabbedGroup t) return t.SelectedTabPage == this && t.IsShown;
                if (Parent != null && !Parent.Expanded) return false;
                return Parent == null || Parent.IsShown;
            }
        }

        public void SetVisibility(bool visible) { Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never; }

        /// <summary>Sets the height of the item in designer units.</summary>
        public void SetHeight(int height) { Size = new Size(size.Width, height); }

        /// <summary>Moves the item next to another item of the layout; false when that item is not in a layout.</summary>
        public bool Move(BaseLayoutItem baseItem, InsertType insertType)
        {
            // Placement here is plain coordinate arithmetic. The item takes the base item's full
            // width for Top and Bottom, or its full height for Left and Right, and falls back to
            // 26 or 60 units when it has no size. Only Top and Bottom push later items of the
            // group down. DevExpress instead lets its layout engine make room by sharing the base
            // item's area.
            if (baseItem?.Parent == null) return false;
            Parent?.Items.Remove(this);
            var g = baseItem.Parent;
            var r = baseItem.Bounds;
            switch (insertType)
            {
                case InsertType.Bottom: location = new Point(r.X, r.Bottom); size = new Size(r.Width, size.Height > 0 ? size.Height : 26); break;
                case InsertType.Top: location = new Point(r.X, r.Y); size = new Size(r.Width, size.Height > 0 ? size.Height : 26); g.ShiftDown(r.Y, size.Height, this); break;
                case InsertType.Right: location = new Point(r.Right, r.Y); size = new Size(size.Width > 0 ? size.Width : 60, r.Height); break;
                default: location = new Point(r.X, r.Y); size = new Size(size.Width > 0 ? size.Width : 60, r.Height); break;
            }
            g.Items.Add(this);
            if (insertType == InsertType.Bottom) g.ShiftDown(r.Bottom, size.Height, this);
            return true;
        }

        internal bool HasGeometry => !size.IsEmpty;
        internal bool AutoPlaced;
        internal void SetGeometry(Point l, Size s) { location = l; size = s; }

        /// <summary>
        /// BeginInit does nothing here, so every property set during initialization still requests
        /// a layout. DevExpress defers layout updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public virtual void EndInit() { Relayout(); }
        internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
        internal void RaiseDoubleClick() => DoubleClick?.Invoke(this, EventArgs.Empty);
        protected void Relayout() => Owner?.RequestLayout();
        protected void Invalidate() => Owner?.Invalidate();
        public override string ToString() => string.IsNullOrEmpty(Text) ? Name : Text;
    }

    /// <summary>An item that shows one control, with its caption to the left or above.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        bool enabled = true;
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layoutControl, Control control) { Control = control; layoutControl?.Root?.Items.Add(this); }
        public LayoutControlItem(LayoutControlGroup parent) { parent?.Items.Add(this); }
        public LayoutControlItem(LayoutControlGroup parent, bool isDefault) { parent?.Items.Add(this); }

        /// <summary>Largest size of the control; the item's maximum size follows from it.</summary>
        public Size ControlMaxSize { get => controlMax; set { controlMax = value; var ins = Insets ?? new System.Windows.Forms.Padding(4); if (!value.IsEmpty) { MaxSize = new Size(value.Width > 0 ? value.Width + ins.Horizontal : 0, value.Height > 0 ? value.Height + ins.Vertical : 0); SizeConstraintsType = SizeConstraintsType.Custom; } } }
        Size controlMax;

        public Control Control
        {
            get => control;
            set
            {
                control = value;
                var owner = Owner;
                if (value != null && owner != null && value.Parent != owner) owner.Controls.Add(value);
                if (value != null) value.Enabled = enabled;
                Relayout();
            }
        }
        public bool Enabled { get => enabled; set { enabled = value; if (control != null) control.Enabled = value; } }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = -1;
        public ContentAlignment ControlAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public VertAlignment ContentVertAlignment { get; set; }
        public HorzAlignment ContentHorzAlignment { get; set; }
        public bool FillControlToClientArea { get; set; } = true;
        public bool TrimClientAreaToControl { get; set; } = true;
        public bool AllowHtmlStringInCaption { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public ContentAlignment ImageAlignment { get; set; }

        // Offsets of the control inside the item, taken from the designer's control bounds on first layout.
        internal System.Windows.Forms.Padding? Insets;
        internal int DesignControlHeight;
    }

    /// <summary>Empty room in a layout.</summary>
    public class EmptySpaceItem : LayoutControlItem
    {
        public EmptySpaceItem() { TextVisible = false; }
        public EmptySpaceItem(LayoutControlGroup parent) : this() { parent?.Items.Add(this); }
    }

    /// <summary>A line between items.</summary>
    public class SimpleSeparator : LayoutControlItem
    {
        public SimpleSeparator() { TextVisible = false; }
    }

    /// <summary>A bar between items; this stand-in keeps the designer's sizes and does not drag.</summary>
    public class SplitterItem : LayoutControlItem
    {
        public SplitterItem() { TextVisible = false; }
        public SplitterItemFixedStyles FixedStyle { get; set; }
        public bool IsVertical => Width < Height;
    }

    /// <summary>A caption that stands alone in the layout.</summary>
    public class SimpleLabelItem : LayoutControlItem
    {
        public SimpleLabelItem() { }
    }

    public class CustomHeaderButtonCollection : System.Collections.ObjectModel.Collection<DevExpress.XtraEditors.ButtonPanel.IBaseButton>
    {
        public void AddRange(DevExpress.XtraEditors.ButtonPanel.IBaseButton[] buttons) { foreach (var b in buttons) Add(b); }
    }

    /// <summary>An item that holds other items; its appearance applies to the group caption.</summary>
    public class LayoutItemContainer : BaseLayoutItem
    {
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
    }

    /// <summary>A group of items, with an optional border and caption, that can be expanded and collapsed.</summary>
    public class LayoutGroup : LayoutItemContainer
    {
        bool groupBordersVisible = true, expanded = true, enabled = true;
        public LayoutGroup()
        {
            Items = new LayoutGroupItemCollection(this);
            Items.CollectionChanged += (s, e) => Relayout();
            Padding = new Utils.Padding(5);
        }

        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonClick;
        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonChecked;
        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonUnchecked;

        public LayoutGroupItemCollection Items { get; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get => groupBordersVisible; set { groupBordersVisible = value; Relayout(); } }
        public bool Expanded { get => expanded; set { if (expanded == value) return; expanded = value; Relayout(); Owner?.RaiseGroupExpandChanged(this); } }
        public bool ExpandButtonVisible { get; set; }
        public DevExpress.Utils.Controls.ExpandButtonMode ExpandButtonMode { get; set; }
        public bool ExpandOnDoubleClick { get; set; }
        public bool Enabled
        {
            get => enabled;
            set { enabled = value; foreach (var i in AllItems().OfType<LayoutControlItem>()) if (i.Control != null) i.Control.Enabled = value && i.Enabled; }
        }
        public GroupStyle GroupStyle { get; set; }
        public FlowDirection FlowDirection { get; set; }
        public LayoutMode LayoutMode { get; set; }
        public LayoutType DefaultLayoutType { get; set; }
        public bool AllowCustomizeChildren { get; set; } = true;
        public Image CaptionImage { get; set; }
        public ImageOptions CaptionImageOptions { get; } = new ImageOptions();
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public TabbedGroupAppearances AppearanceTabPage { get; } = new TabbedGroupAppearances();
        public CustomHeaderButtonCollection CustomHeaderButtons { get; } = new CustomHeaderButtonCollection();
        public GroupElementLocation HeaderButtonsLocation { get; set; }
        public bool ShowTabPageCloseButton { get; set; }

        internal void RaiseCustomButtonClick(DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e) => CustomButtonClick?.Invoke(this, e);
        internal List<Control> HeaderButtonControls;
        internal void RaiseCustomButtonChecked(DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e, bool isChecked)
        { if (isChecked) CustomButtonChecked?.Invoke(this, e); else CustomButtonUnchecked?.Invoke(this, e); }

        /// <summary>All items below the group, depth first (tab pages included).</summary>
        public IEnumerable<BaseLayoutItem> AllItems()
        {
            foreach (var i in Items)
            {
                yield return i;
                if (i is LayoutGroup g) foreach (var c in g.AllItems()) yield return c;
                if (i is TabbedGroup t) foreach (var p in t.TabPages) { yield return p; if (p is LayoutGroup pg) foreach (var c in pg.AllItems()) yield return c; }
            }
        }

        internal void ShiftDown(int fromY, int dy, BaseLayoutItem except)
        {
            foreach (var i in Items) if (i != except && i.Location.Y >= fromY) i.SetGeometry(new Point(i.Location.X, i.Location.Y + dy), i.Size);
        }

        /// <summary>Adds a new item (with a control and caption) at the bottom of the group.</summary>
        public LayoutControlItem AddItem(string text, Control control)
        {
            var item = new LayoutControlItem { Text = text ?? "" };
            Items.Add(item);
            item.Control = control;
            return item;
        }
        public LayoutControlItem AddItem(string text) => AddItem(text, null);
        public LayoutControlItem AddItem() { var item = new LayoutControlItem(); Items.Add(item); return item; }
        public BaseLayoutItem AddItem(BaseLayoutItem item) { Items.Add(item); return item; }
        public BaseLayoutItem AddItem(BaseLayoutItem newItem, BaseLayoutItem baseItem, InsertType insertType)
        {
            if (baseItem == null || baseItem.Parent == null) return AddItem(newItem);
            newItem.Move(baseItem, insertType);
            return newItem;
        }
        /// <summary>Adds a new item next to <paramref name="baseItem"/>.</summary>
        public LayoutControlItem AddItem(BaseLayoutItem baseItem, InsertType insertType)
        {
            var item = new LayoutControlItem();
            if (baseItem?.Parent == null) Items.Add(item); else item.Move(baseItem, insertType);
            return item;
        }
        public BaseLayoutItem this[int index] => Items[index];
        public LayoutControlGroup AddGroup() { var g = new LayoutControlGroup(); Items.Add(g); return g; }
        public LayoutControlGroup AddGroup(string text) { var g = new LayoutControlGroup { Text = text ?? "" }; Items.Add(g); return g; }
        public LayoutGroup AddGroup(LayoutGroup group) { Items.Add(group); return group; }
        public LayoutControlGroup AddGroup(BaseLayoutItem baseItem, InsertType insertType)
        {
            var g = new LayoutControlGroup();
            if (baseItem?.Parent == null) Items.Add(g); else g.Move(baseItem, insertType);
            return g;
        }
        public TabbedControlGroup AddTabbedGroup() { var t = new TabbedControlGroup(); Items.Add(t); return t; }
        public void Add(BaseLayoutItem item) => Items.Add(item);
        public void Remove(BaseLayoutItem item) => Items.Remove(item);
        public void RemoveAt(int index) => Items.RemoveAt(index);
        public void Clear() => Items.Clear();
        /// <summary>Removes every item; with disposeItemAndControls their controls are disposed too.</summary>
        public void Clear(bool disposeItemAndControls)
        {
            var controls = disposeItemAndControls ? AllItems().OfType<LayoutControlItem>().Select(i => i.Control).Where(c => c != null).ToList() : new List<Control>();
            Items.Clear();
            controls.ForEach(c => c.Dispose());
        }
        public void BeginUpdate() => Owner?.BeginUpdate();
        public void EndUpdate() => Owner?.EndUpdate();
    }

    public class LayoutGroupItemCollection : BaseItemCollection
    {
        readonly LayoutGroup group;
        internal LayoutGroupItemCollection(LayoutGroup group) { this.group = group; }
        protected override void OnInserted(BaseLayoutItem item)
        {
            item.Parent = group;
            if (item is LayoutControlItem ci && ci.Control != null) { var o = group.Owner; if (o != null && ci.Control.Parent != o) o.Controls.Add(ci.Control); }
        }
        protected override void OnRemoved(BaseLayoutItem item)
        {
            if (item.Parent == group) item.Parent = null;
            if (item is LayoutControlItem ci && ci.Control != null) ci.Control.Visible = false;
        }
    }

    public class LayoutControlGroup : LayoutGroup
    {
        public LayoutControlGroup() { }
        public LayoutControlGroup(LayoutControl owner) { OwnerControl = owner; }
    }

    public class TabPageCollection : BaseItemCollection { }

    /// <summary>Groups shown as tab pages, one at a time.</summary>
    public class TabbedGroup : LayoutGroup
    {
        LayoutGroup selected;
        public TabbedGroup()
        {
            TabPages = new TabbedGroupPages(this);
            TabPages.CollectionChanged += (s, e) => Relayout();
        }
        public event LayoutTabPageChangedEventHandler SelectedPageChanged;
        public event LayoutTabPageChangedEventHandler SelectedPageChanging;
        public TabbedGroupPages TabPages { get; }
        public DevExpress.XtraTab.TabOrientation HeaderOrientation { get; set; }
        public DefaultBoolean HeaderAutoFill { get; set; }
        public LayoutGroup SelectedTabPage
        {
            get => selected ?? TabPages.OfType<LayoutGroup>().FirstOrDefault(p => p.Visibility != LayoutVisibility.Never);
            set
            {
                var old = SelectedTabPage;
                if (value == old && selected != null) return;
                selected = value;
                if (value != old)
                {
                    // The Changing event here carries no Cancel flag and is raised after the new
                    // page has already been stored, so its handlers already read it as
                    // SelectedTabPage. In DevExpress, SelectedPageChanging takes arguments with
                    // Cancel and is raised before the switch.
                    SelectedPageChanging?.Invoke(this, new LayoutTabPageChangedEventArgs(value, old));
                    Relayout();
                    Owner?.Invalidate();
                    SelectedPageChanged?.Invoke(this, new LayoutTabPageChangedEventArgs(value, old));
                }
            }
        }
        public int SelectedTabPageIndex
        {
            get { var s = SelectedTabPage; return s == null ? -1 : TabPages.IndexOf(s); }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value] as LayoutGroup; }
        }
    }

    public class TabbedGroupPages : BaseItemCollection
    {
        readonly TabbedGroup owner;
        internal TabbedGroupPages(TabbedGroup owner) { this.owner = owner; }
        protected override void OnInserted(BaseLayoutItem item) { item.Parent = owner; }
    }

    public class TabbedControlGroup : TabbedGroup
    {
        public TabbedControlGroup() { }
    }
}
