// Stand-in for DevExpress XtraBars docking (WinForms dock panels library): dock manager and dock panels on WinForms docking.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// Imitates the docking classes with plain WinForms panels: each DockPanel maps its
    /// DockingStyle onto Control.Dock, paints its caption bar, close glyph and resize grip inside
    /// its Padding, and moves into an owned tool window when floated, while DockManager puts root
    /// panels on its form, places each behind the form's filled content with PlacePanel and passes
    /// on the panels' sizing and closing events. Showing a panel that has no parent puts it back on
    /// the manager's form.
    /// </summary>
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class DockPanelEventArgs : EventArgs
    {
        public DockPanelEventArgs(DockPanel panel) { Panel = panel; }
        public DockPanel Panel { get; }
    }
    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);

    public class DockPanelCancelEventArgs : DockPanelEventArgs
    {
        public DockPanelCancelEventArgs(DockPanel panel) : base(panel) { }
        public bool Cancel { get; set; }
    }
    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);

    public class VisibilityChangedEventArgs : DockPanelEventArgs
    {
        public VisibilityChangedEventArgs(DockPanel panel, DockVisibility visibility, DockVisibility oldVisibility) : base(panel) { Visibility = visibility; OldVisibility = oldVisibility; }
        public DockVisibility Visibility { get; }
        public DockVisibility OldVisibility { get; }
    }
    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);

    public class SizingEventArgs : DockPanelCancelEventArgs
    {
        public SizingEventArgs(DockPanel panel, Size newSize) : base(panel) { NewSize = newSize; }
        public Size NewSize { get; }
    }
    public delegate void SizingEventHandler(object sender, SizingEventArgs e);

    public class DockPanelOptions
    {
        public bool AllowDockBottom { get; set; } = true;
        public bool AllowDockFill { get; set; } = true;
        public bool AllowDockLeft { get; set; } = true;
        public bool AllowDockTop { get; set; } = true;
        public bool AllowFloating { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; }
        public bool ShowMinimizeButton { get; set; }
    }

    public class DockPanelImageOptions : ImageOptions
    {
        public DevExpress.Utils.DefaultBoolean AllowCustomHeaderButtonsGlyphSkinning { get; set; }
    }

    /// <summary>The client area of a dock panel, where the panel's own controls go.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }

    /// <summary>The strip at a form edge that holds auto-hidden panels; this stand-in shows them open.</summary>
    public class AutoHideContainer : Panel
    {
        public AutoHideContainer() { }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is DockPanel p)
            {
                p.InAutoHideContainer = true;
                bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
                var size = p.OriginalSize.IsEmpty ? p.Size : p.OriginalSize;
                if (vertical) Width = Math.Max(Width, size.Width); else Height = Math.Max(Height, size.Height);
            }
        }
    }

    /// <summary>
    /// A panel with a caption bar (and a close button) docked at a form edge, floating in a tool window, or hidden.
    /// Its inner edge can be dragged to resize it.
    /// </summary>
    public class DockPanel : Panel, ISupportInitialize
    {
        const int HeaderHeight = 22, Grip = 5;
        DockingStyle dock = DockingStyle.Left;
        DockVisibility visibility = DockVisibility.Visible;
        Form floatForm;
        bool dragging;
        Point dragStart;
        Size dragSize;

        public DockPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            base.Dock = DockStyle.Left;
            UpdatePadding();
        }

        public event DockPanelCancelEventHandler ClosingPanel;
        public event DockPanelEventHandler ClosedPanel;
        public event VisibilityChangedEventHandler VisibilityChanged;

        public DockManager DockManager { get; internal set; }
        public void BeginInit() { }
        public void EndInit() { }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public DockPanelImageOptions ImageOptions { get; } = new DockPanelImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public int SavedIndex { get; set; }
        public DockingStyle SavedDock { get; set; }
        public double SavedSizeFactor { get; set; }
        public DockPanel SavedParent { get; set; }
        public Size FloatSize { get; set; }
        public Point FloatLocation { get; set; }
        public bool FloatVertical { get; set; }
        public DefaultBoolean DockVertical { get; set; }
        public bool AllowBorderColorBlending { get; set; }
        public string Header { get; set; }
        internal bool InAutoHideContainer { get; set; }

        /// <summary>The panel's client area; made on first use when the designer added none.</summary>
        public ControlContainer ControlContainer
        {
            get
            {
                var c = Controls.OfType<ControlContainer>().FirstOrDefault();
                if (c == null && !Controls.OfType<DockPanel>().Any()) { c = new ControlContainer(); Controls.Add(c); }
                return c;
            }
        }

        public new DockingStyle Dock
        {
            get => dock;
            set
            {
                dock = value;
                if (value != DockingStyle.Float) SavedDock = value;
                ApplyDock();
            }
        }

        public DockVisibility Visibility
        {
            get => visibility;
            set
            {
                if (visibility == value) return;
                var old = visibility;
                visibility = value;
                ApplyVisibility();
                VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(this, value, old));
            }
        }

        void ApplyDock()
        {
            if (InAutoHideContainer) { base.Dock = DockStyle.Fill; UpdatePadding(); return; }
            switch (dock)
            {
                case DockingStyle.Top: base.Dock = DockStyle.Top; break;
                case DockingStyle.Bottom: base.Dock = DockStyle.Bottom; break;
                case DockingStyle.Left: base.Dock = DockStyle.Left; break;
                case DockingStyle.Right: base.Dock = DockStyle.Right; break;
                case DockingStyle.Fill: base.Dock = DockStyle.Fill; break;
                case DockingStyle.Float:
                    if (floatForm == null)
                    {
                        // kept out of sight on the form until it moves into its tool window
                        base.Dock = DockStyle.None;
                        base.Visible = false;
                        if (DockManager?.Form != null && DockManager.Form.IsHandleCreated) MakeFloat();
                    }
                    break;
            }
            UpdatePadding();
        }

        void ApplyVisibility()
        {
            bool show = visibility != DockVisibility.Hidden;
            if (floatForm == null && dock == DockingStyle.Float && show) MakeFloat();
            if (floatForm != null) { if (show) { base.Visible = true; ShowFloatForm(); } else floatForm.Hide(); }
            else
            {
                if (show && Parent == null && DockManager?.Form != null)
                {
                    DockManager.Form.Controls.Add(this);
                    DockManager.PlacePanel(this);
                }
                base.Visible = show;
            }
        }

        void UpdatePadding()
        {
            int l = 0, t = HeaderHeight, r = 0, b = 0;
            bool isParentOfPanels = Controls.OfType<DockPanel>().Any();
            if (isParentOfPanels) t = 0;
            if (!InAutoHideContainer && dock != DockingStyle.Float && dock != DockingStyle.Fill && !(Parent is DockPanel))
            {
                if (base.Dock == DockStyle.Left) r = Grip; else if (base.Dock == DockStyle.Right) l = Grip;
                else if (base.Dock == DockStyle.Top) b = Grip; else if (base.Dock == DockStyle.Bottom) t += Grip;
            }
            Padding = new Padding(l, t, r, b);
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); UpdatePadding(); }
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            InAutoHideContainer = Parent is AutoHideContainer;
            if (InAutoHideContainer) base.Dock = DockStyle.Fill;
            UpdatePadding();
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); if (floatForm != null) floatForm.Text = Text; }


        /// <summary>Moves the panel into a tool window owned by the form.</summary>
        void ShowFloatForm()
        {
            var owner = DockManager?.Form?.FindForm() ?? floatForm.Owner;
            if (owner != null && !owner.Visible)
            {
                // shown together with its form
                EventHandler once = null;
                once = (s, e) => { owner.VisibleChanged -= once; if (floatForm != null && visibility != DockVisibility.Hidden) ShowFloatForm(); };
                owner.VisibleChanged += once;
                return;
            }
            if (floatForm.Visible) return;
            if (owner != null && floatForm.Owner == null) floatForm.Show(owner); else floatForm.Show();
        }

        internal void MakeFloat()
        {
            if (floatForm != null || dock != DockingStyle.Float) return;
            var owner = DockManager?.Form?.FindForm() ?? FindForm();
            Parent?.Controls.Remove(this);
            floatForm = new Form
            {
                FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Text = Text, StartPosition = FormStartPosition.Manual,
                Location = FloatLocation.IsEmpty ? (owner != null ? new Point(owner.Left + 60, owner.Top + 60) : new Point(100, 100)) : FloatLocation,
                ClientSize = FloatSize.IsEmpty ? (OriginalSize.IsEmpty ? new Size(250, 300) : OriginalSize) : FloatSize
            };
            floatForm.FormClosing += (s, e) =>
            {
                if (e.CloseReason != CloseReason.UserClosing) return;
                e.Cancel = true;
                Close();
            };
            floatForm.Controls.Add(this);
            base.Dock = DockStyle.Fill;
            UpdatePadding();
            base.Visible = true;
            if (visibility != DockVisibility.Hidden) ShowFloatForm();
        }

        void EndFloat()
        {
            if (floatForm == null) return;
            var f = floatForm;
            floatForm = null;
            f.Controls.Remove(this);
            f.Dispose();
            if (DockManager?.Form != null) { DockManager.Form.Controls.Add(this); DockManager.PlacePanel(this); }
        }

        Rectangle CloseBox => new Rectangle(Width - Padding.Right - 20, (Dock == DockingStyle.Bottom && !InAutoHideContainer ? Grip : 0) + 3, 16, 16);
        bool ShowsHeader => Padding.Top >= HeaderHeight;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ShowsHeader)
            {
                int top = Padding.Top - HeaderHeight;
                var hr = new Rectangle(Padding.Left, top, Width - Padding.Left - Padding.Right, HeaderHeight);
                using (var b = new SolidBrush(Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty ? ControlPaint.Dark(Appearance.BackColor, 0.05f) : SystemColors.ControlLight))
                    e.Graphics.FillRectangle(b, hr);
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(hr.X + 4, hr.Y, hr.Width - 28, hr.Height), SystemColors.ControlText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                if (Options.ShowCloseButton)
                    TextRenderer.DrawText(e.Graphics, "\u2715", Font, CloseBox, SystemColors.ControlDarkDark, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            var grip = GripRect;
            if (!grip.IsEmpty) using (var b = new SolidBrush(SystemColors.ControlDark)) e.Graphics.FillRectangle(b, grip);
        }

        Rectangle GripRect
        {
            get
            {
                if (Padding.Right == Grip && base.Dock == DockStyle.Left) return new Rectangle(Width - Grip, 0, Grip, Height);
                if (Padding.Left == Grip && base.Dock == DockStyle.Right) return new Rectangle(0, 0, Grip, Height);
                if (Padding.Bottom == Grip && base.Dock == DockStyle.Top) return new Rectangle(0, Height - Grip, Width, Grip);
                if (base.Dock == DockStyle.Bottom && Padding.Top == HeaderHeight + Grip) return new Rectangle(0, 0, Width, Grip);
                return Rectangle.Empty;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (ShowsHeader && Options.ShowCloseButton && CloseBox.Contains(e.Location)) { Close(); return; }
            if (GripRect.Contains(e.Location)) { dragging = true; dragStart = PointToScreen(e.Location); dragSize = Size; Capture = true; }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var grip = GripRect;
            Cursor = grip.Contains(e.Location) || dragging ? (grip.Width == Grip ? Cursors.VSplit : Cursors.HSplit) : Cursors.Default;
            if (!dragging) return;
            var p = PointToScreen(e.Location);
            int dx = p.X - dragStart.X, dy = p.Y - dragStart.Y;
            Size ns = dragSize;
            switch (base.Dock)
            {
                case DockStyle.Left: ns.Width = dragSize.Width + dx; break;
                case DockStyle.Right: ns.Width = dragSize.Width - dx; break;
                case DockStyle.Top: ns.Height = dragSize.Height + dy; break;
                case DockStyle.Bottom: ns.Height = dragSize.Height - dy; break;
            }
            ns = new Size(Math.Max(30, ns.Width), Math.Max(HeaderHeight + 10, ns.Height));
            var args = new SizingEventArgs(this, ns);
            DockManager?.RaiseSizing(args);
            if (!args.Cancel) Size = ns;
        }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragging = false; Capture = false; }
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (ShowsHeader && e.Y < Padding.Top && Options.FloatOnDblClick && Options.AllowFloating)
            {
                if (dock == DockingStyle.Float) { Dock = SavedDock == DockingStyle.Float ? DockingStyle.Left : SavedDock; EndFloat(); }
                else { var saved = dock; Dock = DockingStyle.Float; SavedDock = saved; MakeFloat(); }
            }
        }

        /// <summary>Closes the panel (hides it) unless a ClosingPanel handler cancels.</summary>
        public void Close()
        {
            var args = new DockPanelCancelEventArgs(this);
            ClosingPanel?.Invoke(this, args);
            DockManager?.RaiseClosingPanel(this, args);
            if (args.Cancel) return;
            Visibility = DockVisibility.Hidden;
            ClosedPanel?.Invoke(this, new DockPanelEventArgs(this));
            DockManager?.RaiseClosedPanel(this);
        }
        public new void Show() { Visibility = DockVisibility.Visible; }
        public new void Hide() { Visibility = DockVisibility.Hidden; }
        public void HideImmediately() { Visibility = DockVisibility.Hidden; }
        /// <summary>
        /// HideSliding does nothing in this stub, whereas in DevExpress it slides an auto-hidden
        /// panel back out of view.
        /// </summary>
        public void HideSliding() { }
        public void ShowSliding() { Visibility = DockVisibility.Visible; }

        public void DockTo(DockingStyle style)
        {
            if (floatForm != null) { dock = style; EndFloat(); }
            Dock = style;
            if (Parent != null && DockManager != null) DockManager.PlacePanel(this);
        }
        /// <summary>
        /// The index is ignored in this stub, while DevExpress uses it to place the panel among the
        /// panels docked at that side.
        /// </summary>
        public void DockTo(DockingStyle style, int index) => DockTo(style);
        /// <summary>
        /// The manager and index are ignored in this stub, while DevExpress docks the panel into
        /// the given manager at that position.
        /// </summary>
        public void DockTo(DockManager manager, DockingStyle style, int index) => DockTo(style);
        public void DockTo(DockPanel panel)
        {
            if (panel == null) return;
            Parent?.Controls.Remove(this);
            panel.Controls.Add(this);
            Dock = DockingStyle.Fill;
        }
        /// <summary>
        /// The index is ignored in this stub, while DevExpress uses it as the panel's position
        /// among the target panel's children.
        /// </summary>
        public void DockTo(DockPanel panel, int index) => DockTo(panel);
        public void MakeFloat(Point location) { FloatLocation = location; Dock = DockingStyle.Float; MakeFloat(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && floatForm != null) { var f = floatForm; floatForm = null; f.Dispose(); }
            base.Dispose(disposing);
        }
    }

    public class DockPanelCollection : NotifyingCollection<DockPanel>
    {
        readonly DockManager manager;
        internal DockPanelCollection(DockManager manager) { this.manager = manager; }
        public void AddRange(DockPanel[] panels) { foreach (var p in panels) Add(p); }
        protected override void OnInserted(DockPanel item) { item.DockManager = manager; }
        public DockPanel this[string name] => this.FirstOrDefault(p => p.Name == name || p.Text == name);
    }

    public class AutoHideContainerCollection : System.Collections.ObjectModel.Collection<AutoHideContainer>
    {
        public void AddRange(AutoHideContainer[] items) { foreach (var i in items) Add(i); }
    }

    /// <summary>Keeps the dock panels of a form: adds them to the form, hides the hidden ones, raises the panels' events.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        ContainerControl form;
        public DockManager() { RootPanels = new DockPanelCollection(this); HiddenPanels = new DockPanelCollection(this); }
        public DockManager(IContainer container) : this() { container?.Add(this); }

        public event SizingEventHandler Sizing;
        public event DockPanelCancelEventHandler StartDocking;
        public event DockPanelCancelEventHandler ClosingPanel;
        public event DockPanelEventHandler ClosedPanel;

        public DockPanelCollection RootPanels { get; }
        public DockPanelCollection HiddenPanels { get; }
        public AutoHideContainerCollection AutoHideContainers { get; } = new AutoHideContainerCollection();
        public StringCollection TopZIndexControls { get; } = new StringCollection();
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public BarAndDockingController Controller { get; set; }

        public IEnumerable<DockPanel> Panels => RootPanels.Concat(HiddenPanels).SelectMany(Flatten).Distinct();
        static IEnumerable<DockPanel> Flatten(DockPanel p) => new[] { p }.Concat(p.Controls.OfType<DockPanel>().SelectMany(Flatten));

        public ContainerControl Form
        {
            get => form;
            set { form = value; }
        }

        internal void RaiseSizing(SizingEventArgs e) => Sizing?.Invoke(this, e);
        internal void RaiseClosingPanel(DockPanel p, DockPanelCancelEventArgs e) => ClosingPanel?.Invoke(this, e);
        internal void RaiseClosedPanel(DockPanel p) => ClosedPanel?.Invoke(this, new DockPanelEventArgs(p));
        internal void RaiseStartDocking(DockPanelCancelEventArgs e) => StartDocking?.Invoke(this, e);

        public void BeginInit() { }
        public void EndInit() { ForceInitialize(); }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub, while in DevExpress they suspend and
        /// then resume the manager's layout updates.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }

        /// <summary>Hidden panels are taken off the form; root panels of the form are shown docked.</summary>
        public void ForceInitialize()
        {
            foreach (var p in HiddenPanels)
            {
                p.DockManager = this;
                if (p.Visibility != DockVisibility.Hidden) p.Visibility = DockVisibility.Hidden;
                else p.Visible = false;
            }
            foreach (var p in RootPanels.Concat(HiddenPanels).ToList())
                if (p.Dock == DockingStyle.Float) p.MakeFloat();
            foreach (var p in RootPanels)
            {
                p.DockManager = this;
                if (p.Dock == DockingStyle.Float) continue;
                if (p.Parent == null && form != null && p.Visibility != DockVisibility.Hidden) { form.Controls.Add(p); PlacePanel(p); }
            }
        }

        /// <summary>Puts a panel that joins the form later inside the form's edge controls (bars, ribbon) and outside its filled content.</summary>
        internal void PlacePanel(DockPanel p)
        {
            var parent = p.Parent;
            if (parent == null || parent is DockPanel || parent is AutoHideContainer) return;
            int fillIndex = -1;
            for (int i = 0; i < parent.Controls.Count; i++)
            {
                var c = parent.Controls[i];
                if (c != p && (c.Dock == DockStyle.Fill || c.Dock == DockStyle.None)) fillIndex = Math.Max(fillIndex, i);
            }
            if (fillIndex >= 0) parent.Controls.SetChildIndex(p, Math.Min(fillIndex + 1, parent.Controls.Count - 1));
        }

        /// <summary>Makes a new panel docked at the given side and shows it on the form.</summary>
        public DockPanel AddPanel(DockingStyle dock)
        {
            var p = new DockPanel { Dock = dock };
            RootPanels.Add(p);
            if (form != null) { form.Controls.Add(p); PlacePanel(p); }
            return p;
        }

        /// <summary>
        /// The saved file holds only each panel's name, visibility, dock side, width and height, so
        /// it is not the DevExpress layout format, which also records how panels are docked into
        /// one another.
        /// </summary>
        public void SaveLayoutToXml(string path)
        {
            var doc = new XElement("DockLayout", Panels.Select(p => new XElement("Panel", new XAttribute("Name", p.Name ?? ""), new XAttribute("Visibility", p.Visibility),
                new XAttribute("Dock", p.Dock), new XAttribute("Width", p.Width), new XAttribute("Height", p.Height))));
            doc.Save(path);
        }
        public void RestoreLayoutFromXml(string path)
        {
            if (!File.Exists(path)) return;
            var doc = XElement.Load(path);
            foreach (var e in doc.Elements("Panel"))
            {
                var p = Panels.FirstOrDefault(x => x.Name == (string)e.Attribute("Name"));
                if (p == null) continue;
                if (Enum.TryParse((string)e.Attribute("Visibility"), out DockVisibility v)) p.Visibility = v;
                int w = (int?)e.Attribute("Width") ?? p.Width, h = (int?)e.Attribute("Height") ?? p.Height;
                if (p.Dock == DockingStyle.Left || p.Dock == DockingStyle.Right) p.Width = w; else if (p.Dock == DockingStyle.Top || p.Dock == DockingStyle.Bottom) p.Height = h;
            }
        }
    }
}
