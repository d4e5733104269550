// Stand-in for DevExpress XtraBars ribbon (WinForms ribbon library): galleries of items, shown as menus or as a panel of buttons.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace DevExpress.XtraBars.Ribbon
{
    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    public class GalleryAppearances
    {
        public AppearanceObject GroupCaption { get; } = new AppearanceObject();
        public StateAppearances ItemCaptionAppearance { get; } = new StateAppearances();
        public StateAppearances ItemDescriptionAppearance { get; } = new StateAppearances();
        public StateAppearances ItemAppearance { get; } = new StateAppearances();
    }

    public class GalleryOptionsImageLoad { public ImageContentAnimationType AnimationType { get; set; } }

    /// <summary>An entry of a gallery: caption, description, image and check state.</summary>
    public class GalleryItem
    {
        bool isChecked;
        public GalleryItem() { }
        public GalleryItem(Image image, string caption, string description) { Image = image; Caption = caption; Description = description; }
        /// <summary>
        /// The hoverImageIndex argument is ignored in this stub and nothing keeps it, while the
        /// DevExpress constructor stores it as the item's hover image index.
        /// </summary>
        public GalleryItem(Image image, Image hoverImage, string caption, string description, int imageIndex, int hoverImageIndex, object tag, string hint)
        { Image = image; HoverImage = hoverImage; Caption = caption; Description = description; ImageIndex = imageIndex; Tag = tag; Hint = hint; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public string Hint { get; set; }
        public Image Image { get; set; }
        public Image HoverImage { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Tag { get; set; }
        public object Value { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public StateAppearances AppearanceCaption { get; } = new StateAppearances();
        public StateAppearances AppearanceDescription { get; } = new StateAppearances();
        public GalleryItemGroup GalleryGroup { get; internal set; }
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                GalleryGroup?.Gallery?.OnItemChecked(this);
            }
        }
        internal Image GetImage() => Image ?? ImageOptions.GetImage();
        public override string ToString() => Caption;
    }

    public class GalleryItemCollection : NotifyingCollection<GalleryItem>
    {
        readonly GalleryItemGroup group;
        internal GalleryItemCollection(GalleryItemGroup group) { this.group = group; }
        public void AddRange(GalleryItem[] items) { foreach (var i in items) Add(i); }
        protected override void OnInserted(GalleryItem item) { item.GalleryGroup = group; }
    }

    public class GalleryItemGroup
    {
        public GalleryItemGroup() { Items = new GalleryItemCollection(this); }
        public string Caption { get; set; }
        public GalleryItemGroupCaptionAlignment CaptionAlignment { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public GalleryItemCollection Items { get; }
        public BaseGallery Gallery { get; internal set; }
        public override string ToString() => Caption;
    }

    public class GalleryItemGroupCollection : IEnumerable<GalleryItemGroup>
    {
        readonly List<GalleryItemGroup> list = new List<GalleryItemGroup>();
        readonly BaseGallery gallery;
        internal GalleryItemGroupCollection(BaseGallery gallery) { this.gallery = gallery; }
        public int Count => list.Count;
        public GalleryItemGroup this[int index] => list[index];
        public int Add(GalleryItemGroup group) { group.Gallery = gallery; list.Add(group); gallery.OnChanged(); return list.Count - 1; }
        public void AddRange(GalleryItemGroup[] groups) { foreach (var g in groups) Add(g); }
        public void Remove(GalleryItemGroup group) { list.Remove(group); gallery.OnChanged(); }
        public void Clear() { list.Clear(); gallery.OnChanged(); }
        public IEnumerator<GalleryItemGroup> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>Groups of items with check behaviour (<see cref="ItemCheckMode"/>) and click events.</summary>
    public class BaseGallery
    {
        public BaseGallery() { Groups = new GalleryItemGroupCollection(this); }
        public event GalleryItemClickEventHandler ItemClick;
        public event GalleryItemClickEventHandler ItemDoubleClick;
        public event GalleryItemEventHandler ItemCheckedChanged;
        internal event EventHandler Changed;

        public GalleryItemGroupCollection Groups { get; }
        public GalleryAppearances Appearance { get; } = new GalleryAppearances();
        public GalleryOptionsImageLoad OptionsImageLoad { get; } = new GalleryOptionsImageLoad();
        public bool AllowHtmlText { get; set; }
        public bool AllowHoverImages { get; set; }
        public bool FixedHoverImageSize { get; set; }
        /// <summary>
        /// ColumnCount and RowCount are only stored here: GalleryControl's flow panel wraps its
        /// buttons by the panel width, while a DevExpress gallery lays its items out in that many
        /// columns and rows.
        /// </summary>
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public int DistanceBetweenItems { get; set; }
        public int DistanceItemCaptionToDescription { get; set; }
        public int DistanceItemImageToText { get; set; }
        public Size HoverImageSize { get; set; }
        public Size ImageSize { get; set; }
        public Size ItemSize { get; set; }
        public ItemCheckMode ItemCheckMode { get; set; }
        public ImageLayoutMode ItemImageLayout { get; set; }
        public Locations ItemImageLocation { get; set; }
        public bool ShowItemText { get; set; } = true;
        public ShowScrollBar ShowScrollBar { get; set; }

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public IEnumerable<GalleryItem> AllItems => Groups.SelectMany(g => g.Items);
        public List<GalleryItem> GetCheckedItems() => AllItems.Where(i => i.Checked).ToList();
        public List<GalleryItem> GetVisibleItems() => Groups.Where(g => g.Visible).SelectMany(g => g.Items).Where(i => i.Visible).ToList();
        public GalleryItem GetItemByCaption(string caption) => AllItems.FirstOrDefault(i => i.Caption == caption);

        bool checking;
        internal void OnItemChecked(GalleryItem item)
        {
            if (!checking && item.Checked && (ItemCheckMode == ItemCheckMode.SingleRadio || ItemCheckMode == ItemCheckMode.SingleCheck
                || ItemCheckMode == ItemCheckMode.SingleRadioInGroup || ItemCheckMode == ItemCheckMode.SingleCheckInGroup))
            {
                checking = true;
                bool inGroup = ItemCheckMode == ItemCheckMode.SingleRadioInGroup || ItemCheckMode == ItemCheckMode.SingleCheckInGroup;
                foreach (var other in inGroup ? item.GalleryGroup.Items.AsEnumerable() : AllItems)
                    if (other != item && other.Checked) { other.Checked = false; ItemCheckedChanged?.Invoke(this, new GalleryItemEventArgs(this, other)); }
                checking = false;
            }
            ItemCheckedChanged?.Invoke(this, new GalleryItemEventArgs(this, item));
            OnChanged();
        }

        /// <summary>A click: changes the check state as the check mode says, then raises <see cref="ItemClick"/>.</summary>
        internal void ClickItem(GalleryItem item)
        {
            switch (ItemCheckMode)
            {
                case ItemCheckMode.None: break;
                case ItemCheckMode.SingleRadio: case ItemCheckMode.SingleRadioInGroup: item.Checked = true; break;
                default: item.Checked = !item.Checked; break;
            }
            ItemClick?.Invoke(this, new GalleryItemClickEventArgs(this, item));
        }
        internal void DoubleClickItem(GalleryItem item) => ItemDoubleClick?.Invoke(this, new GalleryItemClickEventArgs(this, item));

        /// <summary>Menu entries for the visible items, a caption line for each group.</summary>
        internal void FillMenu(ToolStripItemCollection target)
        {
            foreach (var g in Groups)
            {
                if (!g.Visible) continue;
                var vis = g.Items.Where(i => i.Visible).ToList();
                if (vis.Count == 0) continue;
                if (!string.IsNullOrEmpty(g.Caption)) target.Add(new ToolStripLabel(g.Caption) { Font = new Font(SystemFonts.MenuFont, FontStyle.Bold) });
                foreach (var it in vis)
                {
                    var item = it;
                    var mi = new ToolStripMenuItem(item.Caption, item.GetImage()) { Checked = item.Checked, Enabled = item.Enabled, ToolTipText = item.Description ?? item.Hint };
                    if (ItemCheckMode == ItemCheckMode.Multiple || ItemCheckMode == ItemCheckMode.SingleCheck) mi.Click += (s, e) => ClickItem(item);
                    else mi.Click += (s, e) => ClickItem(item);
                    target.Add(mi);
                }
            }
        }
    }

    public class GalleryMenuAppearance
    {
        public StateAppearances AppearanceMenu { get; } = new StateAppearances();
        public AppearanceObject HeaderItemAppearance { get; } = new AppearanceObject();
        public AppearanceObject MenuBar { get; } = new AppearanceObject();
        public AppearanceObject MenuCaption { get; } = new AppearanceObject();
        public AppearanceObject SideStrip { get; } = new AppearanceObject();
    }

    public class GalleryOptionsMultiColumn
    {
        public int ColumnCount { get; set; }
        public DevExpress.Utils.Drawing.ItemHorizontalAlignment ImageHorizontalAlignment { get; set; }
        public DevExpress.Utils.Drawing.ItemVerticalAlignment ImageVerticalAlignment { get; set; }
        public DevExpress.Utils.Menu.MultiColumnItemDisplayMode ItemDisplayMode { get; set; }
        public int ItemIndent { get; set; }
        public DefaultBoolean ShowItemText { get; set; }
        public DevExpress.Utils.Drawing.ItemHorizontalAlignment TextHorizontalAlignment { get; set; }
    }

    /// <summary>A drop-down that shows a gallery (then its links) as a menu.</summary>
    public class GalleryDropDown : PopupMenu
    {
        public GalleryDropDown() { }
        public GalleryDropDown(IContainer container) : base(container) { }
        public BaseGallery Gallery { get; } = new BaseGallery();
        public GalleryMenuAppearance MenuAppearance { get; } = new GalleryMenuAppearance();
        public GalleryOptionsMultiColumn OptionsMultiColumn { get; } = new GalleryOptionsMultiColumn();
        public DefaultBoolean DrawMenuSideStrip { get; set; }
        internal override void FillMenu(ToolStripItemCollection target)
        {
            Gallery.FillMenu(target);
            if (ItemLinks.Count > 0 && target.Count > 0) target.Add(new ToolStripSeparator());
            base.FillMenu(target);
        }
    }

    /// <summary>A panel that shows a gallery's items as buttons with images, one row per group caption.</summary>
    public class GalleryControl : Control, ISupportInitialize
    {
        readonly FlowLayoutPanel panel;
        readonly DeferredAction rebuild = new DeferredAction();
        public GalleryControl()
        {
            panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, WrapContents = true };
            Controls.Add(panel);
            Gallery.Changed += (s, e) => RequestRebuild();
        }
        public BaseGallery Gallery { get; } = new BaseGallery();
        public DevExpress.XtraEditors.IStyleController StyleController { get; set; }
        public int DesignGalleryItemIndex { get; set; }
        public int DesignGalleryGroupIndex { get; set; }
        public void BeginInit() { }
        public void EndInit() { RequestRebuild(); }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (e.Control is GalleryControlClient) e.Control.Visible = false; }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }
        void RequestRebuild() => rebuild.Post(this, Rebuild);
        void Rebuild()
        {
            if (IsDisposed || Disposing) return;
            panel.SuspendLayout();
            foreach (var c in panel.Controls.Cast<Control>().ToList()) c.Dispose();
            panel.Controls.Clear();
            var size = Gallery.ImageSize.IsEmpty ? new Size(48, 48) : Gallery.ImageSize;
            foreach (var g in Gallery.Groups)
            {
                if (!g.Visible) continue;
                if (!string.IsNullOrEmpty(g.Caption))
                {
                    var cap = new Label { Text = g.Caption, AutoSize = false, Width = Math.Max(100, panel.ClientSize.Width - 25), Height = 20, Font = new Font(Font, FontStyle.Bold) };
                    panel.Controls.Add(cap);
                    panel.SetFlowBreak(cap, true);
                }
                foreach (var it in g.Items)
                {
                    if (!it.Visible) continue;
                    var item = it;
                    var img = item.GetImage();
                    var b = new CheckBox
                    {
                        Appearance = Appearance.Button, Checked = item.Checked, AutoCheck = false,
                        Text = Gallery.ShowItemText ? item.Caption : "", TextImageRelation = TextImageRelation.ImageAboveText,
                        Image = img != null ? new Bitmap(img, size) : null, Size = new Size(size.Width + 16, size.Height + (Gallery.ShowItemText ? 40 : 12)),
                        Enabled = item.Enabled, Tag = item
                    };
                    b.Click += (s, e) => { Gallery.ClickItem(item); foreach (var cb in panel.Controls.OfType<CheckBox>()) cb.Checked = ((GalleryItem)cb.Tag).Checked; };
                    b.DoubleClick += (s, e) => Gallery.DoubleClickItem(item);
                    b.MouseDoubleClick += (s, e) => Gallery.DoubleClickItem(item);
                    panel.Controls.Add(b);
                }
            }
            panel.ResumeLayout();
        }
    }

    /// <summary>The client area of a <see cref="GalleryControl"/> (the designer adds it; the control draws its own items).</summary>
    public class GalleryControlClient : Control
    {
        public GalleryControl GalleryControl { get; set; }
    }
}

namespace DevExpress.XtraBars
{
    /// <summary>A ribbon gallery item; shown as a drop-down menu of the gallery's items.</summary>
    public class RibbonGalleryBarItem : BarItem
    {
        public RibbonGalleryBarItem() { }
        public RibbonGalleryBarItem(BarManager manager) : base(manager) { }
        public Ribbon.BaseGallery Gallery { get; } = new Ribbon.BaseGallery();
        public Ribbon.GalleryDropDown GalleryDropDown { get; set; }
        internal override ToolStripItem CreateViewCore(BarItemLink link, ViewKind kind)
        {
            // The gallery is always a drop-down button on a bar or an entry in a menu here. In a
            // DevExpress ribbon, the gallery shows its items inline in the page group, with a
            // button that drops down the full gallery.
            ToolStripDropDownItem v = kind == ViewKind.Menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            BarViews.BindDropDown(v, target => Gallery.FillMenu(target), null);
            return v;
        }
        protected internal override void OnClick(BarItemLink link) { }
    }
}
