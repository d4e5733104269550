// Stand-in for DevExpress (WinForms controls library): super tooltips and the tooltip controller, shown through the WinForms ToolTip.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum ToolTipImageAlignment { Default, Left, Right }
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, Fixed }

    public abstract class BaseToolTipItem
    {
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>The plain text this item adds to a tooltip.</summary>
        public abstract string GetPlainText();
    }

    public class ToolTipItemImageOptions : ImageOptions
    {
        public ToolTipImageAlignment Alignment { get; set; }
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public ToolTipItem() { ImageOptions = new ToolTipItemImageOptions(); }
        public string Text { get; set; } = string.Empty;
        public int LeftIndent { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public ToolTipItemImageOptions ImageOptions { get; }
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        /// <summary>
        /// Markup is always stripped to plain text here, whatever AllowHtmlText says and with
        /// Appearance unused. DevExpress renders the tags when HTML text is allowed.
        /// </summary>
        public override string GetPlainText() => HtmlText.Strip(Text);
    }

    public class ToolTipTitleItem : ToolTipItem { }

    public class ToolTipSeparatorItem : BaseToolTipItem
    {
        /// <summary>
        /// The separator becomes a text line of dashes in the flattened hint. DevExpress draws it
        /// as a horizontal line.
        /// </summary>
        public override string GetPlainText() => "----";
    }

    public class ToolTipItemCollection : CollectionBase
    {
        public BaseToolTipItem this[int index] => (BaseToolTipItem)List[index];
        public int Add(BaseToolTipItem item) => List.Add(item);
        public ToolTipItem Add(string text) { var i = new ToolTipItem { Text = text }; List.Add(i); return i; }
        public ToolTipTitleItem AddTitle(string text) { var i = new ToolTipTitleItem { Text = text }; List.Add(i); return i; }
        public void Insert(int index, BaseToolTipItem item) => List.Insert(index, item);
        public void Remove(BaseToolTipItem item) => List.Remove(item);
    }

    /// <summary>A tooltip of title, text and separator items.</summary>
    public class SuperToolTip
    {
        public SuperToolTip() { Items = new ToolTipItemCollection(); }
        public ToolTipItemCollection Items { get; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public int MaxWidth { get; set; }
        public bool IsEmpty => Items.Count == 0;

        public void Setup(SuperToolTipSetupArgs info)
        {
            Items.Clear();
            if (info == null) return;
            AllowHtmlText = info.AllowHtmlText;
            if (!string.IsNullOrEmpty(info.Title.Text)) Items.Add(info.Title);
            if (!string.IsNullOrEmpty(info.Contents.Text)) Items.Add(info.Contents);
            if (!string.IsNullOrEmpty(info.Footer.Text)) { Items.Add(new ToolTipSeparatorItem()); Items.Add(info.Footer); }
        }

        /// <summary>The title (first title item) and the rest as plain text.</summary>
        public void GetText(out string title, out string text)
        {
            title = null;
            var sb = new StringBuilder();
            foreach (BaseToolTipItem i in Items)
            {
                if (title == null && i is ToolTipTitleItem t) { title = t.GetPlainText(); continue; }
                if (sb.Length > 0) sb.AppendLine();
                sb.Append(i.GetPlainText());
            }
            text = sb.ToString();
        }
        public override string ToString() { GetText(out var t, out var s); return string.IsNullOrEmpty(t) ? s : t + Environment.NewLine + s; }
    }

    public class SuperToolTipSetupArgs
    {
        public SuperToolTipSetupArgs() { Title = new ToolTipTitleItem(); Contents = new ToolTipItem(); Footer = new ToolTipTitleItem(); }
        public ToolTipTitleItem Title { get; }
        public ToolTipItem Contents { get; }
        public ToolTipTitleItem Footer { get; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public SuperToolTip CreateTooltip() { var s = new SuperToolTip(); s.Setup(this); return s; }
    }

    internal static class HtmlText
    {
        /// <summary>Removes simple markup tags (&lt;b&gt;, &lt;br&gt;...) from tooltip text.</summary>
        public static string Strip(string s)
        {
            if (string.IsNullOrEmpty(s) || s.IndexOf('<') < 0) return s ?? string.Empty;
            s = System.Text.RegularExpressions.Regex.Replace(s, @"<br\s*/?>", Environment.NewLine, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return System.Text.RegularExpressions.Regex.Replace(s, @"</?[a-zA-Z][^<>]*>", string.Empty);
        }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipIconType IconType { get; set; }
        public bool Interval { get; set; }
        public Point ToolTipPosition { get; set; } = new Point(-10000, -10000);
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public ToolTipControllerShowEventArgs() { }
        public ToolTipControllerShowEventArgs(Control control, object obj) { SelectedControl = control; SelectedObject = obj; }
        public ToolTipControllerShowEventArgs(Control control, object obj, string toolTip) : this(control, obj) { ToolTip = toolTip; }
        public Control SelectedControl { get; set; }
        public object SelectedObject { get; set; }
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public Image ToolTipImage { get; set; }
        public ToolTipIconType IconType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipAnchor ToolTipAnchor { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public bool Show { get; set; } = true;
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object obj, ToolTipControlInfo info, Point position)
        { SelectedControl = control; SelectedObject = obj; Info = info; ControlMousePosition = position; }
        public Control SelectedControl { get; }
        public object SelectedObject { get; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Shows hints for the controls it is attached to, through a WinForms ToolTip.</summary>
    public class ToolTipController : Component
    {
        static ToolTipController defaultController;
        public static ToolTipController DefaultController => defaultController ?? (defaultController = new ToolTipController());

        readonly ToolTip toolTip = new ToolTip();
        readonly HashSet<Control> attached = new HashSet<Control>();
        Control shownOn;

        public ToolTipController() { Appearance = new AppearanceObject(); AppearanceTitle = new AppearanceObject(); }
        public ToolTipController(IContainer container) : this() { container?.Add(this); }

        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceTitle { get; }
        public bool AllowHtmlText { get; set; }
        /// <summary>
        /// KeepWhileHovered, ShowShadow, CloseOnClick, Rounded, ToolTipType, ToolTipLocation and
        /// both Appearance objects are stored but never read in this stub. DevExpress applies them
        /// to its own hint window.
        /// </summary>
        public bool KeepWhileHovered { get; set; }
        public bool ShowShadow { get; set; }
        public DefaultBoolean CloseOnClick { get; set; }
        public bool Rounded { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public int AutoPopDelay { get => toolTip.AutoPopDelay; set => toolTip.AutoPopDelay = value; }
        public int InitialDelay { get => toolTip.InitialDelay; set => toolTip.InitialDelay = value; }
        public int ReshowDelay { get => toolTip.ReshowDelay; set => toolTip.ReshowDelay = value; }
        public bool Active { get => toolTip.Active; set => toolTip.Active = value; }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public event EventHandler<ToolTipControllerShowEventArgs> BeforeShow;

        /// <summary>Sets the plain tooltip of a control.</summary>
        public void SetToolTip(Control control, string text) { if (control != null) toolTip.SetToolTip(control, text); }
        /// <summary>
        /// The super tip is flattened through ToString into one plain WinForms tooltip string.
        /// DevExpress draws the title, items and separators in its own formatted window.
        /// </summary>
        public void SetSuperTip(Control control, SuperToolTip tip) { if (control != null) toolTip.SetToolTip(control, tip?.ToString()); }
        /// <summary>
        /// Empty in this stub, so the title is dropped. DevExpress shows it above the control's
        /// hint text.
        /// </summary>
        public void SetTitle(Control control, string title) { }
        /// <summary>
        /// Empty in this stub: markup is stripped anyway. DevExpress turns HTML formatting on or
        /// off for that control's hint.
        /// </summary>
        public void SetAllowHtmlText(Control control, DefaultBoolean value) { }

        /// <summary>Asks the handlers of GetActiveObjectInfo which tooltip to show while the mouse moves over the control.</summary>
        public void Attach(Control control)
        {
            if (control == null || !attached.Add(control)) return;
            control.MouseMove += (s, e) =>
            {
                if (GetActiveObjectInfo == null) return;
                var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, null, e.Location);
                GetActiveObjectInfo(this, args);
                string text = args.Info == null ? null : args.Info.SuperTip != null ? args.Info.SuperTip.ToString() : args.Info.Text;
                if (toolTip.GetToolTip(control) != (text ?? string.Empty)) toolTip.SetToolTip(control, text);
            };
        }

        public void ShowHint(ToolTipControlInfo info)
        {
            if (info == null) return;
            string text = info.SuperTip != null ? info.SuperTip.ToString() : info.Text;
            var pos = info.ToolTipPosition.X == -10000 ? Control.MousePosition : info.ToolTipPosition;
            // IconType, ToolTipType and ToolTipLocation of the info are ignored here, so no icon
            // is shown and the hint goes at the given or mouse point. DevExpress uses them to
            // choose the hint's look and placement.
            Show(text, info.Title, null, pos);
        }
        public void ShowHint(string toolTip) => Show(toolTip, null, null, Control.MousePosition);
        public void ShowHint(string toolTip, Point location) => Show(toolTip, null, null, location);
        public void ShowHint(string toolTip, string title) => Show(toolTip, title, null, Control.MousePosition);
        public void ShowHint(string toolTip, string title, Point location) => Show(toolTip, title, null, location);
        /// <summary>
        /// The location argument is ignored in this stub and the hint appears at the mouse.
        /// DevExpress places it relative to the cursor by this value.
        /// </summary>
        public void ShowHint(string toolTip, ToolTipLocation location) => Show(toolTip, null, null, Control.MousePosition);
        public void ShowHint(string toolTip, ToolTipLocation location, Point cursorPosition) => Show(toolTip, null, null, cursorPosition);
        public void ShowHint(string toolTip, string title, ToolTipLocation location, Point cursorPosition) => Show(toolTip, title, null, cursorPosition);
        public void ShowHint(string toolTip, Control control, ToolTipLocation location) => Show(toolTip, null, control, PlaceBy(control, location));
        public void ShowHint(string toolTip, string title, Control control, ToolTipLocation location) => Show(toolTip, title, control, PlaceBy(control, location));
        public void ShowHint(ToolTipControllerShowEventArgs args) => ShowHint(args, Control.MousePosition);
        public void ShowHint(ToolTipControllerShowEventArgs args, Point location)
        {
            if (args == null) return;
            BeforeShow?.Invoke(this, args);
            if (!args.Show) return;
            string text = args.SuperTip != null ? args.SuperTip.ToString() : args.ToolTip;
            // ToolTipImage, IconType and AllowHtmlText of the arguments are not used in this stub.
            // Only the text, title and control reach the WinForms tooltip.
            Show(text, args.Title, args.SelectedControl, location);
        }
        public void ShowHint(ToolTipControllerShowEventArgs args, Control control)
        {
            if (args == null) return;
            if (args.SelectedControl == null) args.SelectedControl = control;
            ShowHint(args, PlaceBy(control, args.ToolTipLocation));
        }

        static Point PlaceBy(Control control, ToolTipLocation location)
        {
            if (control == null || !control.IsHandleCreated) return Control.MousePosition;
            var r = control.RectangleToScreen(control.ClientRectangle);
            switch (location)
            {
                case ToolTipLocation.TopLeft: case ToolTipLocation.TopCenter: case ToolTipLocation.TopRight: return new Point(r.Left, r.Top - 20);
                case ToolTipLocation.RightTop: case ToolTipLocation.RightCenter: case ToolTipLocation.RightBottom: return new Point(r.Right + 2, r.Top);
                case ToolTipLocation.LeftTop: case ToolTipLocation.LeftCenter: case ToolTipLocation.LeftBottom: return new Point(r.Left, r.Top);
                default: return new Point(r.Left, r.Bottom + 2);
            }
        }

        void Show(string text, string title, Control control, Point screenPoint)
        {
            HideHint();
            if (string.IsNullOrEmpty(text) && string.IsNullOrEmpty(title)) return;
            var owner = control != null && control.IsHandleCreated ? control : Form.ActiveForm;
            if (owner == null || !owner.IsHandleCreated) return;
            toolTip.ToolTipTitle = HtmlText.Strip(title ?? string.Empty);
            shownOn = owner;
            toolTip.Show(HtmlText.Strip(text ?? string.Empty), owner, owner.PointToClient(screenPoint), AutoPopDelay > 0 ? AutoPopDelay : 5000);
        }

        public void HideHint()
        {
            if (shownOn != null && !shownOn.IsDisposed) toolTip.Hide(shownOn);
            shownOn = null;
        }
        public void HideHint(bool immediate) => HideHint();

        protected override void Dispose(bool disposing) { if (disposing) toolTip.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>Component that sets the default controller's options for a form.</summary>
    public class DefaultToolTipController : Component
    {
        public DefaultToolTipController() { }
        public DefaultToolTipController(IContainer container) : this() { container?.Add(this); }
        public ToolTipController DefaultController => ToolTipController.DefaultController;
        public void SetAllowHtmlText(Control control, DefaultBoolean value) => DefaultController.SetAllowHtmlText(control, value);
        public void SetSuperTip(Control control, SuperToolTip tip) => DefaultController.SetSuperTip(control, tip);
        public void SetToolTip(Control control, string text) => DefaultController.SetToolTip(control, text);
    }
}
