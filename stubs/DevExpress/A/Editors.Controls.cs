// Stand-in for DevExpress (WinForms controls library): DevExpress.XtraEditors.Controls enums, event args, editor buttons, list items and the localizer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Localization;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraEditors.Controls
{
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, Minus, Plus, Redo, Undo, Delete, OK, DropDown, Search, Clear, Separator, Apply, Options }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum CheckBoxStyle { Default, Custom, Radio, CheckBox2, Flat, UltraFlat, Office2003, Office2010, RadioGlyph, SwitchWide, SvgCheckBox1, SvgCheckBox2, SvgCheckBox3, SvgRadio1, SvgRadio2, SvgRadioButton5, SvgToggle1, SvgToggle2, SvgToggle4, SvgToggleSwitch, SvgYesNo1, SvgSlider }
    public enum CheckStyles { Standard, Radio, Default, CheckBox, UserDefined, Style3D, CircleRadio, Style1, Style2 }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum ExceptionMode { Default, DisplayError, ThrowException, NoAction, Ignore }
    public enum FilterButtonShowMode { Default, Button, SmartTag }
    public enum PaintStyles { Default, Light }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum ProgressViewStyle { Solid, Broken }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch }
    public enum StyleIndeterminate { Unchecked, Inactive, Grayed, Checked }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum StringId
    {
        OK, Cancel, Remove, CheckChecked, CheckUnchecked, DefaultButtonToolTip, RemoveButtonToolTip, CancelButtonToolTip, CloseButtonToolTip,
        XtraMessageBoxOkButtonText, XtraMessageBoxCancelButtonText, XtraMessageBoxYesButtonText, XtraMessageBoxNoButtonText,
        XtraMessageBoxAbortButtonText, XtraMessageBoxRetryButtonText, XtraMessageBoxIgnoreButtonText,
        MessageBoxYesButtonText, MessageBoxNoButtonText, MessageBoxAbortButtonText
    }

    /// <summary>Captions of the editors' buttons and message boxes; Active can be replaced by the application.</summary>
    public class Localizer : XtraLocalizer<StringId>
    {
        static XtraLocalizer<StringId> active;
        public static XtraLocalizer<StringId> Active { get => active ?? (active = CreateDefaultLocalizer()); set => active = value; }
        public static XtraLocalizer<StringId> CreateDefaultLocalizer() => new Localizer();

        static readonly Dictionary<StringId, string> texts = new Dictionary<StringId, string>
        {
            { StringId.OK, "OK" }, { StringId.Cancel, "Cancel" }, { StringId.Remove, "Remove" },
            { StringId.CheckChecked, "Checked" }, { StringId.CheckUnchecked, "Unchecked" },
            { StringId.DefaultButtonToolTip, "" }, { StringId.RemoveButtonToolTip, "Remove" }, { StringId.CancelButtonToolTip, "Cancel" }, { StringId.CloseButtonToolTip, "Close" },
            { StringId.XtraMessageBoxOkButtonText, "OK" }, { StringId.XtraMessageBoxCancelButtonText, "Cancel" },
            { StringId.XtraMessageBoxYesButtonText, "Yes" }, { StringId.XtraMessageBoxNoButtonText, "No" },
            { StringId.XtraMessageBoxAbortButtonText, "Abort" }, { StringId.XtraMessageBoxRetryButtonText, "Retry" }, { StringId.XtraMessageBoxIgnoreButtonText, "Ignore" },
            { StringId.MessageBoxYesButtonText, "Yes" }, { StringId.MessageBoxNoButtonText, "No" }, { StringId.MessageBoxAbortButtonText, "Abort" },
        };
        public override string Language => "English";
        public override string GetLocalizedString(StringId id) { string s; return texts.TryGetValue(id, out s) ? s : id.ToString(); }
    }

    public class EditorButtonImageOptions : ImageOptions
    {
        public ImageLocation Location { get; set; }
    }

    /// <summary>A button of a ButtonEdit (and its descendants).</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; ImageOptions = new EditorButtonImageOptions(); Appearance = new AppearanceObject(); Shortcut = KeyShortcut.Empty; }
        public EditorButton(ButtonPredefines kind, string caption) : this(kind) { Caption = caption; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions,
            KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered, AppearanceObject appearancePressed, AppearanceObject appearanceDisabled,
            string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor) : this(kind, caption)
        {
            Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            if (imageOptions != null) ImageOptions = imageOptions;
            Shortcut = shortcut ?? KeyShortcut.Empty; ToolTip = toolTip; Tag = tag; SuperTip = superTip;
            if (appearance != null) Appearance.Assign(appearance);
        }
        public EditorButton(object tag, ButtonPredefines kind) : this(kind) { Tag = tag; }

        ButtonPredefines kind; bool visible = true, enabled = true; string caption = string.Empty;
        public ButtonPredefines Kind { get => kind; set { kind = value; OnChanged(); } }
        public string Caption { get => caption; set { caption = value ?? string.Empty; OnChanged(); } }
        public int Width { get; set; } = -1;
        public bool Enabled { get => enabled; set { enabled = value; OnChanged(); } }
        public bool Visible { get => visible; set { visible = value; OnChanged(); } }
        public bool IsLeft { get; set; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public object Tag { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public EditorButtonImageOptions ImageOptions { get; private set; }
        public Image Image { get => ImageOptions.Image; set { ImageOptions.Image = value; OnChanged(); } }
        public AppearanceObject Appearance { get; }
        public int Index => Collection?.IndexOf(this) ?? -1;
        public EditorButtonCollection Collection { get; internal set; }
        public event EventHandler Changed;
        /// <summary>Raised when the button is pressed (before the editor's ButtonClick).</summary>
        public event EventHandler Click;
        internal void RaiseClick(object sender) => Click?.Invoke(sender ?? this, EventArgs.Empty);
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); Collection?.OnButtonChanged(); }

        /// <summary>The caption shown on the face of the button.</summary>
        public string GetFaceText()
        {
            if (!string.IsNullOrEmpty(Caption) && Kind == ButtonPredefines.Glyph) return Caption;
            switch (Kind)
            {
                case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: case ButtonPredefines.SpinDown: return "▾";
                case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "▴";
                case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "◂";
                case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return "▸";
                case ButtonPredefines.Ellipsis: return "…";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "−";
                case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear: return "×";
                case ButtonPredefines.OK: case ButtonPredefines.Apply: return "✓";
                case ButtonPredefines.Undo: return "↶";
                case ButtonPredefines.Redo: return "↷";
                case ButtonPredefines.Search: return "⌕";
                case ButtonPredefines.Options: return "⚙";
                case ButtonPredefines.Separator: return "";
            }
            return Caption ?? string.Empty;
        }
    }

    /// <summary>Buttons of an editor. The editor's default button is replaced when the designer's AddRange (or Add while loading) brings the buttons.</summary>
    public class EditorButtonCollection : CollectionBase, IEnumerable<EditorButton>
    {
        readonly Func<bool> isLoading;
        EditorButton defaultButton;
        public EditorButtonCollection() : this(null) { }
        public EditorButtonCollection(Func<bool> isLoading) { this.isLoading = isLoading; }
        internal void AddDefault(EditorButton button) { Add(button); defaultButton = button; }
        void DropDefault()
        {
            if (defaultButton != null && Count == 1 && List[0] == defaultButton) List.RemoveAt(0);
            defaultButton = null;
        }
        public event EventHandler CollectionChanged;
        internal void OnButtonChanged() => CollectionChanged?.Invoke(this, EventArgs.Empty);
        public EditorButton this[int index] => (EditorButton)List[index];
        public int Add(EditorButton button) { if (isLoading != null && isLoading()) DropDefault(); return List.Add(button); }
        public void AddRange(EditorButton[] buttons) { DropDefault(); foreach (var b in buttons) List.Add(b); }
        public void Insert(int index, EditorButton button) => List.Insert(index, button);
        public void Remove(EditorButton button) => List.Remove(button);
        public bool Contains(EditorButton button) => List.Contains(button);
        public int IndexOf(EditorButton button) => List.IndexOf(button);
        public int VisibleCount => this.Count(b => b.Visible);
        public void Assign(EditorButtonCollection source) { Clear(); if (source != null) foreach (var b in source) Add(b); }
        protected override void OnInsertComplete(int index, object value) { ((EditorButton)value).Collection = this; OnButtonChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((EditorButton)value).Collection = null; OnButtonChanged(); }
        protected override void OnClearComplete() { defaultButton = null; OnButtonChanged(); }
        public new IEnumerator<EditorButton> GetEnumerator() { foreach (EditorButton b in List) yield return b; }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public ChangingEventArgs(object oldValue, object newValue, bool cancel) : base(cancel) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class ItemCheckingEventArgs : CancelEventArgs
    {
        public ItemCheckingEventArgs(int index, CheckState newValue, CheckState oldValue) { Index = index; NewValue = newValue; OldValue = oldValue; }
        public int Index { get; }
        public CheckState NewValue { get; set; }
        public CheckState OldValue { get; }
    }
    public delegate void ItemCheckingEventHandler(object sender, ItemCheckingEventArgs e);

    public class ProcessNewValueEventArgs : EventArgs
    {
        public ProcessNewValueEventArgs(object displayValue) { DisplayValue = displayValue; }
        public object DisplayValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);

    public class QueryDisplayTextEventArgs : EventArgs
    {
        public QueryDisplayTextEventArgs(object editValue, string displayText) { EditValue = editValue; DisplayText = displayText; }
        public object EditValue { get; }
        public string DisplayText { get; set; }
    }
    public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class BeforeShowMenuEventArgs : EventArgs
    {
        public BeforeShowMenuEventArgs(DXPopupMenu menu) { Menu = menu; }
        public DXPopupMenu Menu { get; }
        public bool RestoreMenu { get; set; }
        public Point Location { get; set; }
    }
    public delegate void BeforeShowMenuEventHandler(object sender, BeforeShowMenuEventArgs e);

    /// <summary>An item with a value and a description (shown text).</summary>
    public class ListBoxItem
    {
        public ListBoxItem() { }
        public ListBoxItem(object value) { Value = value; }
        public ListBoxItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public object Tag { get; set; }
        public override string ToString() => !string.IsNullOrEmpty(Description) ? Description : Convert.ToString(Value);
    }

    public class ComboBoxItem
    {
        public ComboBoxItem() { }
        public ComboBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() => Convert.ToString(Value);
        public override bool Equals(object obj) => obj is ComboBoxItem c ? Equals(c.Value, Value) : Equals(obj, Value);
        public override int GetHashCode() => Value?.GetHashCode() ?? 0;
    }

    public class CheckedListBoxItem : ListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) : base(value) { }
        public CheckedListBoxItem(object value, bool isChecked) : base(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, CheckState state) : base(value) { CheckState = state; }
        public CheckedListBoxItem(object value, string description) : base(value, description) { }
        public CheckedListBoxItem(object value, string description, CheckState state) : base(value, description) { CheckState = state; }
        public CheckedListBoxItem(object value, string description, CheckState state, bool enabled) : this(value, description, state) { Enabled = enabled; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Description)) return Description;
            if (Value is object[] arr) return string.Join(" ", arr.Select(Convert.ToString));
            return Convert.ToString(Value);
        }
    }

    public class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(object value) : base(value) { }
        public ImageComboBoxItem(string description, object value) : base(value) { Description = description; }
        public ImageComboBoxItem(string description, object value, int imageIndex) : this(description, value) { ImageIndex = imageIndex; }
        public ImageComboBoxItem(string description, int imageIndex) : this(description, (object)description, imageIndex) { }
        public string Description { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description ?? base.ToString();
    }

    public class ImageListBoxItem : ListBoxItem
    {
        public ImageListBoxItem() { }
        public ImageListBoxItem(object value) : base(value) { }
        public ImageListBoxItem(object value, int imageIndex) : base(value) { ImageIndex = imageIndex; }
        public ImageListBoxItem(object value, string description, int imageIndex) : base(value, description) { ImageIndex = imageIndex; }
        public int ImageIndex { get; set; } = -1;
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public RadioGroupItem(object value, string description, bool enabled, object tag) : this(value, description, enabled) { Tag = tag; }
        public RadioGroupItem(object value, string description, bool enabled, object tag, string accessibleName) : this(value, description, enabled, tag) { AccessibleName = accessibleName; }
        public string AccessibleName { get; set; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() => Description ?? Convert.ToString(Value);
    }

    /// <summary>A column of a LookUpEdit's drop-down list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; Caption = fieldName; }
        public LookUpColumnInfo(string fieldName, int width) : this(fieldName) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName) { Caption = caption; }
        public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, width) { Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, width, caption) { }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public bool Visible { get; set; } = true;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }

    public class LookUpColumnInfoCollection : CollectionBase, IEnumerable<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[int index] => (LookUpColumnInfo)List[index];
        public LookUpColumnInfo this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
        public int Add(LookUpColumnInfo column) => List.Add(column);
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
        public void Remove(LookUpColumnInfo column) => List.Remove(column);
        public int VisibleCount => this.Count(c => c.Visible);
        public new IEnumerator<LookUpColumnInfo> GetEnumerator() { foreach (LookUpColumnInfo c in List) yield return c; }
    }
}

namespace DevExpress.Utils.Localization
{
    /// <summary>Base of the string tables that answer an id with a caption.</summary>
    public abstract class XtraLocalizer<T> where T : struct
    {
        public virtual string Language => "English";
        public abstract string GetLocalizedString(T id);
    }
}
