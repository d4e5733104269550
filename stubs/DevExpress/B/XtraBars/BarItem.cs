// Stand-in for DevExpress XtraBars (WinForms bars library): bar items, shown as WinForms tool strip items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    /// <summary>Where a link is shown; decides which tool strip item stands for it.</summary>
    internal enum ViewKind { Bar, Menu, RibbonLarge, RibbonSmall, Status }

    /// <summary>An image address such as "New;GrayScaled" (names of a built-in image set, which this stand-in does not hold).</summary>
    public class DxImageUri
    {
        public string Uri { get; set; }
        public bool HasImage => false;
        public override string ToString() => Uri;
    }

    /// <summary>Small and large images of an item, each a bitmap, an SVG image or an index into the owner's image lists.</summary>
    public class BarItemImageOptions : ImageOptions
    {
        Image largeImage;
        internal BarItem Owner;
        public BarItemImageOptions() { Changed += (s, e) => Owner?.UpdateViews(); }
        public new DxImageUri ImageUri { get; } = new DxImageUri();
        public Image LargeImage { get => largeImage; set { largeImage = value; OnChanged(); } }
        public int LargeImageIndex { get; set; } = -1;
        /// <summary>
        /// In this stub DisabledImageIndex is stored but never read, so a disabled item keeps its
        /// normal image. DevExpress shows the image at that index while the item is disabled.
        /// </summary>
        public int DisabledImageIndex { get; set; } = -1;

        internal Image GetSmall(object images)
        {
            if (Image != null) return Image;
            if (SvgImage != null) return SvgImage.Render(SvgImageSize.IsEmpty ? new Size(16, 16) : SvgImageSize);
            return ImageCollection.GetImageListImage(images, ImageIndex);
        }
        internal Image GetLarge(object images, object largeImages)
        {
            if (largeImage != null) return largeImage;
            if (SvgImage != null) return SvgImage.Render(SvgImageSize.IsEmpty ? new Size(32, 32) : SvgImageSize);
            var img = ImageCollection.GetImageListImage(largeImages, LargeImageIndex);
            return img ?? GetSmall(images);
        }
    }

    public class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    /// <summary>A command of a bar, menu or ribbon. Each link of it is shown as a tool strip item; property changes update them.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BarItem : Component
    {
        string caption = "", hint;
        bool enabled = true;
        BarItemVisibility visibility = BarItemVisibility.Always;
        SuperToolTip superTip;
        readonly List<KeyValuePair<ToolStripItem, BarItemLink>> views = new List<KeyValuePair<ToolStripItem, BarItemLink>>();

        public BarItem() { ImageOptions = new BarItemImageOptions { Owner = this }; }
        public BarItem(BarManager manager, string caption) : this() { this.caption = caption ?? ""; manager?.Items.Add(this); }
        public BarItem(BarManager manager) : this() { manager?.Items.Add(this); }

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemDoubleClick;

        public string Name { get; set; } = "";
        public int Id { get; set; }
        public object Tag { get; set; }
        public string SearchTags { get; set; }
        public string Description { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; } = RibbonItemStyles.All;
        public DevExpress.XtraEditors.Controls.BorderStyles Border { get; set; }
        public int LargeWidth { get; set; }
        public int SmallWithTextWidth { get; set; }
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public BarItemImageOptions ImageOptions { get; }
        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }

        public virtual string Caption { get => caption; set { caption = value ?? ""; UpdateViews(); } }
        public string Hint { get => hint; set { hint = value; UpdateViews(); } }
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; UpdateViews(); } }
        public virtual bool Enabled { get => enabled; set { if (enabled == value) return; enabled = value; UpdateViews(); } }
        public BarItemVisibility Visibility { get => visibility; set { if (visibility == value) return; visibility = value; UpdateViews(); RelayoutOwners(); } }
        public Image Glyph { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public Image LargeGlyph { get => ImageOptions.LargeImage; set => ImageOptions.LargeImage = value; }
        public int ImageIndex { get => ImageOptions.ImageIndex; set => ImageOptions.ImageIndex = value; }

        /// <summary>Shows (Always) or hides (Never) the item.</summary>
        public void SetVisibility(bool visible) { Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never; }

        public void PerformClick() { OnClick(null); }

        /// <summary>Raises <see cref="ItemClick"/> on the item and on its manager or ribbon.</summary>
        protected internal virtual void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
            Ribbon?.RaiseItemClick(e);
        }
        internal void RaiseDoubleClick(BarItemLink link) { ItemDoubleClick?.Invoke(this, new ItemClickEventArgs(this, link)); }

        internal virtual BarItemLink CreateLink() => new BarItemLink(this);

        internal object Images => (object)Manager?.Images ?? Ribbon?.Images;
        internal object LargeImages => (object)Manager?.LargeImages ?? Ribbon?.LargeImages;

        internal bool IsShown(BarItemLink link) => visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing && (link == null || link.Visible);

        // ---- views ----
        internal ToolStripItem CreateView(BarItemLink link, ViewKind kind)
        {
            var v = CreateViewCore(link, kind);
            v.Tag = link;
            views.Add(new KeyValuePair<ToolStripItem, BarItemLink>(v, link));
            v.Disposed += (s, e) => views.RemoveAll(p => p.Key == s);
            ApplyView(v, link, kind);
            return v;
        }

        internal virtual ToolStripItem CreateViewCore(BarItemLink link, ViewKind kind)
        {
            ToolStripItem v = kind == ViewKind.Menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            v.Click += (s, e) => OnClick(link);
            v.DoubleClick += (s, e) => RaiseDoubleClick(link);
            return v;
        }

        internal static ViewKind KindOf(ToolStripItem v)
        {
            if (v.Owner is ToolStripDropDown || v.OwnerItem != null) return ViewKind.Menu;
            return v.Owner?.Tag is ViewKind k ? k : ViewKind.Bar;
        }

        /// <summary>Copies caption, image, tooltip, state and visibility onto a tool strip item.</summary>
        internal virtual void ApplyView(ToolStripItem v, BarItemLink link, ViewKind kind)
        {
            v.Enabled = Enabled;
            v.Available = IsShown(link);
            v.ToolTipText = SuperTip != null && !SuperTip.IsEmpty ? SuperTip.ToString() : (Hint ?? Caption);
            if (v is ToolStripControlHost) return;
            v.Text = HtmlLessCaption;
            bool large = kind == ViewKind.RibbonLarge;
            Image img = null;
            try { img = large ? ImageOptions.GetLarge(Images, LargeImages) : ImageOptions.GetSmall(Images); } catch { }
            v.Image = img;
            if (large)
            {
                v.TextImageRelation = TextImageRelation.ImageAboveText;
                v.ImageScaling = ToolStripItemImageScaling.None;
                v.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                v.AutoSize = true;
            }
            else if (kind == ViewKind.RibbonSmall && (RibbonStyle & RibbonItemStyles.SmallWithText) == 0 && (RibbonStyle & RibbonItemStyles.SmallWithoutText) != 0 && img != null)
                v.DisplayStyle = ToolStripItemDisplayStyle.Image;
            else if (kind == ViewKind.Bar && img != null && PaintStyle != BarItemPaintStyle.Caption && PaintStyle != BarItemPaintStyle.CaptionGlyph && !(this is BarStaticItem) && link?.Links?.OnHeaderStrip != true)
                v.DisplayStyle = ToolStripItemDisplayStyle.Image;
            else
                v.DisplayStyle = img != null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
            if (v.DisplayStyle == ToolStripItemDisplayStyle.Image && string.IsNullOrEmpty(v.ToolTipText)) v.ToolTipText = Caption;
            if (Alignment == BarItemLinkAlignment.Right && !(v.Owner is ToolStripDropDown)) v.Alignment = ToolStripItemAlignment.Right;
            if (link?.Links?.OnHeaderStrip == true) v.Overflow = ToolStripItemOverflow.Never;
            // This stub applies only the Normal appearance, and only its fore color, back color
            // and font. DevExpress also applies Hovered, Pressed and Disabled to the item in those
            // states.
            var app = ItemAppearance.Normal;
            if (app.Options.UseForeColor && !app.ForeColor.IsEmpty) v.ForeColor = app.ForeColor;
            if (app.Options.UseBackColor && !app.BackColor.IsEmpty) v.BackColor = app.BackColor;
            if (app.HasFont && app.Options.UseFont) v.Font = app.Font;
        }

        internal string HtmlLessCaption
        {
            get
            {
                // Where HTML text is allowed, this stub strips the tags and shows the caption as
                // plain text. DevExpress renders the tags as formatting instead, so a caption such
                // as "<b>Save</b>" shows here as an unbolded "Save".
                if (AllowHtmlText != DefaultBoolean.True && (Ribbon == null || !Ribbon.AllowHtmlText) || caption.IndexOf('<') < 0) return caption;
                return System.Text.RegularExpressions.Regex.Replace(caption, "<[^>]*>", "");
            }
        }

        /// <summary>Asks the ribbons that show this item to rebuild, so their groups fit the shown items.</summary>
        void RelayoutOwners()
        {
            foreach (var p in views.ToArray())
            {
                Control c = p.Key.Owner;
                while (c != null && !(c is RibbonControl)) c = c.Parent;
                (c as RibbonControl)?.RequestRebuild();
            }
        }

        internal void UpdateViews()
        {
            foreach (var p in views.ToArray())
            {
                try { ApplyView(p.Key, p.Value, KindOf(p.Key)); } catch (ObjectDisposedException) { }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var p in views.ToArray()) p.Key.Dispose();
            base.Dispose(disposing);
        }
        public override string ToString() => Caption;
    }

    /// <summary>Builds tool strip items from links: separators where a group begins, hidden links left out.</summary>
    internal static class BarViews
    {
        internal static void Fill(ToolStripItemCollection target, IEnumerable<BarItemLink> links, ViewKind kind)
        {
            foreach (var l in links)
            {
                if (l?.Item == null) continue;
                if (l.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(l.Item.CreateView(l, kind));
            }
        }

        internal static void DisposeItems(ToolStripItemCollection items)
        {
            var list = new List<ToolStripItem>();
            foreach (ToolStripItem i in items) list.Add(i);
            items.Clear();
            foreach (var i in list) DisposeDeep(i);
        }
        static void DisposeDeep(ToolStripItem i)
        {
            if (i is ToolStripDropDownItem dd && dd.HasDropDownItems) DisposeItems(dd.DropDownItems);
            i.Dispose();
        }

        /// <summary>Fills a drop-down from links each time it opens, so it always shows the current links.</summary>
        internal static void BindDropDown(ToolStripDropDownItem owner, Func<IEnumerable<BarItemLink>> links, Action beforePopup = null)
            => BindDropDown(owner, target => Fill(target, links(), ViewKind.Menu), beforePopup);

        internal static void BindDropDown(ToolStripDropDownItem owner, Action<ToolStripItemCollection> fill, Action beforePopup)
        {
            owner.DropDownItems.Add(new ToolStripMenuItem(" "));
            owner.DropDownOpening += (s, e) =>
            {
                beforePopup?.Invoke();
                DisposeItems(owner.DropDownItems);
                fill(owner.DropDownItems);
                if (owner.DropDownItems.Count == 0) owner.DropDownItems.Add(new ToolStripMenuItem("") { Enabled = false });
            };
        }
    }

    /// <summary>Runs an action once on the owner's message loop, however often it is asked for before it runs.</summary>
    internal sealed class DeferredAction
    {
        bool pending;

        internal void Post(Control owner, Action action)
        {
            if (owner == null || !owner.IsHandleCreated || pending) return;
            pending = true;
            try { owner.BeginInvoke((Action)(() => { pending = false; action(); })); } catch { pending = false; }
        }
    }

    public class BarButtonItem : BarItem
    {
        bool down;
        BarButtonStyle buttonStyle;
        PopupMenuBase dropDown;
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) : base(manager, caption) { }
        public BarButtonItem(BarManager manager, string caption, int imageIndex) : base(manager, caption) { ImageOptions.ImageIndex = imageIndex; }

        public event ItemClickEventHandler DownChanged;
        public BarButtonStyle ButtonStyle { get => buttonStyle; set { buttonStyle = value; UpdateViews(); } }
        public PopupMenuBase DropDownControl { get => dropDown; set { dropDown = value; UpdateViews(); } }
        public bool ActAsDropDown { get; set; }
        public bool AllowAllUp { get; set; }
        public int GroupIndex { get; set; }
        public bool CloseRadialMenuOnItemClick { get; set; }
        public bool Down
        {
            get => down;
            set { if (down == value) return; down = value; UpdateViews(); DownChanged?.Invoke(this, new ItemClickEventArgs(this, null)); }
        }

        internal override BarItemLink CreateLink() => new BarButtonItemLink(this);

        protected internal override void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown)
            {
                if (GroupIndex != 0 && Manager != null)
                    foreach (var other in Manager.Items) if (other != this && other is BarButtonItem b && b.GroupIndex == GroupIndex) b.Down = false;
                Down = GroupIndex != 0 && !AllowAllUp ? true : !Down;
            }
            base.OnClick(link);
        }

        internal override ToolStripItem CreateViewCore(BarItemLink link, ViewKind kind)
        {
            bool hasDrop = (ButtonStyle == BarButtonStyle.DropDown || ButtonStyle == BarButtonStyle.CheckDropDown) && DropDownControl != null;
            if (!hasDrop) return base.CreateViewCore(link, kind);
            ToolStripDropDownItem v;
            if (kind == ViewKind.Menu) v = new ToolStripMenuItem();
            else if (ActAsDropDown) v = new ToolStripDropDownButton();
            else
            {
                var sb = new ToolStripSplitButton();
                sb.ButtonClick += (s, e) => OnClick(link);
                v = sb;
            }
            BarViews.BindDropDown(v, target => DropDownControl?.FillMenu(target), () => DropDownControl?.RaisePopup());
            if (kind == ViewKind.Menu) v.Click += (s, e) => { if (!v.HasDropDownItems) OnClick(link); };
            return v;
        }

        internal override void ApplyView(ToolStripItem v, BarItemLink link, ViewKind kind)
        {
            base.ApplyView(v, link, kind);
            if (v is ToolStripButton b) b.Checked = Down;
            else if (v is ToolStripMenuItem m) m.Checked = Down;
        }
    }

    public class BarLargeButtonItem : BarButtonItem
    {
        public BarLargeButtonItem() { }
        public BarLargeButtonItem(BarManager manager, string caption) : base(manager, caption) { }
        public bool ShowCaptionOnBar { get; set; } = true;
        internal override void ApplyView(ToolStripItem v, BarItemLink link, ViewKind kind)
        {
            base.ApplyView(v, link, kind);
            if (kind == ViewKind.Bar && v.Image != null)
            {
                v.DisplayStyle = ShowCaptionOnBar ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
                v.TextImageRelation = TextImageRelation.ImageAboveText;
            }
        }
    }

    public class BarCheckItem : BarItem
    {
        bool isChecked;
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager) : base(manager) { }
        public BarCheckItem(BarManager manager, bool check) : base(manager) { isChecked = check; }

        public event ItemClickEventHandler CheckedChanged;
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value && GroupIndex != 0)
                {
                    var items = (IEnumerable<BarItem>)Manager?.Items ?? Ribbon?.Items;
                    if (items != null) foreach (var o in items) if (o != this && o is BarCheckItem c && c.GroupIndex == GroupIndex) c.Checked = false;
                }
                UpdateViews();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
            }
        }
        public bool BindableChecked { get => Checked; set => Checked = value; }
        public bool Down { get => Checked; set => Checked = value; }
        public int GroupIndex { get; set; }
        public BarCheckStyles CheckStyle { get; set; }
        public CheckBoxVisibility CheckBoxVisibility { get; set; }
        public BarItemContentAlignment ContentHorizontalAlignment { get; set; }

        protected internal override void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            if (GroupIndex != 0 && CheckStyle == BarCheckStyles.Radio) Checked = true; else Checked = !Checked;
            base.OnClick(link);
        }

        internal override void ApplyView(ToolStripItem v, BarItemLink link, ViewKind kind)
        {
            base.ApplyView(v, link, kind);
            if (v is ToolStripButton b) b.Checked = Checked;
            else if (v is ToolStripMenuItem m) m.Checked = Checked;
            if (CheckBoxVisibility != CheckBoxVisibility.None && kind != ViewKind.Menu)
            {
                v.Text = (Checked ? "\u2611 " : "\u2610 ") + HtmlLessCaption;
                if (v.DisplayStyle == ToolStripItemDisplayStyle.Image) v.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }
        }
    }

    /// <summary>An on/off switch; shown like a check item.</summary>
    public class BarToggleSwitchItem : BarCheckItem
    {
        public BarToggleSwitchItem() { CheckBoxVisibility = CheckBoxVisibility.BeforeText; }
    }

    public class BarStaticItem : BarItem
    {
        public BarStaticItem() { }
        public AppearanceObject Appearance => ItemAppearance.Normal;
        public int Width { get; set; }
        public Size Size { get; set; }
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
        /// <summary>
        /// In this stub TextAlignment is stored but never read. A status label is always aligned
        /// middle-left, while DevExpress aligns the caption as this property says.
        /// </summary>
        public StringAlignment TextAlignment { get; set; }

        internal override ToolStripItem CreateViewCore(BarItemLink link, ViewKind kind)
        {
            if (kind == ViewKind.Menu) return base.CreateViewCore(link, kind);
            var v = kind == ViewKind.Status ? new ToolStripStatusLabel() : new ToolStripLabel();
            v.Click += (s, e) => OnClick(link);
            return v;
        }
        internal override void ApplyView(ToolStripItem v, BarItemLink link, ViewKind kind)
        {
            base.ApplyView(v, link, kind);
            if (v is ToolStripStatusLabel sl)
            {
                sl.Spring = AutoSize == BarStaticItemSize.Spring;
                sl.TextAlign = ContentAlignment.MiddleLeft;
            }
            int w = Width > 0 ? Width : Size.Width;
            if (AutoSize == BarStaticItemSize.None && w > 0) { v.AutoSize = false; v.Width = w; }
        }
    }

    /// <summary>A sub-menu: shows its links in a drop-down.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem() { ItemLinks = new BarItemLinkCollection(); LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarSubItem(BarManager manager, string caption) : base(manager, caption) { ItemLinks = new BarItemLinkCollection(); LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public event EventHandler Popup;
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) => ItemLinks.AddRange(items);

        internal override ToolStripItem CreateViewCore(BarItemLink link, ViewKind kind)
        {
            ToolStripDropDownItem v = kind == ViewKind.Menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            BarViews.BindDropDown(v, () => ItemLinks, () => { Popup?.Invoke(this, EventArgs.Empty); base.OnClick(link); });
            return v;
        }
        protected internal override void OnClick(BarItemLink link) { }
    }

    /// <summary>A list of strings shown as menu entries; a click raises <see cref="ListItemClick"/> with the index.</summary>
    public class BarListItem : BarItem
    {
        public BarListItem() { }
        public System.Collections.Specialized.StringCollection Strings { get; } = new System.Collections.Specialized.StringCollection();
        public int DataIndex { get; set; } = -1;
        public bool ShowChecks { get; set; }
        public event ListItemClickEventHandler ListItemClick;

        internal override ToolStripItem CreateViewCore(BarItemLink link, ViewKind kind)
        {
            ToolStripDropDownItem v = kind == ViewKind.Menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            v.DropDownItems.Add(" ");
            v.DropDownOpening += (s, e) =>
            {
                base.OnClick(link);
                v.DropDownItems.Clear();
                for (int i = 0; i < Strings.Count; i++)
                {
                    int index = i;
                    var mi = new ToolStripMenuItem(Strings[i]) { Checked = ShowChecks && index == DataIndex };
                    mi.Click += (s2, e2) => { DataIndex = index; ListItemClick?.Invoke(this, new ListItemClickEventArgs(this, index)); };
                    v.DropDownItems.Add(mi);
                }
            };
            return v;
        }
        protected internal override void OnClick(BarItemLink link) { }
    }

    /// <summary>Items shown side by side as one group.</summary>
    public class BarButtonGroup : BarItem
    {
        public BarButtonGroup() { ItemLinks = new BarItemLinkCollection(); LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        /// <summary>
        /// This stub shows the group's links in a drop-down button that is filled when it opens.
        /// DevExpress shows the grouped items side by side in the bar or ribbon.
        /// </summary>
        internal override ToolStripItem CreateViewCore(BarItemLink link, ViewKind kind)
        {
            var v = new ToolStripDropDownButton();
            BarViews.BindDropDown(v, () => ItemLinks);
            return v;
        }
        protected internal override void OnClick(BarItemLink link) { }
    }

    /// <summary>The skin gallery of a ribbon. Skins are not painted by this stand-in, so it offers no choices.</summary>
    public class SkinRibbonGalleryBarItem : RibbonGalleryBarItem
    {
        public SkinRibbonGalleryBarItem() { Visibility = BarItemVisibility.Never; }
    }

    /// <summary>The skin palette chooser. Skins are not painted by this stand-in, so it offers no choices.</summary>
    public class SkinPaletteDropDownButtonItem : BarItem
    {
        public SkinPaletteDropDownButtonItem() { Visibility = BarItemVisibility.Never; }
    }
}
