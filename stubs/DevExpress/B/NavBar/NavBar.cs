// Stand-in for DevExpress XtraNavBar (WinForms navigation bar library): a navigation pane of groups with control containers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar.ViewInfo
{
    /// <summary>
    /// Imitates a navigation bar built from plain WinForms parts. Adding a group to Groups makes
    /// this bar its owner and rebuilds a ToolStrip with one button per group that is visible in the
    /// pane. A header Label shows the active group's caption, and only that group's control
    /// container stays visible. Clicking a button sets ActiveGroup, which raises ActiveGroupChanged
    /// at once, or after the last EndUpdate if updates are open. EndInit drops a change that is
    /// pending from the outermost initialization.
    /// </summary>
    public class BaseViewInfoRegistrator { }
    public class SkinNavigationPaneViewInfoRegistrator : BaseViewInfoRegistrator { }
}

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }

    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
        public NavBarGroup Group { get; }
    }
    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

    /// <summary>A list that reports additions and removals through <see cref="CollectionChanged"/>.</summary>
    public class Collection : CollectionBase
    {
        public event CollectionChangeEventHandler CollectionChanged;
        protected override void OnInsertComplete(int index, object value) { base.OnInsertComplete(index, value); CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, value)); }
        protected override void OnRemoveComplete(int index, object value) { base.OnRemoveComplete(index, value); CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, value)); }
        protected override void OnClearComplete() { base.OnClearComplete(); CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null)); }
    }

    public class NavGroupCollection : Collection
    {
        public NavBarGroup this[int index] => (NavBarGroup)List[index];
        public NavBarGroup this[string name] => List.Cast<NavBarGroup>().FirstOrDefault(g => g.Name == name || g.Caption == name);
        public int Add(NavBarGroup group) => List.Add(group);
        public NavBarGroup Add() { var g = new NavBarGroup(); List.Add(g); return g; }
        public void AddRange(NavBarGroup[] groups) { foreach (var g in groups) List.Add(g); }
        public void Remove(NavBarGroup group) => List.Remove(group);
        public int IndexOf(NavBarGroup group) => List.IndexOf(group);
        public bool Contains(NavBarGroup group) => List.Contains(group);
    }

    /// <summary>Common part of groups and items: caption and appearance.</summary>
    public class NavElement : Component
    {
        public string Caption { get; set; } = "";
        public string Name { get; set; } = "";
        public string Hint { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
    }

    public class NavBarGroupImageOptions : ImageOptions
    {
        public Image LargeImage { get; set; }
    }

    /// <summary>A page of the navigation pane; with the ControlContainer style it shows its container.</summary>
    public class NavBarGroup : NavElement
    {
        bool navigationPaneVisible = true;
        public NavBarGroup() { }
        public NavBarGroup(string caption) { Caption = caption; }
        public new NavBarGroupImageOptions ImageOptions { get; } = new NavBarGroupImageOptions();
        public NavBarGroupStyle GroupStyle { get; set; }
        public int GroupClientHeight { get; set; }
        public bool Expanded { get; set; }
        public NavBarGroupControlContainer ControlContainer { get; set; }
        public NavBarControl NavBar { get; internal set; }
        public bool NavigationPaneVisible { get => navigationPaneVisible; set { navigationPaneVisible = value; NavBar?.RefreshButtons(); } }
    }

    public class NavBarGroupControlContainer : Panel
    {
        public NavBarGroupControlContainer() { Dock = DockStyle.Fill; }
    }

    public class NavPaneOptions
    {
        public int ExpandedWidth { get; set; }
        public bool ShowExpandButton { get; set; } = true;
        public bool ShowOverflowButton { get; set; } = true;
        public bool ShowOverflowPanel { get; set; } = true;
    }

    public class NavBarAppearances
    {
        public AppearanceObject NavigationPaneHeader { get; } = new AppearanceObject();
        public AppearanceObject GroupHeader { get; } = new AppearanceObject();
        public AppearanceObject Background { get; } = new AppearanceObject();
    }

    /// <summary>
    /// A navigation pane: the active group's caption on top, its control container in the middle, and a button for each
    /// group (that is visible in the pane) at the bottom; a button makes its group active.
    /// </summary>
    public class NavBarControl : Control, ISupportInitialize
    {
        /// <summary>Height of the client area of the groups in the navigation pane view.</summary>
        public int NavigationPaneGroupClientHeight { get; set; }

        NavBarGroup active;
        readonly Label header;
        readonly ToolStrip buttons;
        int updateCount;

        public NavBarControl()
        {
            Groups = new NavGroupCollection();
            Groups.CollectionChanged += (s, e) => { if (e.Element is NavBarGroup g) g.NavBar = this; RefreshButtons(); ShowActive(); };
            header = new Label { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ControlLight, Padding = new Padding(6, 0, 0, 0) };
            buttons = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow, RenderMode = ToolStripRenderMode.System, CanOverflow = false };
            Controls.Add(header);
            Controls.Add(buttons);
        }

        public event NavBarGroupEventHandler ActiveGroupChanged;
        public NavGroupCollection Groups { get; }
        /// <summary>
        /// These options are stored but never read in this stub, so no expand or overflow button is
        /// ever shown, unlike the DevExpress navigation pane.
        /// </summary>
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        public NavBarAppearances Appearance { get; } = new NavBarAppearances();
        /// <summary>
        /// The registrator is only stored here, and the stub draws the same plain header,
        /// containers and buttons for any View, unlike DevExpress, where the registrator selects
        /// the paint style.
        /// </summary>
        public ViewInfo.BaseViewInfoRegistrator View { get; set; }
        public BorderStyle BorderStyle { get; set; }

        public NavBarGroup ActiveGroup
        {
            get => active;
            set
            {
                if (active == value) return;
                active = value;
                ShowActive();
                if (value != null && updateCount == 0) ActiveGroupChanged?.Invoke(this, new NavBarGroupEventArgs(value));
                else if (value != null) pendingChanged = true;
            }
        }
        bool pendingChanged;

        public void BeginUpdate() { updateCount++; }
        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            if (updateCount == 0 && pendingChanged && active != null) { pendingChanged = false; ActiveGroupChanged?.Invoke(this, new NavBarGroupEventArgs(active)); }
            RefreshButtons(); ShowActive();
        }
        public void BeginInit() { updateCount++; }
        // The active group a designer sets while initializing is no change: no ActiveGroupChanged.
        public void EndInit() { if (updateCount == 1) pendingChanged = false; EndUpdate(); }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            header.SendToBack(); buttons.SendToBack();
            if (e.Control is NavBarGroupControlContainer) ShowActive();
        }

        void ShowActive()
        {
            var cur = active ?? (Groups.Count > 0 ? Groups[0] : null);
            foreach (Control c in Controls)
                if (c is NavBarGroupControlContainer cc) { cc.Visible = cur != null && cur.ControlContainer == cc; if (cc.Visible) cc.BringToFront(); }
            header.Text = cur?.Caption ?? "";
            var app = Appearance.NavigationPaneHeader;
            if (app.HasFont && app.Options.UseFont) header.Font = app.Font;
            RefreshButtons();
        }

        internal void RefreshButtons()
        {
            if (buttons == null) return;
            buttons.Items.Clear();
            foreach (NavBarGroup g in Groups)
            {
                if (!g.Visible || !g.NavigationPaneVisible) continue;
                var group = g;
                var b = new ToolStripButton(g.Caption, g.ImageOptions.LargeImage ?? g.ImageOptions.GetImage()) { TextImageRelation = TextImageRelation.ImageBeforeText, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft, Checked = g == active };
                if (g.Appearance.HasFont && g.Appearance.Options.UseFont) b.Font = g.Appearance.Font;
                b.Click += (s, e) => ActiveGroup = group;
                buttons.Items.Add(b);
            }
            buttons.Visible = buttons.Items.Count > 0;
        }
    }
}
