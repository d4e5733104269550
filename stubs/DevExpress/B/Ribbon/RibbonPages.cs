// Stand-in for DevExpress XtraBars ribbon (WinForms ribbon library): pages, page groups, categories and their collections.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>A ribbon tab: a caption and groups of item links.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class RibbonPage : Component
    {
        string text = "";
        bool visible = true;
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); Groups.CollectionChanged += (s, e) => Changed(); }
        public RibbonPage(string text) : this() { this.text = text ?? ""; }

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string Text { get => text; set { text = value ?? ""; Changed(); } }
        public bool Visible { get => visible; set { if (visible == value) return; visible = value; Changed(); } }
        public RibbonPageGroupCollection Groups { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceSelected { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public string KeyTip { get; set; }
        internal RibbonControl OwnerRibbon { get; set; }
        internal RibbonPageCategory OwnerCategory { get; set; }
        public RibbonPageCategory Category => OwnerCategory;
        public RibbonControl Ribbon => OwnerRibbon ?? OwnerCategory?.Ribbon;

        internal void Changed() => Ribbon?.RequestRebuild();

        /// <summary>A copy with copies of the groups; the groups' links point to the same items.</summary>
        public virtual object Clone()
        {
            var p = new RibbonPage { Name = Name, Text = Text, Visible = Visible, Tag = Tag, KeyTip = KeyTip };
            p.Appearance.Assign(Appearance); p.AppearanceSelected.Assign(AppearanceSelected);
            p.ImageOptions.Assign(ImageOptions);
            foreach (var g in Groups) p.Groups.Add((RibbonPageGroup)g.Clone());
            return p;
        }
        public override string ToString() => Text;
    }

    /// <summary>A group of a ribbon page.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class RibbonPageGroup : Component
    {
        string text = "";
        bool visible = true, enabled = true;
        public RibbonPageGroup() { ItemLinks = new RibbonPageGroupItemLinkCollection(); ItemLinks.CollectionChanged += (s, e) => Changed(); }
        public RibbonPageGroup(string text) : this() { this.text = text ?? ""; }

        public event EventHandler CaptionButtonClick;
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string Text { get => text; set { text = value ?? ""; Changed(); } }
        public bool Visible { get => visible; set { if (visible == value) return; visible = value; Changed(); } }
        public bool Enabled { get => enabled; set { enabled = value; Changed(); } }
        public bool AllowTextClipping { get; set; } = true;
        public RibbonPageGroupItemsLayout ItemsLayout { get; set; }
        public RibbonPageGroupState State { get; set; }
        public DefaultBoolean CaptionButtonVisible { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public RibbonPageGroupItemLinkCollection ItemLinks { get; }
        internal RibbonPage OwnerPage { get; set; }
        public RibbonPage Page => OwnerPage;
        public RibbonControl Ribbon => OwnerPage?.Ribbon;

        internal void Changed() => OwnerPage?.Changed();
        internal void RaiseCaptionButtonClick() => CaptionButtonClick?.Invoke(this, EventArgs.Empty);

        public virtual object Clone()
        {
            var g = new RibbonPageGroup { Name = Name, Text = Text, Visible = Visible, Tag = Tag, AllowTextClipping = AllowTextClipping,
                ItemsLayout = ItemsLayout, State = State, CaptionButtonVisible = CaptionButtonVisible, SuperTip = SuperTip, Enabled = Enabled };
            foreach (var l in ItemLinks)
            {
                if (l?.Item == null) continue;
                var nl = g.ItemLinks.Add(l.Item);
                nl.BeginGroup = l.BeginGroup; nl.Visible = l.Visible; nl.KeyTip = l.KeyTip; nl.Width = l.Width;
            }
            return g;
        }
        public override string ToString() => Text;
    }

    public class RibbonPageGroupItemLinkCollection : BarItemLinkCollection { }

    public class RibbonPageCollection : NotifyingCollection<RibbonPage>
    {
        readonly RibbonControl ribbon;
        readonly RibbonPageCategory category;
        internal RibbonPageCollection(RibbonControl ribbon, RibbonPageCategory category) { this.ribbon = ribbon; this.category = category; }
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }
        public RibbonPage GetPageByText(string text) => this.FirstOrDefault(p => p.Text == text);
        public RibbonPage this[string text] => GetPageByText(text);
        protected override void OnInserted(RibbonPage page)
        {
            if (ribbon != null) page.OwnerRibbon = ribbon;
            if (category != null) page.OwnerCategory = category;
        }
        protected override void OnRemoved(RibbonPage page)
        {
            if (ribbon != null && page.OwnerRibbon == ribbon) page.OwnerRibbon = null;
            if (category != null && page.OwnerCategory == category) page.OwnerCategory = null;
        }
    }

    public class RibbonPageGroupCollection : NotifyingCollection<RibbonPageGroup>
    {
        readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }
        public RibbonPageGroup GetGroupByName(string name) => this.FirstOrDefault(g => g.Name == name);
        protected override void OnInserted(RibbonPageGroup group) { group.OwnerPage = page; }
    }

    /// <summary>A coloured set of pages (shown with its caption above them) that can be shown or hidden as a whole.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class RibbonPageCategory : Component
    {
        string text = "";
        bool visible = true;
        public RibbonPageCategory() { Pages = new RibbonPageCollection(null, this); Pages.CollectionChanged += (s, e) => Ribbon?.RequestRebuild(); Appearance.Changed += (s, e) => Ribbon?.RequestRebuild(); }
        public RibbonPageCategory(string text, Color color) : this() { this.text = text ?? ""; Color = color; Appearance.BackColor = color; }
        public RibbonPageCategory(string text, Color color, bool visible) : this(text, color) { this.visible = visible; }

        public string Name { get; set; } = "";
        public string Text { get => text; set { text = value ?? ""; Ribbon?.RequestRebuild(); } }
        public bool Visible { get => visible; set { if (visible == value) return; visible = value; Ribbon?.RequestRebuild(); } }
        public Color Color { get; set; }
        public bool AutoStretchPageHeaders { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public RibbonPageCollection Pages { get; }
        public RibbonControl Ribbon { get; internal set; }
        public override string ToString() => Text;
    }

    public class RibbonPageCategoryCollection : NotifyingCollection<RibbonPageCategory>
    {
        readonly RibbonControl ribbon;
        internal RibbonPageCategoryCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        public void AddRange(RibbonPageCategory[] items) { foreach (var c in items) Add(c); }
        public RibbonPageCategory GetCategoryByName(string name) => this.FirstOrDefault(c => c.Name == name);
        public RibbonPageCategory this[string text] => this.FirstOrDefault(c => c.Text == text);
        protected override void OnInserted(RibbonPageCategory c) { c.Ribbon = ribbon; }
    }
}
