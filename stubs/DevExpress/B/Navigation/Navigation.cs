// Stand-in for DevExpress XtraBars navigation (WinForms navigation controls library): accordion, tab pane and navigation frame.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>
    /// Imitates the accordion, tab pane and navigation frame with plain WinForms drawing. The
    /// accordion walks Elements recursively and lays out one row per visible header. Each open
    /// element's content container is placed below its row, and the scroll size is set from the
    /// total height. Painting draws the rows. Clicking a row raises ElementClick and the element's
    /// Click, then toggles a group or selects an item. Changes to elements and collections reach
    /// the accordion through RequestLayout, which waits while a BeginUpdate or BeginInit is open.
    /// NavigationContainer shows only the selected page, which is the first visible page by
    /// default, and a tab pane rebuilds its ToolStrip of page buttons when pages or their captions
    /// change.
    /// </summary>
    public enum ElementStyle { Group, Item }
    public enum ExpandElementMode { Single, Multiple }
    public enum ScrollBarMode { Default, Auto, Touch, Hidden, Fluent }
    public enum ItemShowMode { Default, Image, Text, ImageAndText }
    public enum AnimationType { Default, None, Push, Slide, Fade }
    public enum HeaderElementType { Image, Text, HeaderControl, ContextButtons }
    public enum HeaderElementAlignment { Left, Right }

    public class ElementClickEventArgs : EventArgs
    {
        public ElementClickEventArgs(AccordionControlElement element) { Element = element; }
        public AccordionControlElement Element { get; }
        public bool Handled { get; set; }
    }
    public delegate void ElementClickEventHandler(object sender, ElementClickEventArgs e);

    public class ExpandStateChangingEventArgs : EventArgs
    {
        public ExpandStateChangingEventArgs(AccordionControlElement element, bool newExpanded) { Element = element; NewExpanded = newExpanded; }
        public AccordionControlElement Element { get; }
        public bool NewExpanded { get; }
        public bool Cancel { get; set; }
    }
    public delegate void ExpandStateChangingEventHandler(object sender, ExpandStateChangingEventArgs e);

    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(NavigationPageBase oldPage, NavigationPageBase page) { OldPage = oldPage; Page = page; }
        public NavigationPageBase OldPage { get; }
        public NavigationPageBase Page { get; }
    }
    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);

    public class HeaderElementInfo
    {
        public HeaderElementInfo(HeaderElementType type) { Type = type; }
        public HeaderElementInfo(HeaderElementType type, HeaderElementAlignment alignment) { Type = type; Alignment = alignment; }
        public HeaderElementType Type { get; }
        public HeaderElementAlignment Alignment { get; }
    }
    public class HeaderElementInfoCollection : System.Collections.ObjectModel.Collection<HeaderElementInfo>
    {
        public void AddRange(HeaderElementInfo[] items) { foreach (var i in items) Add(i); }
    }

    public class AccordionControlElementAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }
    public class AccordionControlAppearances
    {
        public AppearanceObject AccordionControl { get; } = new AppearanceObject();
        public AccordionControlElementAppearances Group { get; } = new AccordionControlElementAppearances();
        public AccordionControlElementAppearances Item { get; } = new AccordionControlElementAppearances();
        public AccordionControlElementAppearances ItemWithContainer { get; } = new AccordionControlElementAppearances();
    }

    /// <summary>The panel an accordion element opens to.</summary>
    public class AccordionContentContainer : DevExpress.XtraEditors.XtraUserControl
    {
        public AccordionContentContainer() { }
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class AccordionControlElementCollection : NotifyingCollection<AccordionControlElement>
    {
        readonly AccordionControl control;
        readonly AccordionControlElement owner;
        internal AccordionControlElementCollection(AccordionControl control, AccordionControlElement owner) { this.control = control; this.owner = owner; }
        public void AddRange(AccordionControlElement[] items) { foreach (var i in items) Add(i); }
        protected override void OnInserted(AccordionControlElement item) { item.OwnerElement = owner; item.RootControl = control; }
    }

    /// <summary>A group or item of an accordion.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class AccordionControlElement : Component
    {
        string text = "";
        bool expanded, visible = true;
        AccordionContentContainer content;
        AccordionControl root;
        public AccordionControlElement() { Elements = new AccordionControlElementCollection(null, this); Elements.CollectionChanged += (s, e) => Changed(); }
        public AccordionControlElement(ElementStyle style) : this() { Style = style; }

        public event EventHandler Click;
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string Text { get => text; set { text = value ?? ""; Changed(); } }
        public string Hint { get; set; }
        public bool Expanded { get => expanded; set { if (expanded == value) return; expanded = value; Changed(); } }
        public ElementStyle Style { get; set; }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public bool Enabled { get; set; } = true;
        public bool HeaderVisible { get; set; } = true;
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public AccordionControlElementAppearances Appearance { get; } = new AccordionControlElementAppearances();
        public HeaderElementInfoCollection HeaderTemplate { get; } = new HeaderElementInfoCollection();
        public AccordionControlElementCollection Elements { get; }
        public AccordionControlElement OwnerElement { get; internal set; }
        public AccordionContentContainer ContentContainer { get => content; set { content = value; Changed(); } }
        internal AccordionControl RootControl { get => root ?? OwnerElement?.RootControl; set => root = value; }
        public AccordionControl AccordionControl => RootControl;
        internal void Changed() => RootControl?.RequestLayout();
        internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
        public override string ToString() => Text;
    }

    /// <summary>
    /// A vertical list of groups and items: groups open and close on a click (one at a time in Single mode), items raise
    /// Click and ElementClick; an element's content container shows below it while the element is open.
    /// </summary>
    public class AccordionControl : ScrollableControl, ISupportInitialize
    {
        const int RowHeight = 28;
        readonly List<KeyValuePair<Rectangle, AccordionControlElement>> rows = new List<KeyValuePair<Rectangle, AccordionControlElement>>();
        int updateCount;
        bool inLayout;

        public AccordionControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            AutoScroll = true;
            Elements = new AccordionControlElementCollection(this, null);
            Elements.CollectionChanged += (s, e) => RequestLayout();
        }

        public event ElementClickEventHandler ElementClick;
        public event ExpandStateChangingEventHandler ExpandStateChanging;
        public event EventHandler SelectedElementChanged;

        public AccordionControlElementCollection Elements { get; }
        public int DistanceBetweenRootGroups { get; set; }
        /// <summary>
        /// Stored only: in this stub elements open and close at once, whereas DevExpress animates
        /// them according to AnimationType.
        /// </summary>
        public AnimationType AnimationType { get; set; }
        public ExpandElementMode ExpandElementMode { get; set; }
        /// <summary>
        /// Never read: the stub always uses the standard AutoScroll bars, so Hidden or Touch still
        /// show normal scroll bars here, unlike DevExpress.
        /// </summary>
        public ScrollBarMode ScrollBarMode { get; set; }
        public DevExpress.XtraEditors.IStyleController StyleController { get; set; }
        public AccordionControlAppearances Appearance { get; } = new AccordionControlAppearances();
        public AccordionControlElement SelectedElement { get; set; }
        /// <summary>
        /// Never read: a clicked item is selected and highlighted here even when this is false,
        /// unlike DevExpress, which leaves items unselected in that case.
        /// </summary>
        public bool AllowItemSelection { get; set; }
        /// <summary>
        /// GroupHeight and ItemHeight are never read: every row in this stub is RowHeight pixels
        /// high, whereas DevExpress sizes group and item rows by these values.
        /// </summary>
        public int GroupHeight { get; set; }
        public int ItemHeight { get; set; }
        public bool ShowGroupExpandButtons { get; set; } = true;

        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0) updateCount--; RequestLayout(); }
        public void BeginInit() { updateCount++; }
        public void EndInit() { if (updateCount > 0) updateCount--; RequestLayout(); }

        public void ExpandElement(AccordionControlElement element) => SetExpanded(element, true);
        public void ExpandAll() { foreach (var e in AllElements(Elements)) e.Expanded = true; }
        public void CollapseAll() { foreach (var e in AllElements(Elements)) e.Expanded = false; }

        static IEnumerable<AccordionControlElement> AllElements(IEnumerable<AccordionControlElement> list)
        {
            foreach (var e in list) { yield return e; foreach (var c in AllElements(e.Elements)) yield return c; }
        }

        void SetExpanded(AccordionControlElement e, bool value)
        {
            if (e.Expanded == value) return;
            var args = new ExpandStateChangingEventArgs(e, value);
            ExpandStateChanging?.Invoke(this, args);
            if (args.Cancel) return;
            if (value && ExpandElementMode == ExpandElementMode.Single)
            {
                var siblings = e.OwnerElement?.Elements ?? Elements;
                foreach (var s in siblings) if (s != e && s.Expanded) s.Expanded = false;
            }
            e.Expanded = value;
        }

        internal void RequestLayout() { if (updateCount == 0 && IsHandleCreated) PerformLayout(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); PerformLayout(); }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (inLayout || updateCount > 0) return;
            inLayout = true;
            try
            {
                rows.Clear();
                var shown = new HashSet<Control>();
                if (Elements == null) return;
                int y = AutoScrollPosition.Y, w = ClientSize.Width;
                void Walk(IEnumerable<AccordionControlElement> list, int level)
                {
                    foreach (var el in list)
                    {
                        if (!el.Visible) continue;
                        if (el.HeaderVisible)
                        {
                            rows.Add(new KeyValuePair<Rectangle, AccordionControlElement>(new Rectangle(level * 14, y, w - level * 14, RowHeight), el));
                            y += RowHeight;
                        }
                        bool open = el.Expanded || !el.HeaderVisible;
                        if (open && el.ContentContainer != null)
                        {
                            var c = el.ContentContainer;
                            if (c.Parent != this) Controls.Add(c);
                            int h = c.Height > 0 ? c.Height : 100;
                            c.Bounds = new Rectangle(0, y, w, h);
                            c.Visible = true;
                            if (c.Appearance.Options.UseBackColor && !c.Appearance.BackColor.IsEmpty) c.BackColor = c.Appearance.BackColor;
                            shown.Add(c);
                            y += h;
                        }
                        if (open) Walk(el.Elements, level + 1);
                    }
                    if (level == 0) y += DistanceBetweenRootGroups;
                }
                Walk(Elements, 0);
                foreach (Control c in Controls) if (c is AccordionContentContainer && !shown.Contains(c)) c.Visible = false;
                AutoScrollMinSize = new Size(0, y - AutoScrollPosition.Y);
            }
            finally { inLayout = false; }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var app = Appearance.AccordionControl;
            if (app.Options.UseBackColor && !app.BackColor.IsEmpty) using (var b = new SolidBrush(app.BackColor)) e.Graphics.FillRectangle(b, ClientRectangle);
            foreach (var kv in rows)
            {
                var el = kv.Value; var r = kv.Key;
                bool group = el.Style == ElementStyle.Group;
                var elApp = el.Appearance.Normal;
                if (group) using (var b = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(b, r);
                if (el == SelectedElement) using (var b = new SolidBrush(SystemColors.Highlight)) e.Graphics.FillRectangle(b, r);
                int x = r.X + 6;
                var img = el.ImageOptions.GetImage();
                if (img != null) { e.Graphics.DrawImage(img, x, r.Y + (r.Height - 16) / 2, 16, 16); x += 22; }
                var font = group ? new Font(Font, FontStyle.Bold) : Font;
                var color = el == SelectedElement ? SystemColors.HighlightText : (elApp.Options.UseForeColor && !elApp.ForeColor.IsEmpty ? elApp.ForeColor : (el.Enabled ? ForeColor : SystemColors.GrayText));
                TextRenderer.DrawText(e.Graphics, el.Text, font, new Rectangle(x, r.Y, r.Right - x - 20, r.Height), color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                if (group && (el.Elements.Count > 0 || el.ContentContainer != null))
                    TextRenderer.DrawText(e.Graphics, el.Expanded ? "\u25B2" : "\u25BC", Font, new Rectangle(r.Right - 20, r.Y, 18, r.Height), SystemColors.ControlDarkDark, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (var kv in rows)
            {
                if (!kv.Key.Contains(e.Location)) continue;
                var el = kv.Value;
                if (!el.Enabled) return;
                var args = new ElementClickEventArgs(el);
                ElementClick?.Invoke(this, args);
                el.RaiseClick();
                if (el.Style == ElementStyle.Group) SetExpanded(el, !el.Expanded);
                else if (SelectedElement != el) { SelectedElement = el; SelectedElementChanged?.Invoke(this, EventArgs.Empty); Invalidate(); }
                return;
            }
        }
    }

    /// <summary>Base of the pages of a tab pane or navigation frame.</summary>
    public class NavigationPageBase : Panel
    {
        string caption;
        public NavigationPageBase() { Dock = DockStyle.Fill; }
        public string Caption { get => caption ?? Text; set { caption = value; Text = value; (Parent as NavigationContainer)?.RefreshHeaders(); } }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        bool pageVisible = true;
        string pageText;
        public string PageText { get => pageText ?? Caption; set { pageText = value; (Parent as NavigationContainer)?.RefreshHeaders(); } }
        public bool PageVisible { get => pageVisible; set { pageVisible = value; (Parent as NavigationContainer)?.RefreshHeaders(); } }
    }

    public class NavigationPage : NavigationPageBase { }

    public class TabNavigationPageProperties { public ItemShowMode ShowMode { get; set; } }

    public class TabNavigationPage : NavigationPageBase
    {
        public ItemShowMode ItemShowMode { get; set; }
        public TabNavigationPageProperties Properties { get; } = new TabNavigationPageProperties();
        public string Tooltip { get; set; }
    }

    public class NavigationPageCollection : NotifyingCollection<NavigationPageBase>
    {
        public void AddRange(NavigationPageBase[] pages) { foreach (var p in pages) Add(p); }
    }

    /// <summary>Shows one page at a time; a tab pane adds a row of page buttons.</summary>
    public class NavigationContainer : Control, ISupportInitialize
    {
        NavigationPageBase selected;
        readonly ToolStrip header;
        public NavigationContainer(bool withHeader)
        {
            Pages = new NavigationPageCollection();
            Pages.CollectionChanged += (s, e) => { foreach (var p in Pages) if (p.Parent != this) Controls.Add(p); RefreshHeaders(); ShowSelected(); };
            if (withHeader)
            {
                header = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System };
                Controls.Add(header);
            }
        }

        public event SelectedPageChangedEventHandler SelectedPageChanged;
        public event EventHandler SelectedPageIndexChanged;
        public NavigationPageCollection Pages { get; }
        public Size RegularSize { get; set; }
        /// <summary>
        /// Stored only: pages switch at once in this stub, unlike DevExpress, which can animate the
        /// change between pages.
        /// </summary>
        public bool AllowTransitionAnimation { get; set; }

        public NavigationPageBase SelectedPage
        {
            get => selected ?? Pages.FirstOrDefault(p => p.PageVisible);
            set
            {
                var old = SelectedPage;
                selected = value;
                if (value == old) { ShowSelected(); return; }
                ShowSelected();
                RefreshHeaders();
                SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(old, value));
                SelectedPageIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public int SelectedPageIndex
        {
            get => SelectedPage == null ? -1 : Pages.IndexOf(SelectedPage);
            set { if (value >= 0 && value < Pages.Count) SelectedPage = Pages[value]; }
        }

        public void BeginInit() { }
        public void EndInit() { RefreshHeaders(); ShowSelected(); }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (header != null && e.Control != header) header.SendToBack();
            ShowSelected();
        }

        void ShowSelected()
        {
            var s = SelectedPage;
            foreach (Control c in Controls) if (c is NavigationPageBase p) { p.Visible = p == s; if (p == s) p.BringToFront(); }
            header?.SendToBack();
        }

        internal void RefreshHeaders()
        {
            if (header == null) return;
            header.Items.Clear();
            var s = SelectedPage;
            foreach (var p in Pages)
            {
                if (!p.PageVisible) continue;
                var page = p;
                var text = p.PageText;
                var b = new ToolStripButton(text, p.ImageOptions.GetImage()) { Checked = p == s };
                if (p is TabNavigationPage t2 && t2.ItemShowMode == ItemShowMode.Image && b.Image != null) b.DisplayStyle = ToolStripItemDisplayStyle.Image;
                b.Click += (o, e) => SelectedPage = page;
                header.Items.Add(b);
            }
        }
    }

    public class TabPane : NavigationContainer { public TabPane() : base(true) { } }
    public class NavigationFrame : NavigationContainer { public NavigationFrame() : base(false) { } }
}
