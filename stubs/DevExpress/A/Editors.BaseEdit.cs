// Stand-in for DevExpress (WinForms controls library): BaseEdit, TextEdit, ButtonEdit and the popup editors, built on WinForms TextBox, buttons and drop-downs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ErrorImageOptions : ImageOptions
    {
        public ErrorIconAlignment Alignment { get; set; } = ErrorIconAlignment.MiddleRight;
    }

    /// <summary>Base of the editors: an edit value, its display text, the settings (Properties) and the events raised through them.</summary>
    public abstract class BaseEdit : BaseControl
    {
        static ErrorProvider errors;
        RepositoryItem properties;
        object editValue;
        string errorText = string.Empty;
        protected int updatingDisplay;

        protected BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, true);
            ErrorImageOptions = new ErrorImageOptions();
        }

        /// <summary>The settings of this editor.</summary>
        public RepositoryItem Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = CreateRepositoryItem();
                    properties.OwnerEdit = this;
                    properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
                    properties.Appearance.Changed += (s, e) => OnPropertiesChanged();
                }
                return properties;
            }
        }
        protected abstract RepositoryItem CreateRepositoryItem();
        public virtual string EditorTypeName => Properties.EditorTypeName;

        /// <summary>The value being edited; setting it raises EditValueChanging (may cancel) then EditValueChanged.</summary>
        [Bindable(true)]
        public virtual object EditValue
        {
            get => editValue;
            set => SetEditValue(value, true);
        }
        protected internal object EditValueCore { get => editValue; set => editValue = value; }

        protected bool SetEditValue(object value, bool raiseChanging)
        {
            if (ValuesEqual(editValue, value)) { UpdateDisplay(); return false; }
            object old = editValue;
            if (raiseChanging)
            {
                object final;
                if (!Properties.RaiseEditValueChanging(this, old, value, out final)) { UpdateDisplay(); return false; }
                value = final;
            }
            editValue = value;
            IsModified = true;
            OnEditValueChanged();
            return true;
        }
        static bool ValuesEqual(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull;
            return a.GetType() == b?.GetType() && a.Equals(b);
        }
        protected virtual void OnEditValueChanged()
        {
            UpdateDisplay();
            Properties.RaiseEditValueChanged(this);
            OnModified();
        }
        public event EventHandler Modified;
        protected void OnModified() => Modified?.Invoke(this, EventArgs.Empty);

        public event EventHandler EditValueChanged { add => Properties.EditValueChanged += value; remove => Properties.EditValueChanged -= value; }
        public event ChangingEventHandler EditValueChanging { add => Properties.EditValueChanging += value; remove => Properties.EditValueChanging -= value; }
        public event CustomDisplayTextEventHandler CustomDisplayText { add => Properties.CustomDisplayText += value; remove => Properties.CustomDisplayText -= value; }
        public event ConvertEditValueEventHandler FormatEditValue { add => Properties.FormatEditValue += value; remove => Properties.FormatEditValue -= value; }
        public event ConvertEditValueEventHandler ParseEditValue { add => Properties.ParseEditValue += value; remove => Properties.ParseEditValue -= value; }

        public bool IsModified { get; set; }
        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        public bool EnterMoveNextControl { get; set; }
        public IDXMenuManager MenuManager { get; set; }
        public virtual string DisplayText => Properties.GetDisplayText(EditValue);
        public virtual object OldEditValue { get; protected set; }

        /// <summary>The error shown beside the editor (WinForms ErrorProvider).</summary>
        public string ErrorText
        {
            get => errorText;
            set { errorText = value ?? string.Empty; ShowError(); }
        }
        public ErrorIconAlignment ErrorIconAlignment { get => ErrorImageOptions.Alignment; set { ErrorImageOptions.Alignment = value; ShowError(); } }
        public ErrorImageOptions ErrorImageOptions { get; }
        public Image ErrorIcon { get => ErrorImageOptions.Image; set => ErrorImageOptions.Image = value; }
        void ShowError()
        {
            // The stub uses a WinForms ErrorProvider, which places the error icon beside the
            // control. DevExpress instead draws the icon inside the editor's own bounds.
            if (errors == null) errors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
            errors.SetIconAlignment(this, ErrorImageOptions.Alignment);
            errors.SetError(this, errorText);
        }

        /// <summary>Shows DisplayText (or the edit text while focused) in the inner controls.</summary>
        protected virtual void UpdateDisplay() { Invalidate(); }
        protected virtual void OnPropertiesChanged() { UpdateDisplay(); }

        public virtual bool DoValidate()
        {
            var e = new CancelEventArgs();
            Properties.RaiseValidating(this, e);
            if (!e.Cancel) OnValidating(e);
            if (!e.Cancel) OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }
        protected override void OnValidating(CancelEventArgs e) { base.OnValidating(e); if (!e.Cancel) Properties.RaiseValidating(this, e); }
        public virtual void Reset() => EditValue = null;
        public virtual void SelectAll() { }

        /// <summary>Hooks an inner control's events to this editor.</summary>
        protected void Forward(Control inner)
        {
            inner.KeyDown += (s, e) =>
            {
                OnKeyDown(e); if (e.Handled) return;
                Properties.RaiseKeyDown(this, e);
                if (!e.Handled && e.KeyCode == Keys.Enter && EnterMoveNextControl) { FindForm()?.SelectNextControl(this, !e.Shift, true, true, true); e.Handled = true; e.SuppressKeyPress = true; }
            };
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => { OnKeyPress(e); if (!e.Handled) Properties.RaiseKeyPress(this, e); };
            inner.MouseDown += (s, e) => { OnMouseDown(e); Properties.RaiseMouseDown(this, e); };
            inner.MouseUp += (s, e) => { OnMouseUp(e); Properties.RaiseMouseUp(this, e); };
            inner.MouseMove += (s, e) => OnMouseMove(e);
            inner.MouseEnter += (s, e) => OnMouseEnter(e);
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
            inner.MouseWheel += (s, e) => OnMouseWheel(e);
            inner.Click += (s, e) => { OnClick(e); Properties.RaiseClick(this); };
            inner.DoubleClick += (s, e) => { OnDoubleClick(e); Properties.RaiseDoubleClick(this); };
        }
        protected override void OnEnter(EventArgs e) { OldEditValue = EditValue; base.OnEnter(e); Properties.RaiseEnter(this); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); Properties.RaiseLeave(this); }

        protected void ApplyAppearance(Control inner)
        {
            var a = Properties.ReadOnly && Properties.AppearanceReadOnly.Options.UseBackColor ? Properties.AppearanceReadOnly : Properties.Appearance;
            inner.BackColor = a.Options.UseBackColor && !a.BackColor.IsEmpty ? a.BackColor : (Properties.ReadOnly && inner is TextBoxBase ? SystemColors.Control : SystemColors.Window);
            var fa = Properties.Appearance;
            inner.ForeColor = fa.Options.UseForeColor && !fa.ForeColor.IsEmpty ? fa.ForeColor : SystemColors.WindowText;
            if (fa.HasFont) inner.Font = fa.Font; else if (inner.Font != Font) inner.Font = Font;
        }
    }

    /// <summary>A single-line text editor on a WinForms TextBox; masks and display formats apply.</summary>
    public class TextEdit : BaseEdit
    {
        protected readonly TextBox textBox;
        public TextEdit()
        {
            textBox = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, Multiline = IsMemo, AutoSize = !IsMemo, Dock = DockStyle.Fill };
            Controls.Add(textBox);
            Forward(textBox);
            textBox.TextChanged += (s, e) => OnInnerTextChanged();
            if (IsMemo) { textBox.HandleCreated += (s, e) => BeginFitMemo(); textBox.SizeChanged += (s, e) => { if (textBox.Height != ClientSize.Height) BeginFitMemo(); }; }
            textBox.KeyPress += (s, e) => FilterKey(e);
            textBox.GotFocus += (s, e) => UpdateDisplay();
            textBox.LostFocus += (s, e) => { CommitText(); UpdateDisplay(); };
            textBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && ((RepositoryItemTextEdit)Properties).ValidateOnEnterKey) DoValidate(); };
            Size = DefaultSize;
            UpdateDisplay();
        }
        protected override Size DefaultSize => new Size(100, 20);
        /// <summary>True for the multi-line editor.</summary>
        protected virtual bool IsMemo => false;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        /// <summary>The inner WinForms TextBox.</summary>
        protected internal TextBox MaskBox => textBox;

        public override string Text { get => textBox?.Text ?? base.Text; set { if (textBox == null) { base.Text = value; return; } EditValue = value; } }
        public int SelectionStart { get => textBox.SelectionStart; set => textBox.SelectionStart = value; }
        public int SelectionLength { get => textBox.SelectionLength; set => textBox.SelectionLength = value; }
        public string SelectedText { get => textBox.SelectedText; set => textBox.SelectedText = value; }
        public override void SelectAll() => textBox.SelectAll();
        public void Select(int start, int length) => textBox.Select(start, length);
        public void ScrollToCaret() => textBox.ScrollToCaret();
        public void Cut() => textBox.Cut();
        public void Copy() => textBox.Copy();
        public void Paste() => textBox.Paste();
        public void Undo() => textBox.Undo();

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (textBox.Visible) textBox.Focus(); }
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // Mono keeps a docked multi-line TextBox at its first height: size it to the client area
            FitMemo();
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitMemo(); }
        void BeginFitMemo() { if (IsHandleCreated) BeginInvoke((Action)FitMemo); }
        void FitMemo()
        {
            if (!IsMemo || textBox == null) return;
            var r = ClientRectangle;
            if (textBox.Bounds != r) textBox.Bounds = r;
        }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); textBox.Enabled = Enabled; }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); UpdateHeight(); }
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (Properties.AutoHeight && !IsMemo && Dock != DockStyle.Fill && Dock != DockStyle.Left && Dock != DockStyle.Right) height = PreferredEditHeight;
            base.SetBoundsCore(x, y, width, height, specified);
        }
        protected int PreferredEditHeight => (textBox?.PreferredHeight ?? 20) + (textBox != null && textBox.BorderStyle == System.Windows.Forms.BorderStyle.None ? 4 : 0);
        void UpdateHeight() { if (Properties.AutoHeight && !IsMemo) Height = PreferredEditHeight; }

        /// <summary>Text for the edit box while focused (EditFormat, FormatEditValue).</summary>
        protected virtual string GetEditText()
        {
            object v = Properties.RaiseFormatEditValue(this, EditValue);
            if (RepositoryItem.IsNullValue(v)) return string.Empty;
            if (!Properties.EditFormat.IsEmpty) return Properties.EditFormat.GetDisplayText(v);
            if (Properties.Mask.MaskType == MaskType.Numeric && v is IFormattable f && !string.IsNullOrEmpty(Properties.Mask.EditMask))
            {
                try { return f.ToString(Properties.Mask.EditMask, Properties.Mask.Culture ?? CultureInfo.CurrentCulture); } catch (FormatException) { }
            }
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }
        protected bool EditingText => textBox.Focused && !Properties.ReadOnly && TextEditable;
        protected virtual bool TextEditable => true;

        protected override void UpdateDisplay()
        {
            if (textBox == null) return;
            updatingDisplay++;
            try
            {
                string s = EditingText ? GetEditText() : DisplayText;
                if (textBox.Text != s) { textBox.Text = s; OnTextChanged(EventArgs.Empty); }
            }
            finally { updatingDisplay--; }
            base.UpdateDisplay();
        }
        protected override void OnPropertiesChanged()
        {
            if (textBox == null) return;
            var p = Properties;
            textBox.ReadOnly = p.ReadOnly || !TextEditable;
            textBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            textBox.CharacterCasing = p.CharacterCasing;
            textBox.UseSystemPasswordChar = p.UseSystemPasswordChar;
            if (p.PasswordChar != '\0') textBox.PasswordChar = p.PasswordChar;
            var ha = p.Appearance.TextOptions.HAlignment;
            textBox.TextAlign = ha == HorzAlignment.Center ? HorizontalAlignment.Center : ha == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            textBox.BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            ApplyAppearance(textBox);
            base.OnPropertiesChanged();
        }

        void FilterKey(KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || Properties.Mask.MaskType == MaskType.None) return;
            string candidate = textBox.Text.Substring(0, textBox.SelectionStart) + e.KeyChar + textBox.Text.Substring(textBox.SelectionStart + textBox.SelectionLength);
            if (!Properties.Mask.IsValidText(candidate)) e.Handled = true;
        }

        void OnInnerTextChanged()
        {
            if (updatingDisplay > 0) return;
            // while typing, the value follows the text
            CommitText();
            OnTextChanged(EventArgs.Empty);
        }

        /// <summary>Turns the typed text into the edit value.</summary>
        protected virtual void CommitText()
        {
            if (updatingDisplay > 0 || !TextEditable || Properties.ReadOnly) return;
            string text = textBox.Text;
            if (text == (EditingText ? GetEditText() : DisplayText)) return;
            object value = ParseText(text);
            updatingDisplay++;
            try { SetEditValue(value, true); }
            finally { updatingDisplay--; }
        }
        protected virtual object ParseText(string text)
        {
            bool handled;
            object v = Properties.RaiseParseEditValue(this, text, out handled);
            if (handled) return v;
            if (text.Length == 0 && EditValue == null) return null;
            var mask = Properties.Mask;
            if (mask.MaskType == MaskType.Numeric)
            {
                Type t = Properties.MaskSettings.ValueType ?? (EditValue != null && IsNumeric(EditValue) ? EditValue.GetType() : null);
                return mask.Parse(text, t);
            }
            if (mask.MaskType == MaskType.DateTime) { DateTime d; if (DateTime.TryParse(text, out d)) return d; }
            return text;
        }
        internal static bool IsNumeric(object v) => v is int || v is double || v is decimal || v is float || v is long || v is short || v is byte || v is uint || v is ulong;

        public event BeforeShowMenuEventHandler BeforeShowMenu { add => Properties.BeforeShowMenu += value; remove => Properties.BeforeShowMenu -= value; }
    }

    /// <summary>A text editor with buttons at its side; pressing one raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel buttonPanel;
        public ButtonEdit()
        {
            buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Padding = Padding.Empty, Margin = Padding.Empty };
            Controls.Add(buttonPanel);
            buttonPanel.SendToBack();
            textBox.BringToFront();
            RebuildButtons();
            textBox.KeyDown += (s, e) =>
            {
                foreach (var b in Properties.Buttons)
                    if (b.Visible && b.Enabled && b.Shortcut != null && b.Shortcut.IsExist && b.Shortcut.Key == e.KeyData) { PerformButtonClick(b); e.Handled = true; }
            };
            textBox.MouseDown += (s, e) => { if (Properties.TextEditStyle != TextEditStyles.Standard && e.Button == MouseButtons.Left) OnTextAreaClick(); };
            textBox.KeyDown += (s, e) =>
            {
                int i = Properties.ActionButtonIndex;
                if (e.KeyCode == Keys.Enter && i >= 0 && i < Properties.Buttons.Count) { PerformButtonClick(Properties.Buttons[i]); e.Handled = true; }
            };
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        protected override bool TextEditable => Properties.TextEditStyle == TextEditStyles.Standard;
        public event ButtonPressedEventHandler ButtonClick { add => Properties.ButtonClick += value; remove => Properties.ButtonClick -= value; }
        public event ButtonPressedEventHandler ButtonPressed { add => Properties.ButtonPressed += value; remove => Properties.ButtonPressed -= value; }

        protected virtual void OnTextAreaClick() { }
        /// <summary>The faces a button shows (one, or up/down for a spin button) and what pressing each does.</summary>
        protected virtual IEnumerable<KeyValuePair<ButtonPredefines, Action>> ButtonFaces(EditorButton b)
        {
            yield return new KeyValuePair<ButtonPredefines, Action>(b.Kind, () => PerformButtonClick(b));
        }

        /// <summary>Raises ButtonClick for the button (as a click on it does).</summary>
        public void PerformClick(EditorButton button) => PerformButtonClick(button);
        protected virtual void PerformButtonClick(EditorButton button)
        {
            if (button == null || !button.Enabled) return;
            button.RaiseClick(this);
            Properties.RaiseButtonClick(this, button);
        }
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (buttonPanel == null) return;
            // HideTextEditor: the text stays visible (read-only); a click opens the drop-down
            RebuildButtons();
        }
        int buttonsSignature;
        void RebuildButtons()
        {
            if (buttonPanel == null) return;
            int sig = 17;
            foreach (var b in Properties.Buttons) sig = sig * 31 + (b.GetHashCode() ^ (b.Visible ? 1 : 0) ^ (b.Enabled ? 2 : 0) ^ (int)b.Kind * 4 ^ (b.Caption?.GetHashCode() ?? 0));
            sig = sig * 31 + (Properties.ReadOnly ? 1 : 0);
            if (sig == buttonsSignature && buttonPanel.Controls.Count > 0) return;
            buttonsSignature = sig;
            buttonPanel.SuspendLayout();
            foreach (Control c in buttonPanel.Controls.Cast<Control>().ToArray()) c.Dispose();
            buttonPanel.Controls.Clear();
            int h = Math.Max(16, PreferredEditHeight);
            foreach (var b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                foreach (var face in ButtonFaces(b))
                {
                    var btn = b; var act = face.Value;
                    var img = b.ImageOptions.GetImage() ?? (b.Kind == ButtonPredefines.Glyph ? null : ButtonGlyphs.Get(face.Key));
                    string text = b.Kind == ButtonPredefines.Glyph ? (img != null ? string.Empty : b.Caption) : (img != null ? (b.Caption ?? string.Empty) : b.GetFaceText());
                    var wb = new Button
                    {
                        Text = text, Image = img, Enabled = b.Enabled && Enabled, FlatStyle = FlatStyle.Flat, Margin = Padding.Empty, Padding = Padding.Empty, TabStop = false,
                        Size = new Size(b.Width > 0 ? b.Width : Math.Max(h - 2, string.IsNullOrEmpty(text) ? h - 2 : TextRenderer.MeasureText(text, Font).Width + 8), h),
                        Tag = b, BackColor = SystemColors.Control,
                    };
                    wb.FlatAppearance.BorderColor = SystemColors.ControlDark;
                    wb.Click += (s, e) => act();
                    SharedToolTip.Set(wb, b.ToolTip, null, b.SuperTip);
                    buttonPanel.Controls.Add(wb);
                }
            }
            buttonPanel.ResumeLayout();
        }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); buttonsSignature = 0; RebuildButtons(); }
    }

    /// <summary>Small glyphs of the predefined editor buttons.</summary>
    internal static class ButtonGlyphs
    {
        static readonly Dictionary<ButtonPredefines, Bitmap> cache = new Dictionary<ButtonPredefines, Bitmap>();
        public static Image Get(ButtonPredefines kind)
        {
            Bitmap b;
            if (cache.TryGetValue(kind, out b)) return b;
            b = new Bitmap(11, 11);
            using (var g = Graphics.FromImage(b))
            using (var pen = new Pen(Color.FromArgb(60, 60, 60), 1.6f))
            using (var br = new SolidBrush(Color.FromArgb(60, 60, 60)))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                switch (kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: case ButtonPredefines.SpinDown:
                        g.FillPolygon(br, new[] { new Point(2, 4), new Point(9, 4), new Point(5, 8) }); break;
                    case ButtonPredefines.Up: case ButtonPredefines.SpinUp:
                        g.FillPolygon(br, new[] { new Point(2, 7), new Point(9, 7), new Point(5, 3) }); break;
                    case ButtonPredefines.Left: case ButtonPredefines.SpinLeft:
                        g.FillPolygon(br, new[] { new Point(7, 2), new Point(7, 9), new Point(3, 5) }); break;
                    case ButtonPredefines.Right: case ButtonPredefines.SpinRight:
                        g.FillPolygon(br, new[] { new Point(4, 2), new Point(4, 9), new Point(8, 5) }); break;
                    case ButtonPredefines.Ellipsis:
                        for (int i = 0; i < 3; i++) g.FillRectangle(br, 1 + i * 4, 7, 2, 2); break;
                    case ButtonPredefines.Plus: g.DrawLine(pen, 5.5f, 1, 5.5f, 10); g.DrawLine(pen, 1, 5.5f, 10, 5.5f); break;
                    case ButtonPredefines.Minus: g.DrawLine(pen, 1, 5.5f, 10, 5.5f); break;
                    case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear:
                        g.DrawLine(pen, 2, 2, 9, 9); g.DrawLine(pen, 9, 2, 2, 9); break;
                    case ButtonPredefines.OK: case ButtonPredefines.Apply: g.DrawLines(pen, new[] { new Point(1, 6), new Point(4, 9), new Point(10, 2) }); break;
                    case ButtonPredefines.Undo: g.DrawArc(pen, 2, 3, 7, 6, 180, 270); g.FillPolygon(br, new[] { new Point(0, 5), new Point(4, 5), new Point(2, 2) }); break;
                    case ButtonPredefines.Redo: g.DrawArc(pen, 2, 3, 7, 6, 90, 270); g.FillPolygon(br, new[] { new Point(7, 5), new Point(11, 5), new Point(9, 2) }); break;
                    case ButtonPredefines.Search: g.DrawEllipse(pen, 1, 1, 6, 6); g.DrawLine(pen, 6, 6, 10, 10); break;
                    case ButtonPredefines.Options: g.DrawEllipse(pen, 2, 2, 7, 7); g.FillEllipse(br, 4, 4, 3, 3); break;
                }
            }
            cache[kind] = b;
            return b;
        }
    }

    /// <summary>Editor with a drop-down (opened by its combo button, F4 or Alt+Down).</summary>
    public abstract class PopupBaseEdit : ButtonEdit
    {
        ToolStripDropDown dropDown;
        protected PopupBaseEdit()
        {
            textBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F4 || e.Alt && e.KeyCode == Keys.Down) { ShowPopup(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape && IsPopupOpen) { ClosePopup(); e.Handled = true; }
            };
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
        public bool IsPopupOpen => dropDown != null && dropDown.Visible;
        public event CancelEventHandler QueryPopUp { add => Properties.QueryPopUp += value; remove => Properties.QueryPopUp -= value; }
        public event EventHandler Popup { add => Properties.Popup += value; remove => Properties.Popup -= value; }
        public event EventHandler Closed { add => Properties.Closed += value; remove => Properties.Closed -= value; }
        public event EventHandler CloseUp;

        protected override void PerformButtonClick(EditorButton button)
        {
            if (button != null && (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) && button.Enabled) { if (IsPopupOpen) ClosePopup(); else ShowPopup(); }
            base.PerformButtonClick(button);
        }
        protected override void OnTextAreaClick() { if (!IsPopupOpen) ShowPopup(); }

        /// <summary>The control shown in the drop-down (built each time it opens).</summary>
        protected abstract Control CreatePopupControl();
        protected virtual void OnPopupClosed(Control content) { }

        public virtual void ShowPopup()
        {
            if (IsPopupOpen || !Enabled || Properties.ReadOnly && Properties.AllowDropDownWhenReadOnly == DefaultBoolean.False) return;
            if (!Properties.RaiseQueryPopUp(this)) return;
            var content = CreatePopupControl();
            if (content == null) return;
            if (content.Width < Width) content.Width = Width;
            if (!Properties.PopupFormSize.IsEmpty) content.Size = new Size(Math.Max(content.Width, Properties.PopupFormSize.Width), Properties.PopupFormSize.Height);
            dropDown = PopupHost.Show(this, content, (s, e) => { OnPopupClosed(content); CloseUp?.Invoke(this, EventArgs.Empty); Properties.RaiseClosed(this); });
            Properties.RaisePopup(this);
            content.Focus();
        }
        public virtual void ClosePopup() { if (dropDown != null && dropDown.Visible) dropDown.Close(); dropDown = null; }
    }

    /// <summary>Combo box: a text box with a list of items dropped down.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit() { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public event EventHandler SelectedIndexChanged { add => Properties.SelectedIndexChanged += value; remove => Properties.SelectedIndexChanged -= value; }
        public event EventHandler SelectedValueChanged { add => Properties.SelectedValueChanged += value; remove => Properties.SelectedValueChanged -= value; }
        int lastIndex = -1;

        /// <summary>Index of the edit value in Items (-1 when not in the list).</summary>
        public virtual int SelectedIndex
        {
            get { var v = EditValue; if (v == null) return -1; int i = Properties.Items.IndexOf(v); if (i < 0 && v is string s) for (int k = 0; k < Properties.Items.Count; k++) if (Properties.GetItemDisplayText(Properties.Items[k]) == s) return k; return i; }
            set
            {
                if (value >= Properties.Items.Count) return;
                EditValue = value < 0 ? null : Properties.Items[value];
            }
        }
        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : EditValue; }
            set => EditValue = value;
        }
        public override string DisplayText
        {
            get
            {
                var v = EditValue;
                string text = RepositoryItem.IsNullValue(v) ? Properties.NullText : Properties.Items.Contains(v) ? Properties.GetItemDisplayText(v) : Properties.DisplayFormat.GetDisplayText(v);
                return Properties.RaiseCustomDisplayText(this, v, text);
            }
        }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int i = SelectedIndex;
            if (i != lastIndex) { lastIndex = i; Properties.RaiseSelectedIndexChanged(this); }
        }
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            int i = SelectedIndex;
            if (i != lastIndex && lastIndex >= 0 && i < 0 && !Properties.Items.Contains(EditValue)) lastIndex = i;
        }
        protected override object ParseText(string text)
        {
            for (int k = 0; k < Properties.Items.Count; k++) if (Properties.GetItemDisplayText(Properties.Items[k]) == text) return Properties.Items[k];
            return base.ParseText(text);
        }
        protected override Control CreatePopupControl()
        {
            var list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            if (Properties.AppearanceDropDown.HasFont) list.Font = Properties.AppearanceDropDown.Font; else list.Font = Font;
            foreach (var item in Properties.Items) list.Items.Add(new DisplayItem(item, Properties.GetItemDisplayText(item)));
            if (Properties.Sorted) list.Sorted = true;
            int rows = Math.Max(1, Math.Min(Properties.DropDownRows, Math.Max(1, list.Items.Count)));
            list.Height = rows * (list.ItemHeight) + 4;
            list.Width = Width;
            int sel = SelectedIndex;
            if (sel >= 0 && !Properties.Sorted) list.SelectedIndex = sel;
            Action pick = () => { if (list.SelectedItem is DisplayItem d) { EditValue = d.Value; } ClosePopup(); };
            list.MouseClick += (s, e) => { if (list.IndexFromPoint(e.Location) >= 0) pick(); };
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { pick(); e.Handled = true; } else if (e.KeyCode == Keys.Escape) ClosePopup(); };
            return list;
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!Properties.AllowMouseWheel || Properties.ReadOnly || !ContainsFocus || Properties.Items.Count == 0) return;
            int i = SelectedIndex + (e.Delta > 0 ? -1 : 1);
            if (i >= 0 && i < Properties.Items.Count) SelectedIndex = i;
        }
        internal sealed class DisplayItem
        {
            public DisplayItem(object value, string text) { Value = value; Text = text; }
            public object Value { get; }
            public string Text { get; }
            public override string ToString() => Text;
        }
    }

    public class FontEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemFontEdit();
        public new RepositoryItemFontEdit Properties => (RepositoryItemFontEdit)base.Properties;
    }

    /// <summary>Combo box whose items have a value and a description; the edit value is the item's value.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
        public new int SelectedIndex
        {
            get { for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i; return -1; }
            set { if (value >= Properties.Items.Count) return; EditValue = value < 0 ? null : Properties.Items[value].Value; }
        }
        public new ImageComboBoxItem SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; }
            set => EditValue = value?.Value;
        }
        public override string DisplayText => Properties.GetDisplayText(EditValue);
        protected override object ParseText(string text)
        {
            foreach (ImageComboBoxItem i in Properties.Items) if (i.Description == text) return i.Value;
            return EditValue;
        }
        protected override Control CreatePopupControl()
        {
            var list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, Font = Font };
            // Only the descriptions are listed, so the drop-down shows no item images. A
            // DevExpress ImageComboBoxEdit draws each item's image from its image list.
            foreach (ImageComboBoxItem item in Properties.Items) list.Items.Add(new DisplayItem(item.Value, item.Description));
            list.Height = Math.Max(1, Math.Min(Properties.DropDownRows, Math.Max(1, list.Items.Count))) * list.ItemHeight + 4;
            list.SelectedIndex = SelectedIndex;
            list.MouseClick += (s, e) => { if (list.SelectedItem is DisplayItem d) EditValue = d.Value; ClosePopup(); };
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { if (list.SelectedItem is DisplayItem d) EditValue = d.Value; ClosePopup(); } };
            return list;
        }
    }

    /// <summary>Drop-down list of check boxes; the edit value is the checked values joined (or a flags enum value).</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        public CheckedComboBoxEdit() { Properties.TextEditStyle = TextEditStyles.Standard; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
        protected override bool TextEditable => false;
        public override object EditValue
        {
            get => base.EditValue;
            set { SyncItems(value); base.EditValue = value; }
        }
        void SyncItems(object value)
        {
            if (Properties.FlagsType != null && value != null && !(value is DBNull))
            {
                long v = Convert.ToInt64(value);
                foreach (var i in Properties.Items) i.CheckState = (v & Convert.ToInt64(i.Value)) != 0 ? CheckState.Checked : CheckState.Unchecked;
            }
            else if (value is string s)
            {
                var parts = s.Split(Properties.SeparatorChar).Select(p => p.Trim()).ToList();
                foreach (var i in Properties.Items) i.CheckState = parts.Contains(Convert.ToString(i.Value)) ? CheckState.Checked : CheckState.Unchecked;
            }
            else if (value == null || value is DBNull) foreach (var i in Properties.Items) i.CheckState = CheckState.Unchecked;
        }
        /// <summary>The edit value that stands for the checked items.</summary>
        object ValueFromItems()
        {
            var checkedItems = Properties.Items.Where(i => i.CheckState == CheckState.Checked).ToList();
            if (Properties.FlagsType != null)
            {
                long v = 0; foreach (var i in checkedItems) v |= Convert.ToInt64(i.Value);
                return Enum.ToObject(Properties.FlagsType, v);
            }
            return string.Join(Properties.SeparatorChar + " ", checkedItems.Select(i => Convert.ToString(i.Value)));
        }
        public override string DisplayText
        {
            get
            {
                string text = Properties.FlagsType != null ? Properties.GetDisplayText(EditValue)
                    : string.Join(Properties.SeparatorChar + " ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString()));
                return Properties.RaiseCustomDisplayText(this, EditValue, string.IsNullOrEmpty(text) ? Properties.NullText : text);
            }
        }
        public void CheckAll() { foreach (var i in Properties.Items) i.CheckState = CheckState.Checked; base.EditValue = ValueFromItems(); }
        public void SetEditValue(object value) => EditValue = value;
        protected override Control CreatePopupControl()
        {
            var list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, Font = Font };
            foreach (var item in Properties.Items) list.Items.Add(item.ToString(), item.CheckState == CheckState.Checked);
            list.Height = Math.Max(1, Math.Min(10, Math.Max(1, list.Items.Count))) * list.ItemHeight + 6;
            // Each check updates the edit value as soon as it is made. In DevExpress, the checks
            // made in the popup take effect only when the popup is closed with its OK button.
            list.ItemCheck += (s, e) =>
            {
                Properties.Items[e.Index].CheckState = e.NewValue;
                BeginInvoke((Action)(() => base.EditValue = ValueFromItems()));
            };
            return list;
        }
    }

    /// <summary>Date editor: text box plus a month calendar drop-down.</summary>
    public class DateEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        public event EventHandler SelectionChanged;
        public DateTime DateTime
        {
            get { var v = EditValue; if (v is DateTime d) return d; if (v is string s && DateTime.TryParse(s, out d)) return d; return DateTime.MinValue; }
            set => EditValue = value;
        }
        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            DateTime d;
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d) ? (object)d : EditValue;
        }
        protected override Control CreatePopupControl()
        {
            var cal = new MonthCalendar { MaxSelectionCount = 1 };
            var d = DateTime;
            if (d != DateTime.MinValue) { try { cal.SetDate(d); } catch (ArgumentException) { } }
            cal.DateSelected += (s, e) =>
            {
                var old = DateTime;
                var nd = e.Start.Date + (old == DateTime.MinValue ? TimeSpan.Zero : old.TimeOfDay);
                EditValue = nd;
                SelectionChanged?.Invoke(this, EventArgs.Empty);
                ClosePopup();
            };
            return cal;
        }
    }

    /// <summary>Time editor (DateTime value shown as a time).</summary>
    public class TimeEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeEdit();
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;
        public DateTime Time
        {
            get { var v = EditValue; if (v is DateTime d) return d; if (v is TimeSpan t) return DateTime.MinValue + t; if (v is string s && DateTime.TryParse(s, out d)) return d; return DateTime.MinValue; }
            set => EditValue = value;
        }
        /// <summary>
        /// This stub gives TimeEdit no spin behaviour, so its buttons only raise ButtonClick.
        /// DevExpress TimeEdit changes the time with its up and down spin buttons.
        /// </summary>
        protected override object ParseText(string text)
        {
            DateTime d;
            if (DateTime.TryParse(text, out d)) return d;
            TimeSpan t;
            if (TimeSpan.TryParse(text, out t)) return DateTime.Today + t;
            return EditValue;
        }
    }

    /// <summary>TimeSpan editor.</summary>
    public class TimeSpanEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeSpanEdit();
        public new RepositoryItemTimeSpanEdit Properties => (RepositoryItemTimeSpanEdit)base.Properties;
        public TimeSpan TimeSpan
        {
            get { var v = EditValue; if (v is TimeSpan t) return t; if (v is string s && TimeSpan.TryParse(s, out t)) return t; return TimeSpan.Zero; }
            set => EditValue = value;
        }
        protected override object ParseText(string text) { TimeSpan t; return TimeSpan.TryParse(text, out t) ? (object)t : EditValue; }
    }

    /// <summary>Numeric editor with up/down buttons; the value is a decimal.</summary>
    public class SpinEdit : ButtonEdit
    {
        public SpinEdit() { EditValueCore = 0m; UpdateDisplay(); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        public decimal Value
        {
            get { var v = EditValue; if (v == null || v is DBNull) return 0m; try { return Convert.ToDecimal(v, CultureInfo.CurrentCulture); } catch (Exception) { return 0m; } }
            set => EditValue = Properties.Clamp(value);
        }
        public override object EditValue
        {
            get => base.EditValue;
            set
            {
                if (value != null && !(value is DBNull) && !(value is string))
                {
                    try { value = Properties.Clamp(Convert.ToDecimal(value, CultureInfo.CurrentCulture)); } catch (Exception) { }
                }
                base.EditValue = value;
            }
        }
        protected override object ParseText(string text)
        {
            decimal d;
            if (decimal.TryParse(text, NumberStyles.Number, Properties.Mask.Culture ?? CultureInfo.CurrentCulture, out d)) return Properties.Clamp(Properties.IsFloatValue ? d : Math.Round(d));
            if (string.IsNullOrWhiteSpace(text) && Properties.AllowNullInput == DefaultBoolean.True) return null;
            return EditValue;
        }
        protected override IEnumerable<KeyValuePair<ButtonPredefines, Action>> ButtonFaces(EditorButton b)
        {
            if (b.Kind != ButtonPredefines.Combo) { foreach (var f in base.ButtonFaces(b)) yield return f; yield break; }
            yield return new KeyValuePair<ButtonPredefines, Action>(ButtonPredefines.SpinUp, () => { if (b.Enabled && !Properties.ReadOnly) Value = Value + Properties.Increment; base.PerformButtonClick(b); });
            yield return new KeyValuePair<ButtonPredefines, Action>(ButtonPredefines.SpinDown, () => { if (b.Enabled && !Properties.ReadOnly) Value = Value - Properties.Increment; base.PerformButtonClick(b); });
        }
        protected override void PerformButtonClick(EditorButton button)
        {
            if (button != null && button.Enabled && !Properties.ReadOnly)
            {
                if (button.Kind == ButtonPredefines.SpinUp || button.Kind == ButtonPredefines.Up || button.Kind == ButtonPredefines.SpinRight) { Value = Value + Properties.Increment; }
                else if (button.Kind == ButtonPredefines.SpinDown || button.Kind == ButtonPredefines.Down || button.Kind == ButtonPredefines.SpinLeft) { Value = Value - Properties.Increment; }
            }
            base.PerformButtonClick(button);
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (Properties.AllowMouseWheel && !Properties.ReadOnly && ContainsFocus) Value = Value + (e.Delta > 0 ? Properties.Increment : -Properties.Increment);
        }
        protected override string GetEditText() => Properties.EditFormat.IsEmpty && EditValue is decimal d ? d.ToString(CultureInfo.CurrentCulture) : base.GetEditText();
    }

    /// <summary>Multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        protected override bool IsMemo => true;
        public MemoEdit()
        {
            textBox.AcceptsReturn = true; textBox.ScrollBars = ScrollBars.Vertical; textBox.WordWrap = true;
            Size = new Size(100, 96);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        public string[] Lines { get => textBox.Lines; set => Text = string.Join(Environment.NewLine, value ?? new string[0]); }
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (textBox == null) return;
            textBox.ScrollBars = Properties.ScrollBars; textBox.WordWrap = Properties.WordWrap; textBox.AcceptsTab = Properties.AcceptsTab; textBox.AcceptsReturn = Properties.AcceptsReturn;
        }
    }
}
