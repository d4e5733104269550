// Stand-in for DevExpress (WinForms controls library): XtraMessageBox, XtraDialog, DXErrorProvider and application-wide editor settings.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum MessageBeepSound { None, Beep, Information, Warning, Error, Question }

    public class XtraMessageShowingArgs : EventArgs
    {
        public XtraMessageShowingArgs(XtraMessageBoxForm form, Dictionary<DialogResult, SimpleButton> buttons) { Form = form; Buttons = buttons; }
        public XtraMessageBoxForm Form { get; }
        public Dictionary<DialogResult, SimpleButton> Buttons { get; }
    }
    public delegate void XtraMessageShowingEventHandler(object sender, XtraMessageShowingArgs e);

    /// <summary>What a message box or dialog shows: owner, caption, text or content, buttons.</summary>
    public class XtraBaseArgs
    {
        public IWin32Window Owner { get; set; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public DialogResult[] Buttons { get; set; }
        public int DefaultButtonIndex { get; set; }
        public Icon Icon { get; set; }
        public Image ImageOptionsImage { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public MessageBeepSound MessageBeepSound { get; set; }
        public DevExpress.Utils.Localization.XtraLocalizer<StringId> Localizer { get; set; }
        public event XtraMessageShowingEventHandler Showing;
        internal void RaiseShowing(XtraMessageBoxForm form, Dictionary<DialogResult, SimpleButton> buttons) => Showing?.Invoke(this, new XtraMessageShowingArgs(form, buttons));
    }

    public class XtraMessageBoxArgs : XtraBaseArgs
    {
        public XtraMessageBoxArgs() { }
        public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
        { Owner = owner; Text = text; Caption = caption; Buttons = buttons; Icon = icon; DefaultButtonIndex = defaultButtonIndex; }
        public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex, DefaultBoolean allowHtmlText, MessageBeepSound sound)
            : this(owner, text, caption, buttons, icon, defaultButtonIndex) { AllowHtmlText = allowHtmlText; MessageBeepSound = sound; }
    }

    public class XtraDialogArgs : XtraBaseArgs
    {
        public XtraDialogArgs() { }
        public XtraDialogArgs(IWin32Window owner, Control content, string caption, DialogResult[] buttons, int defaultButtonIndex)
        { Owner = owner; Content = content; Caption = caption; Buttons = buttons; DefaultButtonIndex = defaultButtonIndex; }
        public XtraDialogArgs(IWin32Window owner, Control content, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex, DefaultBoolean allowHtmlText, MessageBeepSound sound)
            : this(owner, content, caption, buttons, defaultButtonIndex) { Icon = icon; AllowHtmlText = allowHtmlText; MessageBeepSound = sound; }
        public Control Content { get; set; }
    }

    /// <summary>The form of a message box: icon, text (or a content control) and a row of buttons.</summary>
    public class XtraMessageBoxForm : XtraForm
    {
        public XtraMessageBoxForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false; MinimizeBox = false; ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoScaleMode = AutoScaleMode.Font;
        }
        public XtraBaseArgs Args { get; private set; }

        static string ButtonText(DialogResult r, DevExpress.Utils.Localization.XtraLocalizer<StringId> loc)
        {
            loc = loc ?? Localizer.Active;
            switch (r)
            {
                case DialogResult.OK: return loc.GetLocalizedString(StringId.XtraMessageBoxOkButtonText);
                case DialogResult.Cancel: return loc.GetLocalizedString(StringId.XtraMessageBoxCancelButtonText);
                case DialogResult.Yes: return loc.GetLocalizedString(StringId.XtraMessageBoxYesButtonText);
                case DialogResult.No: return loc.GetLocalizedString(StringId.XtraMessageBoxNoButtonText);
                case DialogResult.Abort: return loc.GetLocalizedString(StringId.XtraMessageBoxAbortButtonText);
                case DialogResult.Retry: return loc.GetLocalizedString(StringId.XtraMessageBoxRetryButtonText);
                case DialogResult.Ignore: return loc.GetLocalizedString(StringId.XtraMessageBoxIgnoreButtonText);
            }
            return r.ToString();
        }

        /// <summary>Builds the box from the arguments, shows it modally and returns the button pressed.</summary>
        public DialogResult ShowMessageBoxDialog(XtraBaseArgs args)
        {
            Args = args ?? new XtraMessageBoxArgs();
            Text = Args.Caption ?? string.Empty;
            var buttons = (Args.Buttons == null || Args.Buttons.Length == 0) ? new[] { DialogResult.OK } : Args.Buttons;
            Control content = (Args as XtraDialogArgs)?.Content;
            SuspendLayout();
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(8) };
            var map = new Dictionary<DialogResult, SimpleButton>();
            var loc = Args.Localizer ?? Localizer.Active;
            foreach (var r in Enumerable.Reverse(buttons))
            {
                var b = new SimpleButton { Text = ButtonText(r, loc), DialogResult = r, Width = 85, Height = 25, Margin = new Padding(4, 0, 0, 0) };
                b.Width = Math.Max(85, TextRenderer.MeasureText(b.Text, Font).Width + 20);
                map[r] = b;
                bar.Controls.Add(b);
            }
            int def = Math.Max(0, Math.Min(buttons.Length - 1, Args.DefaultButtonIndex));
            AcceptButton = map[buttons[def]];
            if (map.ContainsKey(DialogResult.Cancel)) CancelButton = map[DialogResult.Cancel];
            else if (buttons.Length == 1) CancelButton = map[buttons[0]];
            if (content != null)
            {
                content.Dock = DockStyle.Fill;
                var host = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };
                // Mono raises VisibleChanged (as visible) when a control leaves its old parent, where
                // .NET raises nothing: the content moves hidden and shows with the form.
                bool move = content.Parent != null && content.Visible;
                if (move) content.Visible = false;
                host.Controls.Add(content);
                Controls.Add(host);
                if (move) content.Visible = true;
                Controls.Add(bar);
                ClientSize = new Size(Math.Max(content.Width + 16, 240), content.Height + 16 + bar.PreferredSize.Height);
                FormBorderStyle = FormBorderStyle.Sizable;
            }
            else
            {
                var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1, Padding = new Padding(12) };
                table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                Image iconImage = Args.ImageOptionsImage ?? (Args.Icon != null ? Args.Icon.ToBitmap() : null);
                if (iconImage != null) table.Controls.Add(new PictureBox { Image = iconImage, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(Math.Min(48, iconImage.Width), Math.Min(48, iconImage.Height)), Margin = new Padding(0, 0, 12, 0) }, 0, 0);
                // Tags are stripped here and the text is shown plain, whereas DevExpress renders
                // the HTML formatting when AllowHtmlText is true.
                string text = Args.AllowHtmlText == DefaultBoolean.True ? BaseButton.HtmlStrip(Args.Text) : Args.Text;
                var label = new Label { Text = text ?? string.Empty, AutoSize = true, MaximumSize = new Size(520, 0), UseMnemonic = false };
                table.Controls.Add(label, 1, 0);
                Controls.Add(table);
                Controls.Add(bar);
                var ts = label.GetPreferredSize(new Size(520, 0));
                int w = Math.Max(ts.Width + (iconImage != null ? 72 : 24) + 24, Math.Max(bar.PreferredSize.Width + 16, 260));
                int h = Math.Max(ts.Height, iconImage != null ? 48 : 0) + 24 + bar.PreferredSize.Height + 8;
                ClientSize = new Size(w, h);
            }
            ResumeLayout(true);
            // MessageBeepSound is never played in this stub, unlike DevExpress, which plays the
            // chosen sound when the box appears.
            Args.RaiseShowing(this, map);
            var owner = Args.Owner ?? Form.ActiveForm;
            if (owner == null || owner == this) StartPosition = StartPosition == FormStartPosition.Manual ? FormStartPosition.Manual : FormStartPosition.CenterScreen;
            return owner != null && owner != this ? ShowDialog(owner) : ShowDialog();
        }
    }

    public class XtraDialogForm : XtraMessageBoxForm
    {
        public XtraDialogForm() { }
    }

    /// <summary>Message boxes: a modal form with the text and the buttons; returns the button pressed.</summary>
    public static class XtraMessageBox
    {
        public static DefaultBoolean AllowHtmlText { get; set; }
        static DialogResult[] ToResults(MessageBoxButtons b)
        {
            switch (b)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
            }
            return new[] { DialogResult.OK };
        }
        static Icon ToIcon(MessageBoxIcon i)
        {
            switch (i)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Information: return SystemIcons.Information;
            }
            return null;
        }
        static int DefIndex(MessageBoxDefaultButton d) => d == MessageBoxDefaultButton.Button2 ? 1 : d == MessageBoxDefaultButton.Button3 ? 2 : 0;

        public static DialogResult Show(XtraMessageBoxArgs args) { using (var f = new XtraMessageBoxForm()) return f.ShowMessageBoxDialog(args); }
        public static DialogResult Show(string text) => Show(null, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption) => Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => Show(null, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => Show(null, text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text) => Show(owner, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => Show(owner, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
            => Show(new XtraMessageBoxArgs(owner, text, caption, ToResults(buttons), ToIcon(icon), DefIndex(defaultButton)) { AllowHtmlText = AllowHtmlText });
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, DefaultBoolean allowHtmlText)
            => Show(new XtraMessageBoxArgs(null, text, caption, ToResults(buttons), ToIcon(icon), 0) { AllowHtmlText = allowHtmlText });
        public static DialogResult Show(string text, string caption, DialogResult[] buttons, Icon icon, int defaultButton)
            => Show(new XtraMessageBoxArgs(null, text, caption, buttons, icon, defaultButton));
        /// <summary>
        /// The look-and-feel argument is ignored here, whereas DevExpress paints the message box
        /// with that skin.
        /// </summary>
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            => Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
    }

    /// <summary>Shows a control in a modal dialog with buttons.</summary>
    public static class XtraDialog
    {
        public static DialogResult Show(XtraDialogArgs args) { using (var f = new XtraDialogForm()) return f.ShowMessageBoxDialog(args); }
        public static DialogResult Show(Control content, string caption) => Show(new XtraDialogArgs(null, content, caption, new[] { DialogResult.OK, DialogResult.Cancel }, 0));
        public static DialogResult Show(Control content, string caption, MessageBoxButtons buttons) => Show(null, content, caption, buttons);
        public static DialogResult Show(IWin32Window owner, Control content, string caption) => Show(new XtraDialogArgs(owner, content, caption, new[] { DialogResult.OK, DialogResult.Cancel }, 0));
        public static DialogResult Show(IWin32Window owner, Control content, string caption, MessageBoxButtons buttons)
        {
            DialogResult[] b;
            switch (buttons)
            {
                case MessageBoxButtons.OK: b = new[] { DialogResult.OK }; break;
                case MessageBoxButtons.YesNo: b = new[] { DialogResult.Yes, DialogResult.No }; break;
                case MessageBoxButtons.YesNoCancel: b = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
                // RetryCancel and AbortRetryIgnore also land here and get OK and Cancel in this
                // stub, while DevExpress shows the buttons that were asked for.
                default: b = new[] { DialogResult.OK, DialogResult.Cancel }; break;
            }
            return Show(new XtraDialogArgs(owner, content, caption, b, 0));
        }
    }

    /// <summary>Settings of all editors; accepted, with no effect on the WinForms look.</summary>
    public static class WindowsFormsSettings
    {
        public static DefaultBoolean AllowRoundedWindowCorners { get; set; }
        public static Font DefaultFont { get => AppearanceObject.DefaultFont; set => AppearanceObject.DefaultFont = value; }
        /// <summary>
        /// The body is empty here, whereas DevExpress reads the application's editor settings from
        /// its configuration file.
        /// </summary>
        public static void LoadApplicationSettings() { }
    }

    /// <summary>Filter editor helpers: the image of a filter condition.</summary>
    public static class FilterControl
    {
        public static Image GetClauseImageByType(UserLookAndFeel lookAndFeel, string clauseType)
        {
            var bmp = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bmp))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                using (var f = new Font(FontFamily.GenericSansSerif, 7f, FontStyle.Bold))
                    TextRenderer.DrawText(g, Symbol(clauseType), f, new Rectangle(0, 0, 16, 16), Color.SteelBlue, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            }
            return bmp;
        }
        static string Symbol(string clause)
        {
            switch (clause ?? string.Empty)
            {
                case "Equals": case "Equal": return "=";
                case "DoesNotEqual": case "NotEquals": return "≠";
                case "Greater": return ">";
                case "GreaterOrEqual": return "≥";
                case "Less": return "<";
                case "LessOrEqual": return "≤";
                case "Like": case "Contains": return "ab";
                case "BeginsWith": return "a…";
                case "EndsWith": return "…a";
                case "Between": return "↔";
            }
            return "?";
        }
    }

    /// <summary>Rule of a conditional format: apply Appearance when the value meets Condition.</summary>
    public class FormatConditionRuleValue
    {
        public FormatCondition Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public string Expression { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool IsFit(object value)
        {
            int c;
            switch (Condition)
            {
                case FormatCondition.Equal: return Equals(Convert.ToString(value), Convert.ToString(Value1));
                case FormatCondition.NotEqual: return !Equals(Convert.ToString(value), Convert.ToString(Value1));
                case FormatCondition.Greater: return TryCompare(value, Value1, out c) && c > 0;
                case FormatCondition.GreaterOrEqual: return TryCompare(value, Value1, out c) && c >= 0;
                case FormatCondition.Less: return TryCompare(value, Value1, out c) && c < 0;
                case FormatCondition.LessOrEqual: return TryCompare(value, Value1, out c) && c <= 0;
                case FormatCondition.Between: return TryCompare(value, Value1, out c) && c >= 0 && TryCompare(value, Value2, out c) && c <= 0;
                case FormatCondition.NotBetween: return !(TryCompare(value, Value1, out c) && c >= 0 && TryCompare(value, Value2, out c) && c <= 0);
            }
            return false;
        }
        static bool TryCompare(object a, object b, out int result)
        {
            result = 0;
            try { result = Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)); return true; }
            catch (Exception) { if (a is IComparable ca && b != null && a.GetType() == b.GetType()) { result = ca.CompareTo(b); return true; } return false; }
        }
    }

    /// <summary>Rule of a conditional format given by an expression (column names in brackets).</summary>
    public class FormatConditionRuleExpression
    {
        public string Expression { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool IsFit(object row) => !string.IsNullOrEmpty(Expression) && DevExpress.Data.Filtering.CriteriaOperator.Parse(Expression).Fit(row);
    }

    /// <summary>Data client of a range control (no chart is drawn by the stand-in).</summary>
    public class NumericChartRangeControlClient : Component, ISupportInitialize
    {
        public object DataProvider { get; set; }
        public RangeControlViewType ViewType { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    /// <summary>Shows error icons (one WinForms ErrorProvider per error type) beside the controls of its container.</summary>
    public class DXErrorProvider : Component, ISupportInitialize
    {
        readonly Dictionary<ErrorType, ErrorProvider> providers = new Dictionary<ErrorType, ErrorProvider>();
        readonly Dictionary<Control, KeyValuePair<string, ErrorType>> errors = new Dictionary<Control, KeyValuePair<string, ErrorType>>();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) : this() { container?.Add(this); }
        public DXErrorProvider(ContainerControl parentControl) : this() { ContainerControl = parentControl; }
        public ContainerControl ContainerControl { get; set; }
        public bool HasErrors => errors.Values.Any(e => !string.IsNullOrEmpty(e.Key) && e.Value != ErrorType.None);
        /// <summary>
        /// DataSource and DataMember are only stored in this stub; DevExpress binds to them and
        /// takes the errors from the bound objects.
        /// </summary>
        public object DataSource { get; set; }
        public string DataMember { get; set; }

        ErrorProvider ProviderFor(ErrorType type)
        {
            ErrorProvider p;
            if (!providers.TryGetValue(type, out p))
            {
                p = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
                if (ContainerControl != null) p.ContainerControl = ContainerControl;
                var img = GetErrorIconInternal(type) as Bitmap;
                if (img != null) { try { p.Icon = Icon.FromHandle(img.GetHicon()); } catch (Exception) { } }
                providers[type] = p;
            }
            return p;
        }

        public void SetError(Control control, string errorText) => SetError(control, errorText, ErrorType.Default);
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            if (control == null) return;
            foreach (var p in providers.Values) p.SetError(control, string.Empty);
            if (string.IsNullOrEmpty(errorText) || errorType == ErrorType.None) { errors.Remove(control); return; }
            errors[control] = new KeyValuePair<string, ErrorType>(errorText, errorType);
            var prov = ProviderFor(errorType == ErrorType.Default ? ErrorType.Critical : errorType);
            prov.SetIconAlignment(control, control is BaseEdit be ? be.ErrorIconAlignment : ErrorIconAlignment.MiddleRight);
            prov.SetError(control, errorText);
        }
        public string GetError(Control control) => control != null && errors.TryGetValue(control, out var e) ? e.Key : string.Empty;
        public Control[] GetControlsWithError() => errors.Keys.ToArray();
        public Control[] GetControlsWithError(ErrorType type) => errors.Where(e => e.Value.Value == type).Select(e => e.Key).ToArray();
        public void ClearErrors()
        {
            foreach (var c in errors.Keys.ToList()) foreach (var p in providers.Values) p.SetError(c, string.Empty);
            errors.Clear();
        }
        public void RefreshControl(Control control) { if (control != null && errors.TryGetValue(control, out var e)) SetError(control, e.Key, e.Value); }
        public void RefreshControls() { foreach (var c in errors.Keys.ToList()) RefreshControl(c); }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The icon of an error type (drawn: a red cross, a yellow triangle, a blue "i").</summary>
        public static Image GetErrorIconInternal(ErrorType type)
        {
            var bmp = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bmp))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                switch (type)
                {
                    case ErrorType.Warning:
                        g.FillPolygon(Brushes.Gold, new[] { new Point(8, 1), new Point(15, 14), new Point(1, 14) });
                        g.DrawLine(Pens.Black, 8, 5, 8, 10); g.FillRectangle(Brushes.Black, 7, 12, 2, 2);
                        break;
                    case ErrorType.Information:
                        g.FillEllipse(Brushes.SteelBlue, 1, 1, 14, 14);
                        g.FillRectangle(Brushes.White, 7, 7, 2, 6); g.FillRectangle(Brushes.White, 7, 4, 2, 2);
                        break;
                    default:
                        g.FillEllipse(Brushes.Firebrick, 1, 1, 14, 14);
                        using (var p = new Pen(Color.White, 2)) { g.DrawLine(p, 5, 5, 11, 11); g.DrawLine(p, 11, 5, 5, 11); }
                        break;
                }
            }
            return bmp;
        }
        protected override void Dispose(bool disposing) { if (disposing) foreach (var p in providers.Values) p.Dispose(); base.Dispose(disposing); }
    }
}
