// Stand-in for DevExpress (WinForms controls library): DXPopupMenu and its items, shown as a WinForms ContextMenuStrip.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public enum MenuViewType { Default, Menu, Toolbar, RibbonMiniToolbar }
    public enum MultiColumnItemDisplayMode { Default, Image, ImageAndText, Text }

    /// <summary>Something that can own popup menus (a bar manager or ribbon).</summary>
    public interface IDXMenuManager
    {
        void ShowPopupMenu(DXPopupMenu menu, Control control, Point pos);
    }

    /// <summary>A menu that can be dropped down at a point of a control.</summary>
    public interface IDXDropDownControl
    {
        void Show(IDXMenuManager manager, Control control, Point pos);
        void Hide();
        bool Visible { get; }
    }

    public class DXMenuItemImageOptions : ImageOptions { }

    public class DXMenuItem
    {
        public DXMenuItem() : this(string.Empty) { }
        public DXMenuItem(string caption) : this(caption, null) { }
        public DXMenuItem(string caption, EventHandler click) : this(caption, click, null) { }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click, image, null) { }
        public DXMenuItem(string caption, EventHandler click, Image image, Image imageDisabled)
        {
            Caption = caption; ImageOptions = new DXMenuItemImageOptions { Image = image };
            if (click != null) Click += click;
        }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public DXMenuItemImageOptions ImageOptions { get; }
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public Keys Shortcut { get; set; }
        public DXSubMenuItem Collection { get; internal set; }
        public event EventHandler Click;
        public void PerformClick() { if (Enabled) OnClick(); }
        protected virtual void OnClick() => Click?.Invoke(this, EventArgs.Empty);

        /// <summary>The WinForms item that shows this item.</summary>
        internal virtual ToolStripItem CreateToolStripItem()
        {
            var t = new ToolStripMenuItem(Caption, ImageOptions.GetImage()) { Enabled = Enabled, Tag = this, ShortcutKeys = Shortcut };
            if (SuperTip != null) t.ToolTipText = SuperTip.ToString();
            t.Click += (s, e) => PerformClick();
            return t;
        }
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption, bool check) : base(caption) { Checked = check; }
        public DXMenuCheckItem(string caption, bool check, Image image, EventHandler checkedChanged) : base(caption, null, image) { Checked = check; if (checkedChanged != null) CheckedChanged += checkedChanged; }
        public bool Checked { get; set; }
        public event EventHandler CheckedChanged;
        protected override void OnClick() { Checked = !Checked; CheckedChanged?.Invoke(this, EventArgs.Empty); base.OnClick(); }
        internal override ToolStripItem CreateToolStripItem() { var t = (ToolStripMenuItem)base.CreateToolStripItem(); t.Checked = Checked; return t; }
    }

    /// <summary>Menu item that holds an editor value (shown as a text box in the menu).</summary>
    public class DXEditMenuItem : DXMenuItem
    {
        public DXEditMenuItem() { }
        public DXEditMenuItem(string caption, object edit, EventHandler editValueChanged, Image image, Image imageDisabled, int width, int height) : base(caption, null, image, imageDisabled)
        {
            Edit = edit; Width = width; Height = height;
            if (editValueChanged != null) EditValueChanged += editValueChanged;
        }
        public object Edit { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public object EditValue { get; set; }
        public event EventHandler EditValueChanged;
        internal override ToolStripItem CreateToolStripItem()
        {
            var box = new ToolStripTextBox { Text = Convert.ToString(EditValue), ToolTipText = Caption, Tag = this, Enabled = Enabled };
            if (Width > 0) box.Width = Width;
            box.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter) return;
                object old = EditValue;
                if (old is TimeSpan) { TimeSpan ts; if (TimeSpan.TryParse(box.Text, out ts)) EditValue = ts; }
                else if (old is double) { double d; if (double.TryParse(box.Text, out d)) EditValue = d; }
                else if (old is int) { int i; if (int.TryParse(box.Text, out i)) EditValue = i; }
                else EditValue = box.Text;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            };
            return box;
        }
    }

    public class DXMenuItemCollection : CollectionBase, IEnumerable<DXMenuItem>
    {
        readonly DXSubMenuItem owner;
        public DXMenuItemCollection(DXSubMenuItem owner) { this.owner = owner; }
        public DXMenuItem this[int index] => (DXMenuItem)List[index];
        public DXMenuItem this[string caption] => this.FirstOrDefault(i => i.Caption == caption);
        public int Add(DXMenuItem item) { item.Collection = owner; return List.Add(item); }
        public void AddRange(IEnumerable<DXMenuItem> items) { foreach (var i in items) Add(i); }
        public void Insert(int index, DXMenuItem item) { item.Collection = owner; List.Insert(index, item); }
        public void Remove(DXMenuItem item) => List.Remove(item);
        public bool Contains(DXMenuItem item) => List.Contains(item);
        public int IndexOf(DXMenuItem item) => List.IndexOf(item);
        public new IEnumerator<DXMenuItem> GetEnumerator() { foreach (DXMenuItem i in List) yield return i; }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() : this(string.Empty) { }
        public DXSubMenuItem(string caption) : base(caption) { Items = new DXMenuItemCollection(this); }
        public DXSubMenuItem(string caption, EventHandler beforePopup) : this(caption) { if (beforePopup != null) BeforePopup += beforePopup; }
        public DXMenuItemCollection Items { get; }
        public event EventHandler BeforePopup;
        protected void OnBeforePopup() => BeforePopup?.Invoke(this, EventArgs.Empty);

        internal void FillStrip(ToolStripItemCollection target)
        {
            foreach (var item in Items)
            {
                if (!item.Visible) continue;
                if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(item.CreateToolStripItem());
            }
        }
        internal override ToolStripItem CreateToolStripItem()
        {
            var t = new ToolStripMenuItem(Caption, ImageOptions.GetImage()) { Enabled = Enabled, Tag = this };
            t.DropDownItems.Add(new ToolStripMenuItem("..."));
            t.DropDownOpening += (s, e) => { OnBeforePopup(); t.DropDownItems.Clear(); FillStrip(t.DropDownItems); };
            return t;
        }
    }

    /// <summary>A context menu shown as a ContextMenuStrip.</summary>
    public class DXPopupMenu : DXSubMenuItem, IDXDropDownControl
    {
        ContextMenuStrip strip;
        public DXPopupMenu() { }
        public DXPopupMenu(EventHandler beforePopup) : base(string.Empty, beforePopup) { }
        public MenuViewType MenuViewType { get; set; }
        public event EventHandler CloseUp;

        public bool Visible => strip != null && strip.Visible;

        public void ShowPopup(Point screenPoint)
        {
            var strip = Build();
            strip.Show(screenPoint);
        }
        public void ShowPopup(Control control, Point clientPoint)
        {
            if (control == null || !control.IsHandleCreated) { ShowPopup(Control.MousePosition); return; }
            Build().Show(control, clientPoint);
        }
        public void ShowPopup() => ShowPopup(Control.MousePosition);
        public void Show(IDXMenuManager manager, Control control, Point pos) => ShowPopup(control, pos);
        public void Hide() { strip?.Close(); }
        public void HidePopup() => Hide();

        ContextMenuStrip Build()
        {
            OnBeforePopup();
            strip?.Dispose();
            strip = new ContextMenuStrip();
            FillStrip(strip.Items);
            strip.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            return strip;
        }
    }
}
