// Stand-in for DevExpress XtraBars ribbon (WinForms ribbon library): the ribbon, its status bar, menus and the ribbon form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonQuickAccessToolbar
    {
        internal RibbonQuickAccessToolbar(RibbonControl ribbon) { ItemLinks = new BarItemLinkCollection(); ItemLinks.CollectionChanged += (s, e) => ribbon.RequestRebuild(); }
        public BarItemLinkCollection ItemLinks { get; }
        public bool ShowCustomizeItem { get; set; } = true;
    }

    public class RibbonEmptyAreaImageOptions
    {
        public bool AlwaysVisible { get; set; }
        public Image Image { get; set; }
        public Padding ImagePadding { get; set; }
        public ViewInfo.RibbonEmptyAreaImageSizeMode SizeMode { get; set; }
    }

    public class RibbonOptionsExpandCollapseMenu { public DefaultBoolean ShowQuickAccessToolbarItem { get; set; } }
    public class RibbonOptionsSearchMenu { public SearchItemPosition SearchItemPosition { get; set; } public DefaultBoolean UseCustomRibbonSearch { get; set; } }

    /// <summary>The ribbon's expand/collapse command.</summary>
    public class RibbonExpandCollapseItem : BarButtonItem
    {
        public bool AllowRightClickInMenu { get; set; } = true;
    }

    /// <summary>The items of a ribbon as a manager holds them.</summary>
    public class RibbonBarManager
    {
        internal RibbonBarManager(RibbonControl ribbon) { Ribbon = ribbon; }
        public RibbonControl Ribbon { get; }
        public BarItems Items => Ribbon.Items;
    }

    public class RibbonMiniToolbar : Component, ISupportInitialize
    {
        public RibbonMiniToolbar() { ItemLinks = new BarItemLinkCollection(); }
        public RibbonMiniToolbar(IContainer container) : this() { container?.Add(this); }
        public BarItemLinkCollection ItemLinks { get; }
        public RibbonControl Ribbon { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RibbonMiniToolbarCollection : NotifyingCollection<RibbonMiniToolbar> { }

    /// <summary>
    /// The ribbon: a header strip with the application button, page captions and quick-access items, and under it the
    /// groups of the selected page, each a tool strip with the group caption below. Categories add their pages while visible.
    /// </summary>
    public class RibbonControl : Control, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        RibbonPage selectedPage;
        bool initializing;
        readonly DeferredAction rebuild = new DeferredAction();
        readonly ToolStrip header;
        readonly FlowLayoutPanel body;
        object appDropDown;
        RibbonStatusBar statusBar;
        ShowPageHeadersMode headersMode;

        public RibbonControl()
        {
            Items = new BarItems(this);
            Pages = new RibbonPageCollection(this, null);
            Pages.CollectionChanged += (s, e) => RequestRebuild();
            PageCategories = new RibbonPageCategoryCollection(this);
            PageCategories.CollectionChanged += (s, e) => RequestRebuild();
            Toolbar = new RibbonQuickAccessToolbar(this);
            PageHeaderItemLinks = new BarItemLinkCollection { OnHeaderStrip = true };
            CaptionBarItemLinks = new BarItemLinkCollection { OnHeaderStrip = true };
            ExpandCollapseItem = new RibbonExpandCollapseItem();
            Manager = new RibbonBarManager(this);
            Dock = DockStyle.Top;
            header = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, Tag = ViewKind.Bar, RenderMode = ToolStripRenderMode.System };
            body = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = false, FlowDirection = FlowDirection.LeftToRight, Padding = new Padding(2) };
            Controls.Add(body);
            Controls.Add(header);
            Height = 122;
        }

        public event EventHandler SelectedPageChanged;
        public event ItemClickEventHandler ItemClick;
        public event RibbonCustomizationMenuEventHandler ShowCustomizationMenu;
        public event EventHandler ApplicationButtonClick;
        public event RibbonSearchMenuEventHandler CustomizeSearchMenu;

        public BarItems Items { get; }
        public RibbonPageCollection Pages { get; }
        public RibbonPageCategoryCollection PageCategories { get; }
        public RibbonQuickAccessToolbar Toolbar { get; }
        public BarItemLinkCollection QuickToolbarItemLinks => Toolbar.ItemLinks;
        public BarItemLinkCollection PageHeaderItemLinks { get; }
        public BarItemLinkCollection CaptionBarItemLinks { get; }
        public RibbonMiniToolbarCollection MiniToolbars { get; } = new RibbonMiniToolbarCollection();
        public RibbonExpandCollapseItem ExpandCollapseItem { get; }
        public RibbonBarManager Manager { get; }
        public BarEditItem SearchEditItem { get; } = new BarEditItem();
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public RibbonEmptyAreaImageOptions EmptyAreaImageOptions { get; } = new RibbonEmptyAreaImageOptions();
        public RibbonOptionsExpandCollapseMenu OptionsExpandCollapseMenu { get; } = new RibbonOptionsExpandCollapseMenu();
        public RibbonOptionsSearchMenu OptionsSearchMenu { get; } = new RibbonOptionsSearchMenu();
        public ImageOptions ApplicationButtonImageOptions { get; } = new ImageOptions();
        public int MaxItemId { get; set; }
        /// <summary>
        /// ColorScheme and RibbonStyle are only stored: the stub always builds the same header
        /// strip and group panels, while DevExpress recolours the ribbon by scheme and changes its
        /// layout by style.
        /// </summary>
        public RibbonControlColorScheme ColorScheme { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public int OptionsMenuMinWidth { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; } = DefaultBoolean.Default;
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        /// <summary>
        /// ShowSearchItem is only stored, and Rebuild never adds a search box to the header, while
        /// DevExpress shows a search item in the ribbon when this is true.
        /// </summary>
        public bool ShowSearchItem { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public string ApplicationButtonText { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public object LargeImages { get; set; }
        public object Images { get; set; }
        public bool AllowMinimizeRibbon { get; set; } = true;
        public bool ShowQatLocationSelector { get; set; } = true;
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public BarAndDockingController Controller { get; set; }
        public bool AllowMdiChildButtons { get; set; }
        public bool AutoSizeItems { get; set; }
        public ButtonGroupsLayout ButtonGroupsLayout { get; set; }
        public DefaultBoolean ShowPageHeadersInFormCaption { get; set; }
        public DefaultBoolean ShowMoreCommandsButton { get; set; }
        public int GroupAnimationLength { get; set; }
        public int GalleryAnimationLength { get; set; }
        public DefaultBoolean DrawGroupsBorderMode { get; set; }
        public DefaultBoolean DrawGroupCaptions { get; set; }
        public bool AutoHideEmptyItems { get; set; }
        public bool AllowTrimPageText { get; set; } = true;
        public bool AllowHtmlText { get; set; }
        public bool AllowCustomization { get; set; }
        /// <summary>
        /// Minimized is only stored: Rebuild still gives the body its height whenever the selected
        /// page has a visible group, while in DevExpress setting it collapses the ribbon to its
        /// page headers.
        /// </summary>
        public bool Minimized { get; set; }

        public ShowPageHeadersMode ShowPageHeadersMode { get => headersMode; set { headersMode = value; RequestRebuild(); } }
        public object ApplicationButtonDropDownControl { get => appDropDown; set { appDropDown = value; RequestRebuild(); } }
        public RibbonStatusBar StatusBar { get => statusBar; set { statusBar = value; if (value != null && value.Ribbon != this) value.Ribbon = this; } }

        /// <summary>The pages shown now: the ribbon's own pages, then the pages of the visible categories.</summary>
        public IEnumerable<RibbonPage> TotalPages
        {
            get
            {
                foreach (var p in Pages) yield return p;
                foreach (var c in PageCategories) if (c.Visible) foreach (var p in c.Pages) yield return p;
            }
        }

        public RibbonPage SelectedPage
        {
            get => selectedPage;
            set
            {
                if (selectedPage == value) return;
                selectedPage = value;
                RequestRebuild();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);
        public void ShowPopupMenu(DevExpress.Utils.Menu.DXPopupMenu menu, Control control, Point pos) { ((DevExpress.Utils.Menu.IDXDropDownControl)menu)?.Show(this, control, pos); }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; RequestRebuild(); }
        public void ForceInitialize() { Rebuild(); }

        /// <summary>What lies at a point of the ribbon (client coordinates): a page caption, an item, the groups.</summary>
        public RibbonHitInfo CalcHitInfo(Point pt)
        {
            if (header.Visible && header.Bounds.Contains(pt))
            {
                var it = header.GetItemAt(pt.X - header.Left, pt.Y - header.Top);
                if (it?.Tag is RibbonPage p) return new RibbonHitInfo(RibbonHitTest.PageHeader) { Page = p };
                if (it?.Tag is BarItemLink l) return new RibbonHitInfo(RibbonHitTest.Toolbar) { Item = l };
                return new RibbonHitInfo(RibbonHitTest.PageHeader);
            }
            if (body.Bounds.Contains(pt))
            {
                var child = body.GetChildAtPoint(new Point(pt.X - body.Left, pt.Y - body.Top));
                if (child != null)
                {
                    var strip = child.Controls.OfType<ToolStrip>().FirstOrDefault();
                    if (strip != null)
                    {
                        var local = strip.PointToClient(PointToScreen(pt));
                        if (strip.GetItemAt(local.X, local.Y)?.Tag is BarItemLink l) return new RibbonHitInfo(RibbonHitTest.Item) { Item = l, Page = selectedPage };
                    }
                    return new RibbonHitInfo(RibbonHitTest.PageGroup) { Page = selectedPage };
                }
            }
            return new RibbonHitInfo(RibbonHitTest.None);
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }

        internal void RequestRebuild()
        {
            if (!initializing) rebuild.Post(this, Rebuild);
        }

        /// <summary>Builds the header and the selected page's groups from the current pages, groups and links.</summary>
        internal void Rebuild()
        {
            if (IsDisposed || Disposing) return;
            var pages = TotalPages.Where(p => p.Visible).ToList();
            if (selectedPage == null || !pages.Contains(selectedPage))
            {
                var old = selectedPage;
                selectedPage = pages.FirstOrDefault();
                if (selectedPage != old && old != null) SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
            SuspendLayout();
            header.Font = Font;
            header.SuspendLayout();
            BarViews.DisposeItems(header.Items);
            if (appDropDown is PopupMenuBase app && ShowApplicationButton != DefaultBoolean.False)
            {
                var ab = new ToolStripDropDownButton(string.IsNullOrEmpty(ApplicationButtonText) ? "\u2630" : ApplicationButtonText) { ShowDropDownArrow = false };
                BarViews.BindDropDown(ab, target => app.FillMenu(target), () => { ApplicationButtonClick?.Invoke(this, EventArgs.Empty); app.RaisePopup(); });
                header.Items.Add(ab);
            }
            if (ToolbarLocation != RibbonQuickAccessToolbarLocation.Hidden && Toolbar.ItemLinks.Count > 0)
            {
                BarViews.Fill(header.Items, Toolbar.ItemLinks, ViewKind.Bar);
                header.Items.Add(new ToolStripSeparator());
            }
            RibbonPageCategory lastCat = null;
            foreach (var p in pages)
            {
                var cat = p.Category;
                if (cat != null && cat != lastCat && !string.IsNullOrEmpty(cat.Text))
                    {
                    var back = cat.Appearance.BackColor;
                    var catFore = !cat.Appearance.ForeColor.IsEmpty ? cat.Appearance.ForeColor : back.IsEmpty ? SystemColors.GrayText : (back.GetBrightness() < 0.6f ? Color.White : Color.Black);
                    header.Items.Add(new ToolStripLabel(cat.Text) { ForeColor = catFore, Font = new Font(Font.FontFamily, Font.Size * 0.85f), BackColor = back });
                }
                lastCat = cat;
                var page = p;
                var b = new ToolStripButton(p.Text) { Tag = p, Checked = p == selectedPage, CheckOnClick = false };
                var fore = p == selectedPage && !p.AppearanceSelected.ForeColor.IsEmpty ? p.AppearanceSelected.ForeColor : p.Appearance.ForeColor;
                if (!fore.IsEmpty) b.ForeColor = fore;
                if (cat != null && !cat.Appearance.BackColor.IsEmpty) b.BackColor = ControlPaint.Light(cat.Appearance.BackColor, 1.2f);
                if (p == selectedPage) b.Font = new Font(Font, FontStyle.Bold);
                b.Click += (s, e) => SelectedPage = page;
                header.Items.Add(b);
            }
            foreach (var l in PageHeaderItemLinks.Concat(CaptionBarItemLinks))
            {
                if (l?.Item == null) continue;
                var v = l.Item.CreateView(l, ViewKind.Bar);
                v.Alignment = ToolStripItemAlignment.Right;
                header.Items.Add(v);
            }
            header.Visible = headersMode != ShowPageHeadersMode.Hide || header.Items.Count > pages.Count;
            header.ResumeLayout();

            body.SuspendLayout();
            foreach (var c in body.Controls.Cast<Control>().ToList())
            {
                body.Controls.Remove(c);
                foreach (var ts in c.Controls.OfType<ToolStrip>()) BarViews.DisposeItems(ts.Items);
                c.Dispose();
            }
            if (selectedPage != null)
                foreach (var g in selectedPage.Groups)
                    if (g.Visible) body.Controls.Add(CreateGroupPanel(g));
            body.ResumeLayout();
            int bodyHeight = selectedPage != null && selectedPage.Groups.Any(g => g.Visible) ? 96 : 0;
            Height = (header.Visible ? header.PreferredSize.Height : 0) + bodyHeight;
            ResumeLayout(true);
        }

        Control CreateGroupPanel(RibbonPageGroup g)
        {
            var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, Tag = ViewKind.RibbonLarge, CanOverflow = true, RenderMode = ToolStripRenderMode.System, Enabled = g.Enabled, Font = Font };
            strip.SuspendLayout();
            foreach (var l in g.ItemLinks)
            {
                if (l?.Item == null) continue;
                if (l.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                var style = l.Item.RibbonStyle;
                bool large = style == RibbonItemStyles.All || style == RibbonItemStyles.Default || (style & RibbonItemStyles.Large) != 0;
                strip.Items.Add(l.Item.CreateView(l, large ? ViewKind.RibbonLarge : ViewKind.RibbonSmall));
            }
            strip.ResumeLayout();
            var caption = new Label { Text = g.Text, Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText, AutoEllipsis = true };
            int w = Math.Max(strip.PreferredSize.Width + 6, TextRenderer.MeasureText(g.Text ?? "", caption.Font).Width + 10);
            var panel = new Panel { Width = Math.Min(w, 900), Height = 90, Margin = new Padding(1, 1, 3, 1), Tag = g, BorderStyle = BorderStyle.None };
            panel.Paint += (s, e) => { using (var pen = new Pen(SystemColors.ControlDark)) e.Graphics.DrawLine(pen, panel.Width - 1, 2, panel.Width - 1, panel.Height - 4); };
            panel.Controls.Add(strip);
            panel.Controls.Add(caption);
            return panel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { BarViews.DisposeItems(header.Items); }
            base.Dispose(disposing);
        }
    }

    /// <summary>The status bar of a ribbon form: its links shown in a status strip.</summary>
    public class RibbonStatusBar : Control, ISupportInitialize
    {
        readonly StatusStrip strip;
        readonly DeferredAction rebuild = new DeferredAction();
        public RibbonStatusBar()
        {
            ItemLinks = new BarItemLinkCollection();
            ItemLinks.CollectionChanged += (s, e) => RequestRebuild();
            strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false, Tag = ViewKind.Status };
            Controls.Add(strip);
            Dock = DockStyle.Bottom;
            Height = 24;
        }
        public BarItemLinkCollection ItemLinks { get; }
        public RibbonControl Ribbon { get; set; }
        public bool AutoHeight { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }
        void RequestRebuild() => rebuild.Post(this, Rebuild);
        void Rebuild()
        {
            if (IsDisposed || Disposing) return;
            BarViews.DisposeItems(strip.Items);
            strip.Font = Font;
            BarViews.Fill(strip.Items, ItemLinks, ViewKind.Status);
        }
    }

    /// <summary>The menu of the ribbon's application button.</summary>
    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
        public bool ShowRightPane { get; set; }
    }

    /// <summary>A form that shows a ribbon at its top and a ribbon status bar at its bottom.</summary>
    public class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        RibbonControl ribbon;
        RibbonStatusBar statusBar;
        public RibbonControl Ribbon { get => ribbon; set { ribbon = value; if (value != null && !Controls.Contains(value)) Controls.Add(value); } }
        public RibbonStatusBar StatusBar { get => statusBar; set { statusBar = value; if (value != null && !Controls.Contains(value)) Controls.Add(value); } }
        public DefaultBoolean AllowFormGlass { get; set; }
    }
}
