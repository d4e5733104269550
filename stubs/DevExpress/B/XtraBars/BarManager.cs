// Stand-in for DevExpress XtraBars (WinForms bars library): bar manager, bars, dock controls and popup menus.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class BarDockControls : System.Collections.ObjectModel.Collection<BarDockControl>
    {
        protected override void InsertItem(int index, BarDockControl item) { if (item != null && !Contains(item)) base.InsertItem(index, item); }
        public new int Add(BarDockControl item) { base.Add(item); return IndexOf(item); }
    }

    public class BarManagerOptionsLayout { public bool AllowAddNewItems { get; set; } = true; }

    /// <summary>Owns bars and items of a form or user control, and shows the bars as tool strips in its dock controls.</summary>
    public class BarManager : Component, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        Control form;
        Bar mainMenu, statusBar;
        bool initializing;
        readonly DeferredAction rebuild = new DeferredAction();
        readonly BarDockControls dockControls = new BarDockControls();

        public BarManager() { Items = new BarItems(this); Bars = new Bars(this); Bars.CollectionChanged += (s, e) => RequestRebuild(); }
        public BarManager(IContainer container) : this() { container?.Add(this); }

        public event ItemClickEventHandler ItemClick;
        public event HighlightedLinkChangedEventHandler HighlightedLinkChanged;

        public BarItems Items { get; }
        public Bars Bars { get; }
        public BarDockControls DockControls => dockControls;
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public BarManagerOptionsLayout OptionsLayout { get; } = new BarManagerOptionsLayout();
        public SharedImageCollectionImageSizeMode SharedImageCollectionImageSizeMode { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public BarAndDockingController Controller { get; set; }
        public Docking.DockManager DockManager { get; set; }
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();

        public Bar MainMenu { get => mainMenu; set { mainMenu = value; RequestRebuild(); } }
        public Bar StatusBar { get => statusBar; set { statusBar = value; RequestRebuild(); } }

        /// <summary>The form or user control whose edges hold the bars.</summary>
        public Control Form
        {
            get => form;
            set
            {
                if (form == value) return;
                if (form != null) form.HandleCreated -= FormHandleCreated;
                form = value;
                if (form != null) { form.HandleCreated += FormHandleCreated; if (form.IsHandleCreated) RequestRebuild(); }
            }
        }

        void FormHandleCreated(object sender, EventArgs e) => Rebuild();

        public void ShowPopupMenu(DevExpress.Utils.Menu.DXPopupMenu menu, Control control, Point pos) { ((DevExpress.Utils.Menu.IDXDropDownControl)menu)?.Show(this, control, pos); }

        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);
        internal void RaiseHighlighted(BarItemLink link) => HighlightedLinkChanged?.Invoke(this, new HighlightedLinkChangedEventArgs(link, null));

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; RequestRebuild(); }
        public void BeginUpdate() { initializing = true; }
        public void EndUpdate() { initializing = false; RequestRebuild(); }
        public void ForceInitialize() { Rebuild(); }

        internal void RequestRebuild()
        {
            if (!initializing) rebuild.Post(form, Rebuild);
        }

        BarDockControl DockControlFor(DockStyle side)
        {
            foreach (var d in dockControls) if (d.Dock == side) return d;
            if (form == null) return null;
            var c = new BarDockControl { Dock = side, Manager = this };
            form.Controls.Add(c);
            return c;
        }

        /// <summary>Shows every bar as a tool strip (the main menu as a menu strip, the status bar as a status strip) in the dock control of its side.</summary>
        internal void Rebuild()
        {
            if (form == null || form.IsDisposed || form.Disposing) return;
            foreach (var d in dockControls.ToArray()) d.ClearBars();
            var ordered = Bars.Where(b => b != null).OrderBy(b => b.DockRow).ThenBy(b => b.DockCol).ToList();
            foreach (var bar in ordered)
            {
                // Bars docked None or Standalone are left out entirely in this stub, while
                // DevExpress shows a None bar floating at its FloatLocation and a Standalone bar
                // inside a standalone dock control.
                if (!bar.Visible || bar.DockStyle == BarDockStyle.None || bar.DockStyle == BarDockStyle.Standalone) continue;
                var side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left
                    : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                if (bar == statusBar) side = DockStyle.Bottom;
                var dock = DockControlFor(side);
                // Each bar becomes a plain WinForms ToolStrip, MenuStrip or StatusStrip here, with
                // its grip hidden, whereas DevExpress paints its bars with its own controls and
                // skins and lets the user drag them.
                var strip = bar.CreateStrip(bar == mainMenu, bar == statusBar, side == DockStyle.Left || side == DockStyle.Right);
                strip.Font = form.Font;
                dock?.AddBar(strip,
                    bar == mainMenu || bar == statusBar || bar.OptionsBar.UseWholeRow ? -1 - bar.DockRow : bar.DockRow);
            }
            foreach (var d in dockControls.ToArray()) d.FitToBars();
        }

        /// <summary>
        /// Writes only each bar's name, visibility, dock style, row and column in a format of this
        /// stub; DevExpress saves a fuller layout in its own XML format, so files from the two do
        /// not carry over.
        /// </summary>
        public void SaveLayoutToXml(string path)
        {
            var doc = new XElement("BarManagerLayout", Bars.Select(b => new XElement("Bar", new XAttribute("Name", b.BarName ?? ""),
                new XAttribute("Visible", b.Visible), new XAttribute("DockStyle", b.DockStyle), new XAttribute("DockRow", b.DockRow), new XAttribute("DockCol", b.DockCol))));
            doc.Save(path);
        }
        public void RestoreLayoutFromXml(string path)
        {
            if (!File.Exists(path)) return;
            var doc = XElement.Load(path);
            foreach (var e in doc.Elements("Bar"))
            {
                var bar = Bars[(string)e.Attribute("Name")];
                if (bar == null) continue;
                bar.Visible = (bool?)e.Attribute("Visible") ?? bar.Visible;
                if (Enum.TryParse((string)e.Attribute("DockStyle"), out BarDockStyle ds)) bar.DockStyle = ds;
                bar.DockRow = (int?)e.Attribute("DockRow") ?? bar.DockRow;
                bar.DockCol = (int?)e.Attribute("DockCol") ?? bar.DockCol;
            }
            RequestRebuild();
        }
    }

    public class BarOptions
    {
        public bool AllowCollapse { get; set; }
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowRename { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public int MinHeight { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class BarAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    /// <summary>A toolbar, main menu or status bar of a <see cref="BarManager"/>.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class Bar : Component
    {
        bool visible = true;
        BarDockStyle dockStyle = BarDockStyle.Top;
        ToolStrip strip;

        public Bar() { ItemLinks = new BarItemLinkCollection(); LinksPersistInfo = new LinksInfo(ItemLinks); ItemLinks.CollectionChanged += (s, e) => Manager?.RequestRebuild(); }
        public Bar(BarManager manager) : this() { manager?.Bars.Add(this); }
        public Bar(BarManager manager, string name) : this() { BarName = name; Text = name; manager?.Bars.Add(this); }

        public event EventHandler DockChanged;
        public BarManager Manager { get; internal set; }
        public string BarName { get; set; } = "";
        public string Text { get; set; } = "";
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public int DockRow { get; set; }
        public int DockCol { get; set; }
        public int Offset { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public int BarItemHorzIndent { get; set; }
        public BarAppearances BarAppearance { get; } = new BarAppearances();
        public BarDockStyle DockStyle
        {
            get => dockStyle;
            set { if (dockStyle == value) return; dockStyle = value; Manager?.RequestRebuild(); DockChanged?.Invoke(this, EventArgs.Empty); }
        }
        public bool Visible { get => visible; set { visible = value; if (strip != null) strip.Visible = value; Manager?.RequestRebuild(); } }

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) => ItemLinks.AddRange(items);

        /// <summary>The tool strip that shows the bar now, or null before it is shown.</summary>
        public Control GetBarControl() => strip;

        internal ToolStrip CreateStrip(bool mainMenu, bool status, bool vertical)
        {
            ToolStrip s = mainMenu ? new MenuStrip() : status ? new StatusStrip() : new ToolStrip();
            s.Tag = status ? ViewKind.Status : ViewKind.Bar;
            s.GripStyle = ToolStripGripStyle.Hidden;
            s.Dock = vertical ? System.Windows.Forms.DockStyle.Left : System.Windows.Forms.DockStyle.Top;
            if (vertical) s.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            s.Text = Text;
            s.Visible = visible;
            if (mainMenu) BarViews.Fill(s.Items, ItemLinks, ViewKind.Menu);
            else BarViews.Fill(s.Items, ItemLinks, status ? ViewKind.Status : ViewKind.Bar);
            if (mainMenu)
                foreach (ToolStripItem i in s.Items) if (i is ToolStripMenuItem mi) mi.DisplayStyle = ToolStripItemDisplayStyle.Text;
            s.ItemClicked += (o, e) => { if (e.ClickedItem?.Tag is BarItemLink l) Manager?.RaiseHighlighted(l); };
            var app = BarAppearance.Normal;
            if (app.Options.UseBackColor && !app.BackColor.IsEmpty) s.BackColor = app.BackColor;
            strip = s;
            return s;
        }
    }

    /// <summary>The strip along one edge of the form that holds that edge's bars.</summary>
    public class BarDockControl : Control
    {
        BarManager manager;
        public BarDockControl() { SetStyle(ControlStyles.Selectable, false); TabStop = false; }
        public BarManager Manager
        {
            get => manager;
            set { manager = value; if (value != null && !value.DockControls.Contains(this)) value.DockControls.Add(this); }
        }

        readonly List<KeyValuePair<int, ToolStrip>> strips = new List<KeyValuePair<int, ToolStrip>>();

        internal void ClearBars()
        {
            var old = Controls.Cast<Control>().ToList();
            Controls.Clear();
            strips.Clear();
            foreach (var c in old)
            {
                foreach (var ts in c.Controls.OfType<ToolStrip>().Concat(c is ToolStrip t ? new[] { t } : new ToolStrip[0]).ToList()) BarViews.DisposeItems(ts.Items);
                c.Dispose();
            }
        }
        internal void AddBar(ToolStrip strip, int row) { strips.Add(new KeyValuePair<int, ToolStrip>(row, strip)); }

        /// <summary>Places the bars: bars of one row side by side (a main menu or status bar alone), rows one below the other.</summary>
        internal void FitToBars()
        {
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            SuspendLayout();
            if (vertical)
            {
                int sum = 0;
                foreach (var kv in strips) { kv.Value.Dock = DockStyle.Left; Controls.Add(kv.Value); kv.Value.BringToFront(); sum += kv.Value.PreferredSize.Width; }
                Width = sum;
            }
            else
            {
                int total = 0;
                foreach (var rowGroup in strips.GroupBy(kv => kv.Key))
                {
                    var rowStrips = rowGroup.Select(kv => kv.Value).ToList();
                    if (rowStrips.Count == 1)
                    {
                        var s = rowStrips[0];
                        s.Dock = DockStyle.Top;
                        Controls.Add(s); s.BringToFront();
                        total += s.PreferredSize.Height;
                        continue;
                    }
                    var row = new Panel { Dock = DockStyle.Top };
                    int x = 0, h = 0;
                    foreach (var s in rowStrips)
                    {
                        s.Dock = DockStyle.None; s.AutoSize = true;
                        row.Controls.Add(s);
                        var ps = s.PreferredSize;
                        s.Bounds = new Rectangle(x, 0, ps.Width, ps.Height);
                        x += ps.Width; h = Math.Max(h, ps.Height);
                    }
                    row.Height = h;
                    Controls.Add(row); row.BringToFront();
                    total += h;
                }
                Height = total;
            }
            ResumeLayout(true);
        }
    }

    /// <summary>Base of menus that drop down: holds links and shows them as a context menu.</summary>
    [ToolboxItem(false)]
    public class PopupMenuBase : Component, DevExpress.Utils.Menu.IDXDropDownControl, ISupportInitialize
    {
        ContextMenuStrip shown;
        public PopupMenuBase() { ItemLinks = new BarItemLinkCollection(); LinksPersistInfo = new LinksInfo(ItemLinks); }
        public PopupMenuBase(IContainer container) : this() { container?.Add(this); }
        public PopupMenuBase(BarManager manager) : this() { Manager = manager; }

        public event EventHandler Popup;
        public event EventHandler CloseUp;
        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public BarManager Manager { get; set; }
        public Ribbon.RibbonControl Ribbon { get; set; }
        public bool Visible => shown != null && shown.Visible;

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) => ItemLinks.AddRange(items);
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        internal void RaisePopup() => Popup?.Invoke(this, EventArgs.Empty);
        internal virtual void FillMenu(ToolStripItemCollection target) => BarViews.Fill(target, ItemLinks, ViewKind.Menu);

        /// <summary>Shows the links as a context menu at a screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            RaisePopup();
            var menu = new ContextMenuStrip();
            FillMenu(menu.Items);
            if (menu.Items.Count == 0) { menu.Dispose(); return; }
            shown = menu;
            menu.Closed += (s, e) =>
            {
                CloseUp?.Invoke(this, EventArgs.Empty);
                menu.BeginInvoke((Action)(() => { BarViews.DisposeItems(menu.Items); menu.Dispose(); }));
            };
            menu.Show(screenPoint);
        }
        public void ShowPopup(BarManager manager, Point screenPoint) { if (manager != null) Manager = manager; ShowPopup(screenPoint); }
        public void ShowPopup(Control control, Point clientPoint) => ShowPopup(control != null ? control.PointToScreen(clientPoint) : clientPoint);
        public void ShowPopup() => ShowPopup(Control.MousePosition);
        public void HidePopup() { shown?.Close(); }
        void DevExpress.Utils.Menu.IDXDropDownControl.Show(DevExpress.Utils.Menu.IDXMenuManager manager, Control control, Point pos) => ShowPopup(control, pos);
        void DevExpress.Utils.Menu.IDXDropDownControl.Hide() => HidePopup();
    }

    public class PopupMenu : PopupMenuBase
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) : base(container) { }
        public PopupMenu(BarManager manager) : base(manager) { }
        /// <summary>
        /// Stored only, so the caption never appears, unlike DevExpress, which draws MenuCaption
        /// above the items when ShowCaption is true.
        /// </summary>
        public string MenuCaption { get; set; }
        public bool ShowCaption { get; set; }
    }

    /// <summary>A small window shown next to a control. This stand-in keeps it as a plain form.</summary>
    public class PopupToolWindow : Form
    {
        public PopupToolWindow() { FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; StartPosition = FormStartPosition.Manual; }
    }

    public class BarAndDockingControllerPropertiesBar
    {
        public bool AllowLinkLighting { get; set; } = true;
        public Size DefaultGlyphSize { get; set; } = new Size(16, 16);
        public Size DefaultLargeGlyphSize { get; set; } = new Size(32, 32);
    }
    public class BarAndDockingControllerPropertiesRibbon
    {
        public int DefaultGlyphSize { get; set; } = 16;
        public int DefaultLargeGlyphSize { get; set; } = 32;
        public bool ScaleGalleryItems { get; set; }
    }
    public class BarAndDockingControllerAppearancesBar
    {
        public BarAppearances BarAppearance { get; } = new BarAppearances();
        public AppearanceObject Dock { get; } = new AppearanceObject();
    }
    public class BarAndDockingControllerAppearancesRibbon
    {
        public AppearanceObject PageHeader { get; } = new AppearanceObject();
        public AppearanceObject PageHeaderHovered { get; } = new AppearanceObject();
        public AppearanceObject PageHeaderSelected { get; } = new AppearanceObject();
        public AppearanceObject PageGroupCaption { get; } = new AppearanceObject();
        public AppearanceObject PageCategory { get; } = new AppearanceObject();
        public AppearanceObject Item { get; } = new AppearanceObject();
        public Ribbon.StateAppearances ApplicationButton { get; } = new Ribbon.StateAppearances();
        public Ribbon.GalleryAppearances Gallery { get; } = new Ribbon.GalleryAppearances();
    }

    /// <summary>Shared look settings of bars and ribbons; kept, not painted.</summary>
    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) : this() { container?.Add(this); }
        public string PaintStyleName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        public BarAndDockingControllerPropertiesBar PropertiesBar { get; } = new BarAndDockingControllerPropertiesBar();
        public BarAndDockingControllerPropertiesRibbon PropertiesRibbon { get; } = new BarAndDockingControllerPropertiesRibbon();
        public BarAndDockingControllerAppearancesBar AppearancesBar { get; } = new BarAndDockingControllerAppearancesBar();
        public BarAndDockingControllerAppearancesRibbon AppearancesRibbon { get; } = new BarAndDockingControllerAppearancesRibbon();
    }

    public class DefaultBarAndDockingController : Component, ISupportInitialize
    {
        static readonly BarAndDockingController shared = new BarAndDockingController();
        public DefaultBarAndDockingController() { }
        public DefaultBarAndDockingController(IContainer container) : this() { container?.Add(this); }
        public BarAndDockingController Controller => shared;
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Helpers
{
    /// <summary>Fills a skin gallery. Skins are not painted by this stand-in, so the gallery stays empty.</summary>
    public static class SkinHelper
    {
        /// <summary>
        /// The bodies are empty in this stub, unlike DevExpress, which adds one gallery item for
        /// each available skin.
        /// </summary>
        public static void InitSkinGallery(object galleryItem) { }
        public static void InitSkinGallery(object galleryItem, bool useDefaultCustomization) { }
        public static void InitSkinGallery(object galleryItem, bool useDefaultCustomization, bool allowSkinTitles) { }
    }
}
