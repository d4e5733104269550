// Stand-in for DevExpress XtraBars (WinForms bars library): item links and the collections of bars, items and links.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    /// <summary>A list that reports every change, so the control that shows it can rebuild.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        public event EventHandler CollectionChanged;
        protected void OnCollectionChanged() => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnInserted(item); OnCollectionChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnInserted(item); OnCollectionChanged(); }
        protected override void RemoveItem(int index) { T old = this[index]; base.RemoveItem(index); OnRemoved(old); OnCollectionChanged(); }
        protected override void ClearItems() { var old = new List<T>(this); base.ClearItems(); foreach (var o in old) OnRemoved(o); OnCollectionChanged(); }
        protected virtual void OnInserted(T item) { }
        protected virtual void OnRemoved(T item) { }
        public void AddRange(IEnumerable<T> items) { if (items == null) return; foreach (var i in items) Add(i); }
        public T[] ToArray() { var a = new T[Count]; CopyTo(a, 0); return a; }
    }

    /// <summary>One place where an item is shown: a bar, menu, page group or status bar.</summary>
    public class BarItemLink
    {
        bool visible = true;
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public string Caption => Item?.Caption;
        public bool BeginGroup { get; set; }
        public bool Visible { get => visible; set { visible = value; Item?.UpdateViews(); } }
        public int Width { get; set; }
        public string KeyTip { get; set; }
        public BarItemLinkCollection Links { get; internal set; }
        public bool Enabled => Item != null && Item.Enabled;
    }

    public class BarButtonItemLink : BarItemLink
    {
        internal BarButtonItemLink(BarButtonItem item) : base(item) { }
        public new BarButtonItem Item => (BarButtonItem)base.Item;
    }

    /// <summary>The links of a bar, menu or group, in order.</summary>
    public class BarItemLinkCollection : NotifyingCollection<BarItemLink>
    {
        public BarItemLink Add(BarItem item) { var l = item.CreateLink(); Add(l); return l; }
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = Add(item); l.BeginGroup = beginGroup; return l; }
        public BarItemLink Insert(int index, BarItem item) { var l = item.CreateLink(); Insert(index, l); return l; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BarItem item) { for (int i = Count - 1; i >= 0; i--) if (this[i].Item == item) RemoveAt(i); }
        public bool Contains(BarItem item) { foreach (var l in this) if (l.Item == item) return true; return false; }
        protected override void OnInserted(BarItemLink item) { item.Links = this; }
        /// <summary>The links of a ribbon's page header and caption bar: they stay on the header strip (the pages overflow
        /// first) and show their caption, as the program's icons are blank placeholders.</summary>
        internal bool OnHeaderStrip { get; set; }
    }

    /// <summary>A link as the designer records it: the item, whether a group begins before it, and a width.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; Visible = true; }
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string keyTip, bool beginGroup, bool mostRecentlyUsed, bool visible, int width)
        { UserDefines = userDefines; Item = item; KeyTip = keyTip; BeginGroup = beginGroup; Visible = visible; Width = width; }
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string keyTip, bool beginGroup, bool mostRecentlyUsed, bool visible, int width,
            System.Drawing.Image glyph, BarItemPaintStyle paintStyle, string caption, string description)
            : this(userDefines, item, keyTip, beginGroup, mostRecentlyUsed, visible, width) { PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, bool beginGroup) { UserDefines = userDefines; Item = item; BeginGroup = beginGroup; Visible = true; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; }
        public int Width { get; }
        public string KeyTip { get; }
        public BarLinkUserDefines UserDefines { get; }
        public BarItemPaintStyle PaintStyle { get; }
    }

    /// <summary>The designer's list of links; adding to it adds the links to the owner's <see cref="BarItemLinkCollection"/>.</summary>
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) Add(i); }
        protected override void InsertItem(int index, LinkPersistInfo info)
        {
            base.InsertItem(index, info);
            if (info?.Item == null) return;
            var l = links.Add(info.Item);
            l.BeginGroup = info.BeginGroup; l.KeyTip = info.KeyTip; l.Width = info.Width;
            if (!info.Visible) l.Visible = false;
        }
    }

    /// <summary>The items a manager or ribbon owns.</summary>
    public class BarItems : NotifyingCollection<BarItem>
    {
        internal object Owner;
        internal BarItems(object owner) { Owner = owner; }
        public void AddRange(BarItem[] items) { foreach (var i in items) if (!Contains(i)) Add(i); }
        protected override void OnInserted(BarItem item)
        {
            if (Owner is BarManager m) item.Manager = m;
            else if (Owner is Ribbon.RibbonControl r) item.Ribbon = r;
        }
        public BarItem this[string name] { get { foreach (var i in this) if (i.Name == name) return i; return null; } }
        /// <summary>The items ordered by id.</summary>
        public List<BarItem> GetSortedList() { var l = new List<BarItem>(this); l.Sort((a, b) => a.Id.CompareTo(b.Id)); return l; }
    }

    public class Bars : NotifyingCollection<Bar>
    {
        readonly BarManager manager;
        internal Bars(BarManager manager) { this.manager = manager; }
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
        public new int Add(Bar bar) { base.Add(bar); return Count - 1; }
        protected override void OnInserted(Bar item) { item.Manager = manager; }
        public Bar this[string name] { get { foreach (var b in this) if (b.BarName == name) return b; return null; } }
    }
}
