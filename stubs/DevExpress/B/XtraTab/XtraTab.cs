// Stand-in for DevExpress XtraTab (WinForms tab control library): a tab control whose pages can be hidden.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// Imitates XtraTabControl on top of the WinForms TabControl. The page collection keeps every
    /// page in order, while only pages with PageVisible true sit in the base TabPages.
    /// SyncVisibility inserts a shown page after the visible pages that come before it. Selection
    /// changes reach the DevExpress-style events through CheckSelection, which compares the current
    /// page against the last page it reported.
    /// </summary>
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
    public enum TabOrientation { Default, Horizontal, Vertical }
    public enum TabPageChangeAction { Selected, Deselected }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class TabPageEventArgs : EventArgs
    {
        public TabPageEventArgs(XtraTabPage page, TabPageChangeAction action) { Page = page; Action = action; }
        public XtraTabPage Page { get; }
        public TabPageChangeAction Action { get; }
    }
    public delegate void TabPageEventHandler(object sender, TabPageEventArgs e);

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    /// <summary>A tab page; <see cref="PageVisible"/> false takes it out of the header row but keeps it in <see cref="XtraTabControl.TabPages"/>.</summary>
    [ToolboxItem(false)]
    public class XtraTabPage : TabPage
    {
        bool pageVisible = true, pageEnabled = true;
        public XtraTabPage() { UseVisualStyleBackColor = true; }
        public XtraTabPage(string text) : this() { Text = text; }
        public XtraTabControl TabControl { get; internal set; }
        public PageAppearance Appearance { get; } = new PageAppearance();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public string Tooltip { get => ToolTipText; set => ToolTipText = value; }
        public bool PageVisible
        {
            get => pageVisible;
            set { if (pageVisible == value) return; pageVisible = value; TabControl?.SyncVisibility(this); }
        }
        public bool PageEnabled { get => pageEnabled; set { pageEnabled = value; Enabled = value; } }
    }

    /// <summary>All pages of the control in order, the hidden ones too.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl owner;
        internal readonly List<XtraTabPage> All = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count => All.Count;
        public XtraTabPage this[int index] => All[index];
        public XtraTabPage Add(string text) { var p = new XtraTabPage(text); Add(p); return p; }
        public void Add(XtraTabPage page) => Insert(All.Count, page);
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public void Insert(int index, XtraTabPage page)
        {
            if (page == null || All.Contains(page)) return;
            All.Insert(Math.Max(0, Math.Min(index, All.Count)), page);
            page.TabControl = owner;
            owner.SyncVisibility(page);
        }
        public void Remove(XtraTabPage page)
        {
            if (!All.Remove(page)) return;
            owner.RemoveFromBase(page);
            page.TabControl = null;
        }
        public void RemoveAt(int index) => Remove(All[index]);
        public void Clear() { foreach (var p in All.ToList()) Remove(p); }
        public int IndexOf(XtraTabPage page) => All.IndexOf(page);
        public int IndexOf(TabPage page) => page is XtraTabPage x ? All.IndexOf(x) : -1;
        public bool Contains(XtraTabPage page) => All.Contains(page);
        public IEnumerator<XtraTabPage> GetEnumerator() => All.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A tab control of <see cref="XtraTabPage"/>s with the selection events of the program's tab controls.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage lastSelected;
        bool syncing;
        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        public void BeginInit() { }
        public void EndInit() { }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public new event TabPageEventHandler Selected;

        public new XtraTabPageCollection TabPages { get; }
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public int TabPageWidth { get; set; }
        public DefaultBoolean MultiLine { get => base.Multiline ? DefaultBoolean.True : DefaultBoolean.Default; set => base.Multiline = value == DefaultBoolean.True; }
        /// <summary>
        /// Stored only: the WinForms TabControl draws the headers, so Vertical has no effect here,
        /// unlike DevExpress, where it turns the header text.
        /// </summary>
        public TabOrientation HeaderOrientation { get; set; }
        public TabHeaderLocation HeaderLocation
        {
            get => Alignment == TabAlignment.Bottom ? TabHeaderLocation.Bottom : Alignment == TabAlignment.Left ? TabHeaderLocation.Left : Alignment == TabAlignment.Right ? TabHeaderLocation.Right : TabHeaderLocation.Top;
            set => Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : value == TabHeaderLocation.Left ? TabAlignment.Left : value == TabHeaderLocation.Right ? TabAlignment.Right : TabAlignment.Top;
        }

        public XtraTabPage SelectedTabPage
        {
            get => base.SelectedTab as XtraTabPage;
            set { if (value != null && value.PageVisible && base.TabPages.Contains(value)) base.SelectedTab = value; }
        }
        public int SelectedTabPageIndex
        {
            get => SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage);
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        internal void SyncVisibility(XtraTabPage page)
        {
            syncing = true;
            try
            {
                bool inBase = base.TabPages.Contains(page);
                if (page.PageVisible && !inBase)
                {
                    int pos = 0;
                    foreach (var p in TabPages.All) { if (p == page) break; if (base.TabPages.Contains(p)) pos++; }
                    base.TabPages.Insert(Math.Min(pos, base.TabPages.Count), page);
                }
                else if (!page.PageVisible && inBase) base.TabPages.Remove(page);
            }
            finally { syncing = false; }
            CheckSelection();
        }
        internal void RemoveFromBase(XtraTabPage page) { if (base.TabPages.Contains(page)) base.TabPages.Remove(page); CheckSelection(); }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!syncing && e.Control is XtraTabPage p && !TabPages.Contains(p)) { TabPages.All.Add(p); p.TabControl = this; }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (syncing) return;
            var next = e.TabPage as XtraTabPage;
            if (next != null && !next.PageEnabled) { e.Cancel = true; return; }
            var args = new TabPageChangingEventArgs(lastSelected, next);
            SelectedPageChanging?.Invoke(this, args);
            if (args.Cancel) e.Cancel = true;
        }
        protected override void OnSelected(TabControlEventArgs e)
        {
            base.OnSelected(e);
            Selected?.Invoke(this, new TabPageEventArgs(e.TabPage as XtraTabPage, TabPageChangeAction.Selected));
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            CheckSelection();
        }
        void CheckSelection()
        {
            var cur = SelectedTabPage;
            if (cur == lastSelected) return;
            var prev = lastSelected;
            lastSelected = cur;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, cur));
        }
    }
}
