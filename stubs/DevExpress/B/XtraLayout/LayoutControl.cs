// Stand-in for DevExpress XtraLayout (WinForms layout control library): the layout control, which places its controls by its item tree.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.HitInfo
{
    public enum LayoutItemHitTest { None, Item, TextArea, ControlsArea, Border, Group, GroupCaption, TabbedGroupHeader }
    public class BaseLayoutItemHitInfo
    {
        public BaseLayoutItemHitInfo(BaseLayoutItem item, LayoutItemHitTest hitType, Point hitPoint) { Item = item; HitType = hitType; HitPoint = hitPoint; }
        public BaseLayoutItem Item { get; }
        public LayoutItemHitTest HitType { get; }
        public Point HitPoint { get; }
        public bool IsGroup => Item is LayoutGroup;
    }
}

namespace DevExpress.XtraLayout
{
    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
        public bool ShowLoadButton { get; set; } = true;
    }
    /// <summary>
    /// EnableAutoTabOrder is only stored here, so the tab order of the controls is never set from
    /// the layout as DevExpress sets it when the option is true.
    /// </summary>
    public class OptionsFocus { public bool EnableAutoTabOrder { get; set; } = true; public bool MoveFocusRightToLeft { get; set; } }
    public class LayoutFocusHelper
    {
        /// <summary>Gives the focus to the control of a layout item, or to a control of the layout.</summary>
        public bool FocusElement(object element, bool byMouse) => (element is LayoutControlItem item ? item.Control : element as Control)?.Focus() ?? false;
    }

    /// <summary>
    /// Places its child controls by the item tree of <see cref="Root"/>. Items keep the designer's places and sizes; when the
    /// control is larger or smaller, rows and columns of resizable items (tall controls, empty space) take up the difference,
    /// and rows or columns whose items are all hidden close up. Captions, group frames and tab headers are painted.
    /// </summary>
    public class LayoutControl : ScrollableControl, ISupportInitialize, DevExpress.XtraEditors.IStyleController
    {
        LayoutControlGroup root;
        int updateCount, initCount;
        bool inLayout, designScanned;
        readonly List<Action<Graphics>> painters = new List<Action<Graphics>>();
        readonly List<KeyValuePair<Rectangle, Action>> clickAreas = new List<KeyValuePair<Rectangle, Action>>();
        readonly List<KeyValuePair<Rectangle, BaseLayoutItem>> hitAreas = new List<KeyValuePair<Rectangle, BaseLayoutItem>>();
        readonly ToolTip toolTip = new ToolTip();

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            HiddenItems = new BaseItemCollection();
            HiddenItems.CollectionChanged += (s, e) => RequestLayout();
            LookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel(this);
            AutoScroll = true;
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false };
        }
        /// <summary>
        /// The argument is ignored and a root group is always made, while DevExpress leaves the
        /// root out when it is false.
        /// </summary>
        public LayoutControl(bool createDefaultRoot) : this() { }

        public event LayoutGroupEventHandler GroupExpandChanged;
        public event EventHandler LayoutUpdate;

        /// <summary>
        /// Has no effect in this stub: no customization menu or form ever opens, whereas DevExpress
        /// offers them on a right click when this is true.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();
        public LayoutFocusHelper FocusHelper { get; } = new LayoutFocusHelper();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; }
        public BaseItemCollection HiddenItems { get; }
        public AutoSizeMode AutoSizeMode { get; set; }
        public new bool AutoScroll { get => base.AutoScroll; set => base.AutoScroll = value; }

        public LayoutControlGroup Root
        {
            get => root;
            set
            {
                if (root != null) root.OwnerControl = null;
                root = value;
                if (root != null) root.OwnerControl = this;
                designScanned = false;
                RequestLayout();
            }
        }

        /// <summary>Every item of the tree (root excluded) and the hidden items.</summary>
        public BaseItemCollection Items
        {
            get
            {
                var list = new BaseItemCollection();
                if (root != null) list.AddRange(root.AllItems().ToArray());
                list.AddRange(HiddenItems.ToArray());
                return list;
            }
        }

        public LayoutControlItem GetItemByControl(Control control) => Items.OfType<LayoutControlItem>().FirstOrDefault(i => i.Control == control);
        public LayoutControlItem GetItemByControl(Control control, LayoutGroup group) => (group ?? root)?.AllItems().OfType<LayoutControlItem>().FirstOrDefault(i => i.Control == control);

        public LayoutControlItem AddItem(string text, Control control) => root.AddItem(text, control);
        public LayoutControlItem AddItem(string text) => root.AddItem(text);
        public LayoutControlItem AddItem() => root.AddItem();
        public BaseLayoutItem AddItem(BaseLayoutItem item) => root.AddItem(item);
        public BaseLayoutItem AddItem(BaseLayoutItem newItem, BaseLayoutItem baseItem, InsertType insertType) => root.AddItem(newItem, baseItem, insertType);
        public LayoutControlItem AddItem(BaseLayoutItem baseItem, InsertType insertType) => root.AddItem(baseItem, insertType);
        public LayoutControlGroup AddGroup() => root.AddGroup();
        public LayoutControlGroup AddGroup(string text) => root.AddGroup(text);
        public LayoutGroup AddGroup(LayoutGroup group) => root.AddGroup(group);
        public LayoutControlGroup AddGroup(BaseLayoutItem baseItem, InsertType insertType) => root.AddGroup(baseItem, insertType);
        public TabbedControlGroup AddTabbedGroup() => root.AddTabbedGroup();
        /// <summary>Removes the items of the root (and the hidden ones when asked).</summary>
        public void Clear(bool clearHiddenItems, bool disposeItemAndControls)
        {
            root?.Clear(disposeItemAndControls);
            if (clearHiddenItems) HiddenItems.Clear();
        }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; RequestLayout(); }
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0) updateCount--; RequestLayout(); }
        public void BestFit() { RequestLayout(); }
        /// <summary>
        /// Does nothing here, while DevExpress restores the layout that was kept as the default.
        /// </summary>
        public void SetDefaultLayout() { }
        public void Refresh(bool layout) { RequestLayout(); Invalidate(); }

        internal void RaiseGroupExpandChanged(LayoutGroup g) => GroupExpandChanged?.Invoke(this, new LayoutGroupEventArgs(g));

        public HitInfo.BaseLayoutItemHitInfo CalcHitInfo(Point pt)
        {
            for (int i = hitAreas.Count - 1; i >= 0; i--)
                if (hitAreas[i].Key.Contains(pt))
                {
                    var it = hitAreas[i].Value;
                    return new HitInfo.BaseLayoutItemHitInfo(it, it is LayoutGroup ? HitInfo.LayoutItemHitTest.Group : HitInfo.LayoutItemHitTest.Item, pt);
                }
            return new HitInfo.BaseLayoutItemHitInfo(null, HitInfo.LayoutItemHitTest.None, pt);
        }

        internal void RequestLayout()
        {
            if (initCount > 0 || updateCount > 0 || inLayout) return;
            if (IsHandleCreated) PerformLayout();
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); PerformLayout(); }
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (inLayout || initCount > 0 || updateCount > 0 || root == null || !IsHandleCreated) return;
            inLayout = true;
            try { DoLayout(); } finally { inLayout = false; }
            Invalidate();
            LayoutUpdate?.Invoke(this, EventArgs.Empty);
        }

        // ---------------------------------------------------------------- layout

        sealed class Element
        {
            public BaseLayoutItem Item;
            public Rectangle Design;      // item bounds in designer units, relative to the root
            public Rectangle Content;     // groups: the area of their items
            public bool Shown;
            public bool IsGroup;
        }

        struct Span { public int A, B; public bool Flex; public Span(int a, int b, bool flex) { A = a; B = b; Flex = flex; } }

        const int DefaultHeader = 24;

        static bool HasHeader(LayoutGroup g) => g.GroupBordersVisible && g.TextVisible && !(g.Parent is TabbedGroup);

        /// <summary>The area of a group's items: the group's bounds less the room its frame takes (as the designer left it).</summary>
        static Rectangle ContentRect(LayoutGroup g, Rectangle r, bool isRoot)
        {
            IEnumerable<BaseLayoutItem> kids = g is TabbedGroup t ? t.TabPages : g.Items;
            var geo = kids.Where(i => i.HasGeometry).ToList();
            int left, top, right, bottom;
            bool header = !isRoot && HasHeader(g) || g is TabbedGroup;
            if (geo.Count > 0 && !g.AutoPlaced)
            {
                int maxR = geo.Max(i => i.Bounds.Right), maxB = geo.Max(i => i.Bounds.Bottom);
                int ohW = r.Width - maxR, ohH = r.Height - maxB;
                if (ohW >= 0 && ohH >= 0)
                {
                    left = ohW / 2; right = ohW - left;
                    if (header) { bottom = Math.Min(right, ohH); top = ohH - bottom; }
                    else { top = ohH / 2; bottom = ohH - top; }
                    return new Rectangle(r.X + left, r.Y + top, Math.Max(0, r.Width - left - right), Math.Max(0, r.Height - top - bottom));
                }
            }
            var ov = DefaultOverhead(g, isRoot);
            return new Rectangle(r.X + ov.Left, r.Y + ov.Top, Math.Max(0, r.Width - ov.Horizontal), Math.Max(0, r.Height - ov.Vertical));
        }

        static System.Windows.Forms.Padding DefaultOverhead(LayoutGroup g, bool isRoot)
        {
            if (isRoot) return new System.Windows.Forms.Padding(2);
            if (g is TabbedGroup) return new System.Windows.Forms.Padding(4, 4 + DefaultHeader + 4, 4, 4);
            if (g.Parent is TabbedGroup) return new System.Windows.Forms.Padding(0);
            if (HasHeader(g)) return new System.Windows.Forms.Padding(5, DefaultHeader + 2, 5, 5);
            if (g.GroupBordersVisible) return new System.Windows.Forms.Padding(5);
            return new System.Windows.Forms.Padding(0);
        }

        /// <summary>Gives places and sizes to items added in code (they have none): one below the other, or side by side in a horizontal or flow group.</summary>
        void AutoGeometry(LayoutGroup g, int contentWidth, int contentHeight)
        {
            IEnumerable<BaseLayoutItem> kids = g is TabbedGroup tg ? tg.TabPages : g.Items;
            var all = kids.ToList();
            if (g is TabbedGroup)
            {
                foreach (var p in all.OfType<LayoutGroup>())
                {
                    if (!p.HasGeometry)
                    {
                        int ch = 0;
                        AutoGeometry(p, contentWidth, -1);
                        var geo = p.Items.Where(i => i.HasGeometry).ToList();
                        ch = geo.Count > 0 ? geo.Max(i => i.Bounds.Bottom) : 30;
                        p.SetGeometry(Point.Empty, new Size(contentWidth, contentHeight > 0 ? Math.Max(ch, contentHeight) : ch));
                    }
                    else AutoGeometry(p, p.Width, p.Height);
                }
                return;
            }
            foreach (var child in all.OfType<LayoutGroup>().Where(c => c.HasGeometry))
            {
                var cr = ContentRect(child, new Rectangle(Point.Empty, child.Size), false);
                AutoGeometry(child, cr.Width, cr.Height);
            }
            var auto = all.Where(i => !i.HasGeometry).ToList();
            if (auto.Count == 0) return;
            bool horizontal = g.DefaultLayoutType == LayoutType.Horizontal || g.LayoutMode == LayoutMode.Flow;
            int y = all.Where(i => i.HasGeometry).Select(i => i.Bounds.Bottom).DefaultIfEmpty(0).Max();
            int x = 0, rowH = 0;
            var row = new List<BaseLayoutItem>();
            void FillRow()
            {
                // items of a horizontal row share the group's width
                int used = row.Sum(i => i.Width), extra = contentWidth - used, pos = 0;
                if (extra > 0 && used > 0)
                    foreach (var i in row) { int w = i.Width + extra * i.Width / used; i.SetGeometry(new Point(pos, i.Location.Y), new Size(w, i.Height)); pos += w; }
                row.Clear();
            }
            foreach (var item in auto)
            {
                item.AutoPlaced = true;
                var pref = PreferredSize(item, horizontal ? -1 : contentWidth);
                if (horizontal)
                {
                    if (x + pref.Width > contentWidth && x > 0) { FillRow(); x = 0; y += rowH; rowH = 0; }
                    item.SetGeometry(new Point(x, y), pref);
                    row.Add(item);
                    x += pref.Width; rowH = Math.Max(rowH, pref.Height);
                }
                else
                {
                    item.SetGeometry(new Point(0, y), new Size(contentWidth, pref.Height));
                    y += pref.Height;
                }
            }
            if (horizontal) { FillRow(); y += rowH; }
            if (!horizontal && contentHeight > 0 && auto.Count == all.Count && y < contentHeight)
            {
                var last = auto[auto.Count - 1];
                last.SetGeometry(last.Location, new Size(last.Width, last.Height + contentHeight - y));
            }
        }

        Size PreferredSize(BaseLayoutItem item, int width)
        {
            int textH = Font.Height;
            switch (item)
            {
                case TabbedGroup t:
                    {
                        int w = width > 0 ? width : 300;
                        AutoGeometry(t, w - 8, -1);
                        int ch = t.TabPages.Where(p => p.HasGeometry).Select(p => p.Height).DefaultIfEmpty(30).Max();
                        foreach (var p in t.TabPages) p.SetGeometry(Point.Empty, new Size(w - 8, ch));
                        return new Size(w, ch + DefaultHeader + 12);
                    }
                case LayoutGroup g:
                    {
                        var ov = DefaultOverhead(g, false);
                        int w = width > 0 ? width : 300;
                        AutoGeometry(g, w - ov.Horizontal, -1);
                        var geo = g.Items.Where(i => i.HasGeometry).ToList();
                        int ch = geo.Count > 0 ? geo.Max(i => i.Bounds.Bottom) : 10;
                        int cw = geo.Count > 0 ? geo.Max(i => i.Bounds.Right) : w - ov.Horizontal;
                        return new Size(width > 0 ? width : cw + ov.Horizontal, ch + ov.Vertical);
                    }
                case SimpleLabelItem sl: return new Size(width > 0 ? width : TextRenderer.MeasureText(sl.Text ?? "", Font).Width + 8, textH + 8);
                case SimpleSeparator _: return new Size(width > 0 ? width : 2, 2);
                case SplitterItem _: return new Size(width > 0 ? width : 5, 5);
                case EmptySpaceItem _: return new Size(width > 0 ? width : 10, 10);
                case LayoutControlItem ci:
                    {
                        var c = ci.Control;
                        int ch = c != null ? Math.Max(c.Height, 20) : 20;
                        int cw = c != null ? Math.Max(c.Width, 20) : 60;
                        bool text = ci.TextVisible && !string.IsNullOrEmpty(ci.Text);
                        int tw = text ? (ci.TextSize.Width > 0 ? ci.TextSize.Width : TextRenderer.MeasureText(ci.Text, Font).Width) + 5 : 0;
                        bool top = ci.TextLocation == Locations.Top || ci.TextLocation == Locations.Bottom;
                        int h = ch + 4 + (text && top ? textH + 2 : 0);
                        int w = width > 0 ? width : cw + 4 + (top ? 0 : tw);
                        return new Size(w, h);
                    }
                default: return new Size(width > 0 ? width : 10, 10);
            }
        }

        void Collect(LayoutGroup g, Rectangle r, bool isRoot, List<Element> list)
        {
            var content = ContentRect(g, r, isRoot);
            list.Add(new Element { Item = g, Design = r, Content = content, Shown = isRoot || g.IsShown, IsGroup = true });
            IEnumerable<BaseLayoutItem> kids = g is TabbedGroup t ? t.TabPages : g.Items;
            foreach (var item in kids)
            {
                if (!item.HasGeometry) continue;
                var ir = new Rectangle(content.X + item.Location.X, content.Y + item.Location.Y, item.Width, item.Height);
                if (item is LayoutGroup cg) Collect(cg, ir, false, list);
                else list.Add(new Element { Item = item, Design = ir, Shown = item.IsShown });
            }
        }

        static bool FlexX(BaseLayoutItem i, Rectangle d)
        {
            if (i is SimpleSeparator || i is SplitterItem) return d.Width > d.Height;
            if (i.MaxSize.Width > 0 && i.MaxSize.Width <= d.Width + 1) return false;
            return true;
        }
        static bool FlexY(BaseLayoutItem i, Rectangle d)
        {
            if (i is SimpleSeparator || i is SplitterItem) return d.Height > d.Width;
            if (i.MaxSize.Height > 0 && i.MaxSize.Height <= d.Height + 1) return false;
            if (i is EmptySpaceItem) return true;
            if (i is SimpleLabelItem) return false;
            if (i is LayoutControlItem ci)
            {
                // single-line editors keep their height; tall controls (lists, grids, memos) take extra room
                if (ci.DesignControlHeight > 0) return ci.DesignControlHeight > 30;
                return d.Height > 40;
            }
            return d.Height > 34;
        }

        /// <summary>Maps designer coordinates of one axis to client coordinates.</summary>
        sealed class AxisMap
        {
            public int[] Edges;
            public double[] Pos;
            public double Total;
            public int Map(int v)
            {
                int i = Array.BinarySearch(Edges, v);
                if (i >= 0) return (int)Math.Round(Pos[i]);
                i = ~i;
                if (i <= 0) return (int)Math.Round(Pos[0] + v - Edges[0]);
                if (i >= Edges.Length) return (int)Math.Round(Pos[Edges.Length - 1] + v - Edges[Edges.Length - 1]);
                double f = (double)(v - Edges[i - 1]) / (Edges[i] - Edges[i - 1]);
                return (int)Math.Round(Pos[i - 1] + f * (Pos[i] - Pos[i - 1]));
            }
        }

        static AxisMap BuildAxis(List<Span> spans, int designTotal, int actual, bool stretchAll)
        {
            var set = new SortedSet<int> { 0, designTotal };
            foreach (var s in spans) { set.Add(s.A); set.Add(s.B); }
            var edges = set.ToArray();
            int n = edges.Length - 1;
            var len = new double[Math.Max(n, 0)];
            var flex = new bool[Math.Max(n, 0)];
            var covered = new bool[Math.Max(n, 0)];
            for (int k = 0; k < n; k++)
            {
                int a = edges[k], b = edges[k + 1];
                bool cov = false, allFlex = true;
                foreach (var s in spans)
                    if (s.A <= a && s.B >= b && s.B > s.A) { cov = true; if (!s.Flex) { allFlex = false; } }
                covered[k] = cov;
                flex[k] = cov && allFlex;
                len[k] = cov ? b - a : 0;
            }
            double total = len.Sum(), extra = actual - total;
            double flexSum = 0; for (int k = 0; k < n; k++) if (flex[k]) flexSum += len[k];
            if (extra > 0)
            {
                if (flexSum > 0) { for (int k = 0; k < n; k++) if (flex[k]) len[k] += extra * len[k] / flexSum; }
                else if (stretchAll && total > 0) { double t = total; for (int k = 0; k < n; k++) if (covered[k]) len[k] += extra * len[k] / t; }
            }
            else if (extra < 0 && flexSum > 0)
            {
                double red = Math.Max(extra, -0.7 * flexSum);
                for (int k = 0; k < n; k++) if (flex[k]) len[k] += red * len[k] / flexSum;
            }
            var pos = new double[edges.Length];
            for (int k = 0; k < n; k++) pos[k + 1] = pos[k] + len[k];
            return new AxisMap { Edges = edges, Pos = pos, Total = pos[edges.Length - 1] };
        }

        void DoLayout()
        {
            painters.Clear(); clickAreas.Clear(); hitAreas.Clear();
            var client = ClientRectangle;
            bool rootHasGeo = root.HasGeometry;
            Size designSize = rootHasGeo ? root.Size : new Size(Math.Max(50, client.Width), 0);
            var rootContentW = rootHasGeo ? ContentRect(root, new Rectangle(Point.Empty, designSize), true).Width : designSize.Width - 4;
            var rootContentH = rootHasGeo ? ContentRect(root, new Rectangle(Point.Empty, designSize), true).Height : -1;
            AutoGeometry(root, rootContentW, rootContentH);
            if (!rootHasGeo)
            {
                int h = root.Items.Where(i => i.HasGeometry).Select(i => i.Bounds.Bottom).DefaultIfEmpty(0).Max() + 4;
                designSize = new Size(designSize.Width, h);
            }
            var list = new List<Element>();
            Collect(root, new Rectangle(Point.Empty, designSize), true, list);
            // items kept out of the tree hide their controls
            foreach (var hi in HiddenItems.OfType<LayoutControlItem>()) if (hi.Control != null) hi.Control.Visible = false;

            // first layout: take the controls' offsets inside their items from the designer's bounds
            if (!designScanned)
            {
                designScanned = true;
                foreach (var e in list)
                {
                    if (!(e.Item is LayoutControlItem ci) || ci.Insets != null || ci.Control == null) continue;
                    var c = ci.Control.Bounds; var r = e.Design;
                    ci.DesignControlHeight = c.Height;
                    int l = c.Left - r.Left, t = c.Top - r.Top, rr = r.Right - c.Right, b = r.Bottom - c.Bottom;
                    if (l >= 0 && t >= 0 && rr >= 0 && b >= 0 && l + rr < r.Width && t + b < r.Height && (c.Location != Point.Empty || r.Location == Point.Empty) && l < 400)
                        ci.Insets = new System.Windows.Forms.Padding(l, t, rr, b);
                }
            }

            var xs = new List<Span>(); var ys = new List<Span>();
            foreach (var e in list)
            {
                if (!e.Shown) continue;
                if (e.IsGroup)
                {
                    var r = e.Design; var c = e.Content;
                    if (c.Top > r.Top) ys.Add(new Span(r.Top, c.Top, false));
                    if (r.Bottom > c.Bottom) ys.Add(new Span(c.Bottom, r.Bottom, false));
                    if (c.Left > r.Left) xs.Add(new Span(r.Left, c.Left, false));
                    if (r.Right > c.Right) xs.Add(new Span(c.Right, r.Right, false));
                    continue;
                }
                xs.Add(new Span(e.Design.Left, e.Design.Right, FlexX(e.Item, e.Design)));
                ys.Add(new Span(e.Design.Top, e.Design.Bottom, FlexY(e.Item, e.Design)));
            }
            var mx = BuildAxis(xs, designSize.Width, client.Width, true);
            var my = BuildAxis(ys, designSize.Height, client.Height, false);
            var scroll = AutoScroll ? AutoScrollPosition : Point.Empty;
            Rectangle Map(Rectangle d)
            {
                int l = mx.Map(d.Left), t = my.Map(d.Top), r = mx.Map(d.Right), b = my.Map(d.Bottom);
                return new Rectangle(l + scroll.X, t + scroll.Y, Math.Max(0, r - l), Math.Max(0, b - t));
            }

            SuspendLayout();
            foreach (var e in list)
                if (e.IsGroup && ((LayoutGroup)e.Item).HeaderButtonControls != null && !(e.Shown && e.Item != root))
                    foreach (var c in ((LayoutGroup)e.Item).HeaderButtonControls) c.Visible = false;
            foreach (var e in list)
            {
                var rect = Map(e.Design);
                if (e.IsGroup) { if (e.Shown && e.Item != root) AddGroupPainter((LayoutGroup)e.Item, rect, Map(e.Content)); continue; }
                if (e.Shown) hitAreas.Add(new KeyValuePair<Rectangle, BaseLayoutItem>(rect, e.Item));
                switch (e.Item)
                {
                    case SimpleLabelItem sl: if (e.Shown) AddTextPainter(sl, sl.Text, rect, ContentAlignment.MiddleLeft); break;
                    case SplitterItem _: break;
                    case SimpleSeparator _ when !e.Shown: break;
                    case EmptySpaceItem es: if (e.Shown && es.TextVisible && !string.IsNullOrEmpty(es.Text)) AddTextPainter(es, es.Text, rect, ContentAlignment.MiddleLeft); break;
                    case SimpleSeparator _:
                        painters.Add(g => { var r = rect; using (var p = new Pen(SystemColors.ControlDark)) { if (r.Width >= r.Height) g.DrawLine(p, r.Left, r.Top + r.Height / 2, r.Right, r.Top + r.Height / 2); else g.DrawLine(p, r.Left + r.Width / 2, r.Top, r.Left + r.Width / 2, r.Bottom); } });
                        break;
                    case LayoutControlItem ci: PlaceControl(ci, rect, e.Shown); break;
                }
            }
            ResumeLayout(false);
            if (AutoScroll)
            {
                var need = new Size((int)mx.Total, (int)my.Total);
                AutoScrollMinSize = need.Width > client.Width + 1 || need.Height > client.Height + 1 ? need : Size.Empty;
            }
        }

        void PlaceControl(LayoutControlItem ci, Rectangle rect, bool shown)
        {
            var c = ci.Control;
            if (c == null) return;
            if (c.Parent != this) Controls.Add(c);
            if (!shown) { c.Visible = false; return; }
            var ins = ci.Insets ?? DefaultInsets(ci);
            var cr = new Rectangle(rect.X + ins.Left, rect.Y + ins.Top, Math.Max(0, rect.Width - ins.Horizontal), Math.Max(0, rect.Height - ins.Vertical));
            c.Bounds = cr;
            if (!c.Visible) c.Visible = true;
            if (c.Height < cr.Height) cr = new Rectangle(cr.X, cr.Y, cr.Width, c.Height);
            if (!string.IsNullOrEmpty(ci.OptionsToolTip.ToolTip)) toolTip.SetToolTip(c, ci.OptionsToolTip.ToolTip);
            if (ci.TextVisible && !string.IsNullOrEmpty(ci.Text))
            {
                Rectangle tr;
                switch (ci.TextLocation)
                {
                    case Locations.Top: tr = new Rectangle(cr.X, rect.Y + 2, cr.Width, Math.Max(Font.Height, cr.Y - rect.Y - 2)); AddTextPainter(ci, ci.Text, tr, ContentAlignment.BottomLeft); break;
                    case Locations.Bottom: tr = new Rectangle(cr.X, cr.Bottom, cr.Width, Math.Max(Font.Height, rect.Bottom - cr.Bottom)); AddTextPainter(ci, ci.Text, tr, ContentAlignment.TopLeft); break;
                    case Locations.Right: tr = new Rectangle(cr.Right + 3, cr.Y, Math.Max(0, rect.Right - cr.Right - 3), cr.Height); AddTextPainter(ci, ci.Text, tr, ContentAlignment.MiddleLeft); break;
                    default: tr = new Rectangle(rect.X + 2, cr.Y, Math.Max(0, cr.X - rect.X - 4), Math.Max(cr.Height, Font.Height)); AddTextPainter(ci, ci.Text, tr, ContentAlignment.MiddleLeft); break;
                }
            }
        }

        System.Windows.Forms.Padding DefaultInsets(LayoutControlItem ci)
        {
            var p = ci.Padding;
            int l = p.Left, t = p.Top, r = p.Right, b = p.Bottom;
            if (ci.TextVisible && !string.IsNullOrEmpty(ci.Text))
            {
                int dist = ci.TextToControlDistance >= 0 ? ci.TextToControlDistance : (ci.Parent?.OptionsItemText.TextToControlDistance ?? 5);
                var font = ci.AppearanceItemCaption.HasFont ? ci.AppearanceItemCaption.Font : Font;
                int tw = ci.TextSize.Width > 0 && ci.TextAlignMode != TextAlignModeItem.AutoSize ? ci.TextSize.Width : TextRenderer.MeasureText(ci.Text, font).Width;
                int th = ci.TextSize.Height > 0 ? ci.TextSize.Height : font.Height;
                switch (ci.TextLocation)
                {
                    case Locations.Top: t += th + 2; break;
                    case Locations.Bottom: b += th + 2; break;
                    case Locations.Right: r += tw + dist; break;
                    default: l += tw + dist; break;
                }
            }
            return new System.Windows.Forms.Padding(l, t, r, b);
        }

        void AddTextPainter(BaseLayoutItem item, string text, Rectangle r, ContentAlignment align)
        {
            var app = item.AppearanceItemCaption;
            bool html = item is LayoutControlItem lci && lci.AllowHtmlStringInCaption;
            if (html || text.IndexOf('<') >= 0 && text.IndexOf('>') > 0) text = System.Text.RegularExpressions.Regex.Replace(text, "<[^>]*>", "");
            painters.Add(g =>
            {
                var font = app.HasFont && app.Options.UseFont ? app.Font : Font;
                var color = app.Options.UseForeColor && !app.ForeColor.IsEmpty ? app.ForeColor : (Enabled ? ForeColor : SystemColors.GrayText);
                if (app.Options.UseBackColor && !app.BackColor.IsEmpty) using (var b = new SolidBrush(app.BackColor)) g.FillRectangle(b, r);
                var flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
                if (app.TextOptions.WordWrap == WordWrap.Wrap) flags |= TextFormatFlags.WordBreak;
                switch (align)
                {
                    case ContentAlignment.BottomLeft: flags |= TextFormatFlags.Bottom; break;
                    case ContentAlignment.TopLeft: flags |= TextFormatFlags.Top; break;
                    default: flags |= TextFormatFlags.VerticalCenter; break;
                }
                if (app.TextOptions.HAlignment == HorzAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
                else if (app.TextOptions.HAlignment == HorzAlignment.Far) flags |= TextFormatFlags.Right;
                TextRenderer.DrawText(g, text, font, r, color, flags);
            });
        }

        /// <summary>
        /// Frames, captions and tabs are drawn in plain system colors in this stub, while
        /// DevExpress paints them with the current skin of its look and feel.
        /// </summary>
        void AddGroupPainter(LayoutGroup g, Rectangle r, Rectangle content)
        {
            hitAreas.Add(new KeyValuePair<Rectangle, BaseLayoutItem>(r, g));
            if (g is TabbedGroup t) { AddTabPainter(t, r, content); return; }
            if (g.Parent is TabbedGroup || !g.GroupBordersVisible) return;
            var header = new Rectangle(r.X + 1, r.Y + 1, Math.Max(0, r.Width - 2), Math.Max(0, content.Top - r.Top - 1));
            var app = g.AppearanceGroup;
            painters.Add(gr =>
            {
                using (var p = new Pen(SystemColors.ControlDark)) gr.DrawRectangle(p, r.X, r.Y, Math.Max(0, r.Width - 1), Math.Max(0, r.Height - 1));
                if (HasHeader(g) && header.Height > 4)
                {
                    using (var b = new SolidBrush(app.Options.UseBackColor && !app.BackColor.IsEmpty ? app.BackColor : SystemColors.ControlLight)) gr.FillRectangle(b, header);
                    var font = app.HasFont && app.Options.UseFont ? app.Font : new Font(Font, FontStyle.Bold);
                    var color = app.Options.UseForeColor && !app.ForeColor.IsEmpty ? app.ForeColor : SystemColors.ControlText;
                    int x = header.X + 5;
                    var img = g.CaptionImage ?? g.CaptionImageOptions.GetImage();
                    if (img != null) { gr.DrawImage(img, x, header.Y + (header.Height - Math.Min(16, img.Height)) / 2, Math.Min(16, img.Width), Math.Min(16, img.Height)); x += 20; }
                    TextRenderer.DrawText(gr, g.Text, font, new Rectangle(x, header.Y, header.Right - x - 24, header.Height), color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                    if (g.ExpandButtonVisible)
                        TextRenderer.DrawText(gr, g.Expanded ? "\u25B2" : "\u25BC", Font, new Rectangle(header.Right - 22, header.Y, 20, header.Height), color, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                }
            });
            PlaceHeaderButtons(g, header);
            if (HasHeader(g) && g.ExpandButtonVisible)
                clickAreas.Add(new KeyValuePair<Rectangle, Action>(new Rectangle(header.Right - 22, header.Y, 22, header.Height), () => g.Expanded = !g.Expanded));
            if (HasHeader(g) && g.ExpandOnDoubleClick)
                clickAreas.Add(new KeyValuePair<Rectangle, Action>(Rectangle.Empty, null));
        }

        /// <summary>The group's custom header buttons, as buttons at the right end of its caption bar; they raise the group's button events.</summary>
        void PlaceHeaderButtons(LayoutGroup g, Rectangle header)
        {
            if (g.CustomHeaderButtons.Count == 0 || !HasHeader(g) || header.Height < 8) return;
            if (g.HeaderButtonControls == null)
            {
                g.HeaderButtonControls = new List<Control>();
                foreach (var b in g.CustomHeaderButtons)
                {
                    var btn = b as DevExpress.XtraEditors.ButtonPanel.BaseButton;
                    if (btn == null || !btn.Visible) continue;
                    var c = btn.CreateControl(() => g.RaiseCustomButtonClick(new DevExpress.XtraBars.Docking2010.BaseButtonEventArgs(btn)),
                        isChecked => g.RaiseCustomButtonChecked(new DevExpress.XtraBars.Docking2010.BaseButtonEventArgs(btn), isChecked));
                    g.HeaderButtonControls.Add(c);
                    Controls.Add(c);
                }
            }
            int x = header.Right - (g.ExpandButtonVisible ? 24 : 2);
            foreach (var c in g.HeaderButtonControls)
            {
                int h = Math.Min(c.Height, header.Height - 2);
                x -= c.Width + 2;
                c.Bounds = new Rectangle(x, header.Y + (header.Height - h) / 2, c.Width, h);
                c.Visible = true;
                c.BringToFront();
            }
        }

        void AddTabPainter(TabbedGroup t, Rectangle r, Rectangle content)
        {
            var pages = t.TabPages.OfType<LayoutGroup>().Where(p => p.Visibility != LayoutVisibility.Never && p.Visibility != LayoutVisibility.OnlyInCustomization).ToList();
            var sel = t.SelectedTabPage;
            int x = r.X + 2, top = r.Y + 1, h = Math.Max(Font.Height + 8, content.Top - r.Top - 4);
            var tabs = new List<KeyValuePair<Rectangle, LayoutGroup>>();
            foreach (var p in pages)
            {
                int w = TextRenderer.MeasureText(p.Text ?? "", Font).Width + 16;
                var tr = new Rectangle(x, top, w, h);
                tabs.Add(new KeyValuePair<Rectangle, LayoutGroup>(tr, p));
                var page = p;
                clickAreas.Add(new KeyValuePair<Rectangle, Action>(tr, () => t.SelectedTabPage = page));
                x += w + 1;
            }
            var app = t.AppearanceTabPage.Header;
            painters.Add(g =>
            {
                var body = new Rectangle(r.X, top + h, Math.Max(0, r.Width - 1), Math.Max(0, r.Bottom - top - h - 1));
                using (var p = new Pen(SystemColors.ControlDark)) g.DrawRectangle(p, body);
                foreach (var kv in tabs)
                {
                    bool s = kv.Value == sel;
                    using (var b = new SolidBrush(s ? SystemColors.Window : SystemColors.ControlLight)) g.FillRectangle(b, kv.Key);
                    using (var p = new Pen(SystemColors.ControlDark)) g.DrawRectangle(p, kv.Key);
                    var font = s ? new Font(Font, FontStyle.Bold) : (app.HasFont && app.Options.UseFont ? app.Font : Font);
                    TextRenderer.DrawText(g, kv.Value.Text, font, kv.Key, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                }
            });
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var p in painters) { try { p(e.Graphics); } catch (ArgumentException) { } }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (var kv in clickAreas) if (kv.Value != null && kv.Key.Contains(e.Location)) { kv.Value(); return; }
            var hit = CalcHitInfo(e.Location).Item;
            hit?.RaiseClick();
        }
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var hit = CalcHitInfo(e.Location).Item;
            if (hit is LayoutGroup g && g.ExpandOnDoubleClick) g.Expanded = !g.Expanded;
            hit?.RaiseDoubleClick();
        }
        protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); PerformLayout(); Invalidate(); }
        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); if (AutoScrollMinSize != Size.Empty) { PerformLayout(); Invalidate(); } }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); RequestLayout(); }
        protected override void Dispose(bool disposing) { if (disposing) toolTip.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.XtraDataLayout
{
    /// <summary>A layout control whose items the designer generated from a data source.</summary>
    public class DataLayoutControl : DevExpress.XtraLayout.LayoutControl
    {
        /// <summary>
        /// Only stored in this stub: no item is generated and no editor is bound, unlike
        /// DevExpress, which binds the editors of its items to this source.
        /// </summary>
        public object DataSource { get; set; }
    }
}
