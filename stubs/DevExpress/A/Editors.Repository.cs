// Stand-in for DevExpress (WinForms controls library): repository items, the settings and events that editors share (DevExpress.XtraEditors.Repository).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarSelectionMode { Single, Multiple }
    public enum ScrollThumbStyle { Rectangle, ArrowDownRight }

    /// <summary>Settings and events of an editor. An editor owns one (its Properties); grids and tree lists hold them to edit cells.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        int initCount;
        public RepositoryItem()
        {
            Appearance = new AppearanceObject(); AppearanceReadOnly = new AppearanceObject(); AppearanceDisabled = new AppearanceObject();
            AppearanceFocused = new AppearanceObject(); LookAndFeel = new UserLookAndFeel(this);
            DisplayFormat = new FormatInfo(); EditFormat = new FormatInfo();
        }

        /// <summary>The editor this item belongs to (null for items held by a grid).</summary>
        [Browsable(false)] public BaseEdit OwnerEdit { get; internal set; }
        public string Name { get; set; }
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");
        public object Tag { get; set; }
        public bool AutoHeight { get; set; } = true;
        bool readOnly;
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public DefaultBoolean AllowNullInput { get; set; }
        string nullText = string.Empty;
        public string NullText { get => nullText; set { nullText = value ?? string.Empty; OnPropertiesChanged(); } }
        public bool AllowMouseWheel { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public AccessibleRole AccessibleRole { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceReadOnly { get; }
        public AppearanceObject AppearanceDisabled { get; }
        public AppearanceObject AppearanceFocused { get; }
        public UserLookAndFeel LookAndFeel { get; }
        public FormatInfo DisplayFormat { get; }
        public FormatInfo EditFormat { get; }
        public int EditValueChangedDelay { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public ExportMode ExportMode { get; set; }
        public bool IsLoading => initCount > 0;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event ConvertEditValueEventHandler FormatEditValue;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event CancelEventHandler Validating;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler PropertiesChanged;

        object Sender => (object)OwnerEdit ?? this;
        protected internal void OnPropertiesChanged() { if (initCount == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// The event is raised here at once, whatever EditValueChangedFiringMode and
        /// EditValueChangedDelay say; in the library, Buffered mode raises EditValueChanged only
        /// after EditValueChangedDelay milliseconds without a further change.
        /// </summary>
        protected internal virtual void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender ?? Sender, EventArgs.Empty);
        protected internal virtual bool RaiseEditValueChanging(object sender, object oldValue, object newValue, out object finalValue)
        {
            finalValue = newValue;
            if (EditValueChanging == null) return true;
            var e = new ChangingEventArgs(oldValue, newValue);
            EditValueChanging(sender ?? Sender, e);
            finalValue = e.NewValue;
            return !e.Cancel;
        }
        protected internal void RaiseValidating(object sender, CancelEventArgs e) => Validating?.Invoke(sender ?? Sender, e);
        protected internal void RaiseMouseDown(object sender, MouseEventArgs e) => MouseDown?.Invoke(sender ?? Sender, e);
        protected internal void RaiseMouseUp(object sender, MouseEventArgs e) => MouseUp?.Invoke(sender ?? Sender, e);
        protected internal void RaiseClick(object sender) => Click?.Invoke(sender ?? Sender, EventArgs.Empty);
        protected internal void RaiseDoubleClick(object sender) => DoubleClick?.Invoke(sender ?? Sender, EventArgs.Empty);
        protected internal void RaiseEnter(object sender) => Enter?.Invoke(sender ?? Sender, EventArgs.Empty);
        protected internal void RaiseLeave(object sender) => Leave?.Invoke(sender ?? Sender, EventArgs.Empty);
        protected internal void RaiseKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender ?? Sender, e);
        protected internal void RaiseKeyPress(object sender, KeyPressEventArgs e) => KeyPress?.Invoke(sender ?? Sender, e);

        /// <summary>Value to text for the editor's input box (FormatEditValue may change it).</summary>
        protected internal object RaiseFormatEditValue(object sender, object value)
        {
            if (FormatEditValue == null) return value;
            var e = new ConvertEditValueEventArgs(value); FormatEditValue(sender ?? Sender, e); return e.Value;
        }
        protected internal object RaiseParseEditValue(object sender, object value, out bool handled)
        {
            handled = false;
            if (ParseEditValue == null) return value;
            var e = new ConvertEditValueEventArgs(value); ParseEditValue(sender ?? Sender, e); handled = e.Handled; return e.Value;
        }

        /// <summary>The text shown for a value: DisplayFormat applied, then CustomDisplayText.</summary>
        public virtual string GetDisplayText(object editValue) => GetDisplayText(DisplayFormat, editValue);
        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            string text = IsNullValue(editValue) ? NullText : FormatValue(format ?? DisplayFormat, editValue);
            return RaiseCustomDisplayText(null, editValue, text);
        }
        protected internal string RaiseCustomDisplayText(object sender, object value, string text)
        {
            if (CustomDisplayText == null) return text;
            var e = new CustomDisplayTextEventArgs(value, text);
            CustomDisplayText(sender ?? Sender, e);
            return e.DisplayText;
        }
        protected virtual string FormatValue(FormatInfo format, object value) => format.GetDisplayText(value);
        public static bool IsNullValue(object value) => value == null || value is DBNull;

        /// <summary>Copies the settings of another item of the same kind; events are copied as well.</summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            BeginUpdate();
            try
            {
                AutoHeight = item.AutoHeight; readOnly = item.readOnly; AllowNullInput = item.AllowNullInput; nullText = item.nullText;
                AllowMouseWheel = item.AllowMouseWheel; AllowFocused = item.AllowFocused; BorderStyle = item.BorderStyle; Tag = item.Tag;
                Appearance.Assign(item.Appearance); AppearanceReadOnly.Assign(item.AppearanceReadOnly); AppearanceDisabled.Assign(item.AppearanceDisabled); AppearanceFocused.Assign(item.AppearanceFocused);
                DisplayFormat.Assign(item.DisplayFormat); EditFormat.Assign(item.EditFormat);
                EditValueChangedDelay = item.EditValueChangedDelay; EditValueChangedFiringMode = item.EditValueChangedFiringMode;
                EditValueChanged = item.EditValueChanged; EditValueChanging = item.EditValueChanging; CustomDisplayText = item.CustomDisplayText;
                FormatEditValue = item.FormatEditValue; ParseEditValue = item.ParseEditValue; Validating = item.Validating;
                MouseDown = item.MouseDown; MouseUp = item.MouseUp; Click = item.Click; DoubleClick = item.DoubleClick; Enter = item.Enter; Leave = item.Leave; KeyDown = item.KeyDown; KeyPress = item.KeyPress;
            }
            finally { EndUpdate(); }
        }
        /// <summary>A new item of the same type with the same settings.</summary>
        public virtual RepositoryItem Clone()
        {
            var item = (RepositoryItem)Activator.CreateInstance(GetType());
            item.Assign(this);
            item.Name = Name;
            return item;
        }
        public object CloneComponent() => Clone();

        /// <summary>A new editor that uses a copy of these settings (for in-place editing).</summary>
        public virtual BaseEdit CreateEditor()
        {
            var edit = CreateEditorCore();
            edit.Properties.Assign(this);
            return edit;
        }
        protected virtual BaseEdit CreateEditorCore() => new TextEdit();

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; OnPropertiesChanged(); }
        public void BeginUpdate() { initCount++; }
        public void EndUpdate() { if (initCount > 0) initCount--; OnPropertiesChanged(); }
        public void CancelUpdate() { if (initCount > 0) initCount--; }
    }

    public enum ExportMode { Default, Value, DisplayText }

    /// <summary>Repository items of a grid or tree list.</summary>
    public class RepositoryItemCollection : CollectionBase, IEnumerable<RepositoryItem>
    {
        public RepositoryItem this[int index] => (RepositoryItem)List[index];
        public RepositoryItem this[string name] => this.FirstOrDefault(i => i.Name == name);
        public int Add(RepositoryItem item) => List.Contains(item) ? List.IndexOf(item) : List.Add(item);
        public RepositoryItem Add(string editorTypeName) { var t = typeof(RepositoryItem).Assembly.GetType("DevExpress.XtraEditors.Repository.RepositoryItem" + editorTypeName); var i = t == null ? new RepositoryItemTextEdit() : (RepositoryItem)Activator.CreateInstance(t); Add(i); return i; }
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(RepositoryItem item) => List.Remove(item);
        public bool Contains(RepositoryItem item) => List.Contains(item);
        public int IndexOf(RepositoryItem item) => List.IndexOf(item);
        public new IEnumerator<RepositoryItem> GetEnumerator() { foreach (RepositoryItem i in List) yield return i; }
    }

    public class TextEditAdvancedModeOptions
    {
        public DefaultBoolean AllowCaretAnimation { get; set; }
        public DefaultBoolean AllowSelectionAnimation { get; set; }
        public void Assign(TextEditAdvancedModeOptions o) { AllowCaretAnimation = o.AllowCaretAnimation; AllowSelectionAnimation = o.AllowSelectionAnimation; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit() { Mask = new MaskProperties(); MaskSettings = new MaskSettings(Mask); AdvancedModeOptions = new TextEditAdvancedModeOptions(); }
        public MaskProperties Mask { get; }
        public MaskSettings MaskSettings { get; }
        public bool UseMaskAsDisplayFormat { get => Mask.UseMaskAsDisplayFormat; set => Mask.UseMaskAsDisplayFormat = value; }
        public bool ValidateOnEnterKey { get; set; }
        public DefaultBoolean UseAdvancedMode { get; set; }
        public TextEditAdvancedModeOptions AdvancedModeOptions { get; }
        public CharacterCasing CharacterCasing { get; set; }
        public int MaxLength { get; set; }
        public char PasswordChar { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public string NullValuePrompt { get; set; }
        public bool ShowNullValuePromptWhenFocused { get; set; }
        public HorzAlignment HorizontalAlignment { get => Appearance.TextOptions.HAlignment; set => Appearance.TextOptions.HAlignment = value; }
        public event BeforeShowMenuEventHandler BeforeShowMenu;
        protected internal void RaiseBeforeShowMenu(object sender, BeforeShowMenuEventArgs e) => BeforeShowMenu?.Invoke(sender ?? this, e);

        protected override string FormatValue(FormatInfo format, object value)
        {
            if (format.FormatType == FormatType.None && string.IsNullOrEmpty(format.FormatString) && UseMaskAsDisplayFormat && Mask.MaskType == MaskType.Numeric && !string.IsNullOrEmpty(Mask.EditMask) && value is IFormattable f)
            {
                try { return f.ToString(Mask.EditMask, CultureInfo.CurrentCulture); } catch (FormatException) { }
            }
            return base.FormatValue(format, value);
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTextEdit t)
            {
                // AdvancedModeOptions is not copied here, so clones and editors from CreateEditor
                // keep its defaults; the library's Assign carries an item's settings over to the
                // copy.
                Mask.Assign(t.Mask); MaskSettings.Assign(t.MaskSettings); ValidateOnEnterKey = t.ValidateOnEnterKey; UseAdvancedMode = t.UseAdvancedMode;
                CharacterCasing = t.CharacterCasing; MaxLength = t.MaxLength; PasswordChar = t.PasswordChar; UseSystemPasswordChar = t.UseSystemPasswordChar;
                NullValuePrompt = t.NullValuePrompt; ShowNullValuePromptWhenFocused = t.ShowNullValuePromptWhenFocused; BeforeShowMenu = t.BeforeShowMenu;
            }
        }
        protected override BaseEdit CreateEditorCore() => new TextEdit();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection(() => IsLoading);
            if (GetType() == typeof(RepositoryItemButtonEdit)) Buttons.AddDefault(new EditorButton(ButtonPredefines.Ellipsis));
            Buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
        }
        public EditorButtonCollection Buttons { get; }
        TextEditStyles textEditStyle;
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }
        /// <summary>Index of the button that Enter presses (-1: none).</summary>
        public int ActionButtonIndex { get; set; } = -1;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        protected internal void RaiseButtonClick(object sender, EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(sender ?? this, e);
            ButtonClick?.Invoke(sender ?? this, e);
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemButtonEdit b)
            {
                Buttons.Clear();
                foreach (var btn in b.Buttons)
                {
                    var copy = new EditorButton(btn.Kind, btn.Caption, btn.Width, btn.Enabled, btn.Visible, btn.IsLeft, btn.ImageOptions, btn.Shortcut, btn.Appearance, null, null, null, btn.ToolTip, btn.Tag, btn.SuperTip, ToolTipAnchor.Default);
                    Buttons.Add(copy);
                }
                textEditStyle = b.textEditStyle; ButtonClick = b.ButtonClick; ButtonPressed = b.ButtonPressed;
            }
        }
        protected override BaseEdit CreateEditorCore() => new ButtonEdit();
    }

    public enum PopupWidthMode { Default, ContentWidth, UseEditorWidth }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; }
        public bool PopupSizeable { get; set; } = true;
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public PopupWidthMode PopupWidthMode { get; set; }
        public event CancelEventHandler BeforePopup;
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event EventHandler Closed;
        protected internal bool RaiseQueryPopUp(object sender)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(sender ?? this, e);
            if (!e.Cancel) QueryPopUp?.Invoke(sender ?? this, e);
            return !e.Cancel;
        }
        protected internal void RaisePopup(object sender) => Popup?.Invoke(sender ?? this, EventArgs.Empty);
        protected internal void RaiseClosed(object sender) => Closed?.Invoke(sender ?? this, EventArgs.Empty);
        public RepositoryItemPopupBase() { Buttons.AddDefault(new EditorButton(ButtonPredefines.Combo)); }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemPopupBase p)
            {
                // PopupWidthMode is not copied by this Assign, so a clone falls back to the
                // default width mode, unlike the library, whose Assign copies it.
                AllowDropDownWhenReadOnly = p.AllowDropDownWhenReadOnly; PopupSizeable = p.PopupSizeable; PopupFormSize = p.PopupFormSize; PopupFormMinSize = p.PopupFormMinSize;
                BeforePopup = p.BeforePopup; QueryPopUp = p.QueryPopUp; Popup = p.Popup; Closed = p.Closed;
            }
        }
    }

    /// <summary>Items of a combo box (any objects).</summary>
    public class ComboBoxItemCollection : CollectionBase, IEnumerable<object>
    {
        public event EventHandler CollectionChanged;
        int updates;
        public object this[int index] { get => List[index]; set => List[index] = value; }
        public int Add(object item) => List.Add(item);
        public void AddRange(object[] items) { BeginUpdate(); try { foreach (var i in items) List.Add(i); } finally { EndUpdate(); } }
        public void AddRange(ICollection items) { BeginUpdate(); try { foreach (var i in items) List.Add(i); } finally { EndUpdate(); } }
        public void Insert(int index, object item) => List.Insert(index, item);
        public void Remove(object item) => List.Remove(item);
        public bool Contains(object item) => List.Contains(item);
        public int IndexOf(object item) => List.IndexOf(item);
        public void BeginUpdate() => updates++;
        public void EndUpdate() { if (updates > 0) updates--; if (updates == 0) OnChanged(); }
        void OnChanged() { if (updates == 0) CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) => OnChanged();
        protected override void OnRemoveComplete(int index, object value) => OnChanged();
        protected override void OnSetComplete(int index, object oldValue, object newValue) => OnChanged();
        protected override void OnClearComplete() => OnChanged();
        public new IEnumerator<object> GetEnumerator() { foreach (var i in List) yield return i; }
    }


    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(); Items.CollectionChanged += (s, e) => OnPropertiesChanged(); AppearanceDropDown = new AppearanceObject(); }
        public ComboBoxItemCollection Items { get; }
        public bool Sorted { get; set; }
        public bool AutoComplete { get; set; } = true;
        public int DropDownRows { get; set; } = 7;
        public int DropDownItemHeight { get; set; }
        public AppearanceObject AppearanceDropDown { get; }
        public event CustomItemDisplayTextEventHandler CustomItemDisplayText;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public event EventHandler DrawItem;
        protected internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender ?? this, EventArgs.Empty); SelectedValueChanged?.Invoke(sender ?? this, EventArgs.Empty); }
        /// <summary>The text shown for an item of the list.</summary>
        public virtual string GetItemDisplayText(object item)
        {
            string text = item == null ? string.Empty : Convert.ToString(item, CultureInfo.CurrentCulture);
            if (CustomItemDisplayText == null) return text;
            var e = new CustomItemDisplayTextEventArgs(item, text);
            CustomItemDisplayText((object)OwnerEdit ?? this, e);
            return e.DisplayText;
        }
        public void ReinitializeItems() => OnPropertiesChanged();
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemComboBox c)
            {
                Items.BeginUpdate(); Items.Clear(); foreach (var i in c.Items) Items.Add(i); Items.EndUpdate();
                // DropDownItemHeight is not copied here, so a clone gets 0; the library's Assign
                // copies it along with the other combo box settings.
                Sorted = c.Sorted; AutoComplete = c.AutoComplete; DropDownRows = c.DropDownRows; AppearanceDropDown.Assign(c.AppearanceDropDown);
                CustomItemDisplayText = c.CustomItemDisplayText; SelectedIndexChanged = c.SelectedIndexChanged; SelectedValueChanged = c.SelectedValueChanged;
            }
        }
        protected override BaseEdit CreateEditorCore() => new ComboBoxEdit();
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index] => (ImageComboBoxItem)List[index];
        public ImageComboBoxItem GetItem(object value) { foreach (var o in List) if (o is ImageComboBoxItem i && Equals(i.Value, value)) return i; return null; }
        /// <summary>Adds one item per member of the enum (description = name, value = member).</summary>
        public void AddEnum(Type enumType) { BeginUpdate(); try { foreach (var v in Enum.GetValues(enumType)) Add(new ImageComboBoxItem(v.ToString(), v)); } finally { EndUpdate(); } }
        public void AddEnum<T>() => AddEnum(typeof(T));
        /// <summary>
        /// The second argument is ignored in this stub, so item values are always the enum members;
        /// in the library, true makes the items' values the members' integer values instead.
        /// </summary>
        public void AddEnum(Type enumType, bool addEnumeratorIntegerValues) => AddEnum(enumType);
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox() { }
        ImageComboBoxItemCollection items;
        public new ImageComboBoxItemCollection Items => items ?? (items = new ImageComboBoxItemCollection());
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            var item = Items.GetItem(editValue);
            return RaiseCustomDisplayText(null, editValue, item != null ? item.Description : IsNullValue(editValue) ? NullText : Convert.ToString(editValue));
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemImageComboBox c) { Items.BeginUpdate(); Items.Clear(); foreach (var i in c.Items) Items.Add(i); Items.EndUpdate(); SmallImages = c.SmallImages; LargeImages = c.LargeImages; }
        }
        protected override BaseEdit CreateEditorCore() => new ImageComboBoxEdit();
    }

    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
        public RepositoryItemFontEdit() { foreach (var f in FontFamily.Families) Items.Add(f.Name); }
        protected override BaseEdit CreateEditorCore() => new FontEdit();
    }

    /// <summary>Checked items of a CheckedComboBoxEdit.</summary>
    public class CheckedListBoxItemCollection : CollectionBase, IEnumerable<CheckedListBoxItem>
    {
        public event EventHandler CollectionChanged;
        public CheckedListBoxItem this[int index] => (CheckedListBoxItem)List[index];
        public CheckedListBoxItem this[object value] { get { foreach (CheckedListBoxItem i in List) if (Equals(i.Value, value)) return i; return null; } }
        public int Add(CheckedListBoxItem item) => List.Add(item);
        public int Add(object value) => List.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value));
        public int Add(object value, bool isChecked) => List.Add(new CheckedListBoxItem(value, isChecked));
        public int Add(object value, CheckState state) => List.Add(new CheckedListBoxItem(value, state));
        public int Add(object value, string description) => List.Add(new CheckedListBoxItem(value, description));
        public int Add(object value, string description, CheckState state, bool enabled) => List.Add(new CheckedListBoxItem(value, description, state, enabled));
        public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) Add(i); }
        public void AddRange(object[] items) { foreach (var i in items) Add(i); }
        public void Insert(int index, object value) => List.Insert(index, value as CheckedListBoxItem ?? new CheckedListBoxItem(value));
        public void Remove(object item) { if (item is CheckedListBoxItem c) List.Remove(c); else { var i = this[item]; if (i != null) List.Remove(i); } }
        public int IndexOf(object item) { if (item is CheckedListBoxItem c) return List.IndexOf(c); for (int i = 0; i < List.Count; i++) if (Equals(this[i].Value, item)) return i; return -1; }
        public bool Contains(object item) => IndexOf(item) >= 0;
        public void AddEnum(Type enumType) { foreach (var v in Enum.GetValues(enumType)) Add(new CheckedListBoxItem(v, v.ToString())); }
        public void AddEnum<T>() => AddEnum(typeof(T));
        public List<object> GetCheckedValues() => this.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();
        protected override void OnInsertComplete(int index, object value) => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnRemoveComplete(int index, object value) => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnClearComplete() => CollectionChanged?.Invoke(this, EventArgs.Empty);
        public new IEnumerator<CheckedListBoxItem> GetEnumerator() { foreach (CheckedListBoxItem i in List) yield return i; }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit() { Items = new CheckedListBoxItemCollection(); AppearanceDropDown = new AppearanceObject(); }
        public CheckedListBoxItemCollection Items { get; }
        public AppearanceObject AppearanceDropDown { get; }
        public char SeparatorChar { get; set; } = ',';
        public Type FlagsType { get; private set; }
        /// <summary>The edit value is a flags enum of this type; its members become the items.</summary>
        public void SetFlags(Type enumType)
        {
            FlagsType = enumType;
            Items.Clear();
            foreach (var v in Enum.GetValues(enumType)) if (Convert.ToInt64(v) != 0) Items.Add(new CheckedListBoxItem(v, v.ToString()));
        }
        public void SetFlags<T>() => SetFlags(typeof(T));
        /// <summary>One item per enum member, shown with the given text.</summary>
        public void AddEnum<T>(Func<T, string> displayText)
        {
            foreach (T v in Enum.GetValues(typeof(T))) Items.Add(new CheckedListBoxItem(v, displayText != null ? displayText(v) : v.ToString()));
        }
        public void AddEnum(Type enumType) => Items.AddEnum(enumType);
        public List<object> GetCheckedValues() => Items.GetCheckedValues();
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            string text;
            if (IsNullValue(editValue)) text = NullText;
            else if (FlagsType != null) text = string.Join(SeparatorChar + " ", Items.Where(i => (Convert.ToInt64(editValue) & Convert.ToInt64(i.Value)) != 0).Select(i => i.ToString()));
            else text = Convert.ToString(editValue);
            return RaiseCustomDisplayText(null, editValue, text);
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemCheckedComboBoxEdit c) { Items.Clear(); foreach (var i in c.Items) Items.Add(new CheckedListBoxItem(i.Value, i.Description, i.CheckState, i.Enabled)); SeparatorChar = c.SeparatorChar; FlagsType = c.FlagsType; }
        }
        protected override BaseEdit CreateEditorCore() => new CheckedComboBoxEdit();
    }

    /// <summary>
    /// This stub has no Assign override, so Clone and CreateEditor leave MinValue, MaxValue,
    /// SelectionMode, CalendarTimeEditing and CalendarTimeProperties at their defaults; the
    /// library's Assign copies them.
    /// </summary>
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { CalendarTimeProperties = new RepositoryItemTimeEdit(); DisplayFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = "d"; EditFormat.FormatType = FormatType.DateTime; EditFormat.FormatString = "d"; }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; }
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public CalendarSelectionMode SelectionMode { get; set; }
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MinValue;
        protected override BaseEdit CreateEditorCore() => new DateEdit();
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit() { DisplayFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = "T"; EditFormat.FormatType = FormatType.DateTime; EditFormat.FormatString = "T"; }
        protected override BaseEdit CreateEditorCore() => new TimeEdit();
    }

    /// <summary>
    /// AllowEditDays and AllowEditSeconds are not copied by Assign in this stub, so a clone or
    /// in-place editor gets true for both; the library's Assign copies them.
    /// </summary>
    public class RepositoryItemTimeSpanEdit : RepositoryItemButtonEdit
    {
        public bool AllowEditDays { get; set; } = true;
        public bool AllowEditSeconds { get; set; } = true;
        protected override BaseEdit CreateEditorCore() => new TimeSpanEdit();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemSpinEdit() { Buttons.Clear(); Buttons.AddDefault(new EditorButton(ButtonPredefines.Combo)); }
        public decimal Increment { get; set; } = 1m;
        public bool IsFloatValue { get; set; } = true;
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        /// <summary>The value kept within MinValue..MaxValue (no limits when both are 0).</summary>
        public decimal Clamp(decimal v)
        {
            if (MinValue == 0 && MaxValue == 0) return v;
            if (v < MinValue) v = MinValue;
            if (v > MaxValue) v = MaxValue;
            return v;
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemSpinEdit s) { Increment = s.Increment; IsFloatValue = s.IsFloatValue; MinValue = s.MinValue; MaxValue = s.MaxValue; }
        }
        protected override BaseEdit CreateEditorCore() => new SpinEdit();
    }

    /// <summary>
    /// Assign is not overridden in this stub, so LinesCount, ScrollBars, WordWrap, AcceptsReturn
    /// and AcceptsTab reset to their defaults on Clone and CreateEditor, while the library's Assign
    /// copies them.
    /// </summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public int LinesCount { get; set; }
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
        protected override BaseEdit CreateEditorCore() => new MemoEdit();
    }

    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
        public Size SvgImageSize { get; set; }
        public Color SvgColorChecked { get; set; }
        public Color SvgColorUnchecked { get; set; }
        public Color SvgColorGrayed { get; set; }
        public void Assign(CheckBoxOptions o) { Style = o.Style; SvgImageSize = o.SvgImageSize; SvgColorChecked = o.SvgColorChecked; SvgColorUnchecked = o.SvgColorUnchecked; SvgColorGrayed = o.SvgColorGrayed; }
    }

    public class CheckEditImageOptions : ImageOptions
    {
        public SvgImage SvgImageChecked { get; set; }
        public SvgImage SvgImageUnchecked { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public RepositoryItemCheckEdit() { CheckBoxOptions = new CheckBoxOptions(); ImageOptions = new CheckEditImageOptions(); }
        string caption = string.Empty;
        public string Caption { get => caption; set { caption = value ?? string.Empty; OnPropertiesChanged(); } }
        CheckStyles checkStyle;
        public CheckStyles CheckStyle { get => checkStyle; set { checkStyle = value; OnPropertiesChanged(); } }
        public CheckBoxOptions CheckBoxOptions { get; }
        public CheckEditImageOptions ImageOptions { get; }
        public HorzAlignment ContentAlignment { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
        public string DisplayValueChecked { get; set; }
        public string DisplayValueUnchecked { get; set; }
        public string DisplayValueGrayed { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public StyleIndeterminate NullStyle { get; set; }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        protected internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender ?? this, EventArgs.Empty); CheckStateChanged?.Invoke(sender ?? this, EventArgs.Empty); }

        /// <summary>Check state of an edit value (bool, ValueChecked/ValueUnchecked or null).</summary>
        public CheckState GetCheckState(object value)
        {
            if (IsNullValue(value)) return ValueGrayed == null && AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
            if (Equals(value, ValueChecked)) return CheckState.Checked;
            if (Equals(value, ValueUnchecked)) return CheckState.Unchecked;
            if (ValueGrayed != null && Equals(value, ValueGrayed)) return CheckState.Indeterminate;
            if (value is bool b) return b ? CheckState.Checked : CheckState.Unchecked;
            if (value is CheckState cs) return cs;
            try { return Convert.ToBoolean(value) ? CheckState.Checked : CheckState.Unchecked; } catch (Exception) { return CheckState.Unchecked; }
        }
        public object GetValueByState(CheckState state) => state == CheckState.Checked ? ValueChecked : state == CheckState.Unchecked ? ValueUnchecked : ValueGrayed;
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            var st = GetCheckState(editValue);
            string text = st == CheckState.Checked ? DisplayValueChecked ?? Localizer.Active.GetLocalizedString(StringId.CheckChecked)
                : st == CheckState.Unchecked ? DisplayValueUnchecked ?? Localizer.Active.GetLocalizedString(StringId.CheckUnchecked) : DisplayValueGrayed ?? string.Empty;
            return RaiseCustomDisplayText(null, editValue, text);
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemCheckEdit c)
            {
                // DisplayValueGrayed and ImageOptions are not copied here, so a clone shows an
                // empty text for the grayed state and has no check images; the library's Assign
                // copies both.
                caption = c.caption; checkStyle = c.checkStyle; CheckBoxOptions.Assign(c.CheckBoxOptions); ContentAlignment = c.ContentAlignment; GlyphAlignment = c.GlyphAlignment;
                RadioGroupIndex = c.RadioGroupIndex; DisplayValueChecked = c.DisplayValueChecked; DisplayValueUnchecked = c.DisplayValueUnchecked;
                ValueChecked = c.ValueChecked; ValueUnchecked = c.ValueUnchecked; ValueGrayed = c.ValueGrayed; AllowGrayed = c.AllowGrayed; NullStyle = c.NullStyle;
                CheckedChanged = c.CheckedChanged; CheckStateChanged = c.CheckStateChanged;
            }
        }
        protected override BaseEdit CreateEditorCore() => new CheckEdit();
    }

    /// <summary>
    /// OnText, OffText and ShowText are not copied by Assign in this stub, so a clone shows "On"
    /// and "Off" whatever the source item had; the library's Assign copies them.
    /// </summary>
    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        public string OnText { get; set; } = "On";
        public string OffText { get; set; } = "Off";
        public bool ShowText { get; set; } = true;
        protected override BaseEdit CreateEditorCore() => new ToggleSwitch();
    }

    /// <summary>
    /// The Show*Colors switches and StoreColorAsInteger are not copied by Assign in this stub, so
    /// they reset to their defaults on Clone and CreateEditor, unlike the library, which copies
    /// them.
    /// </summary>
    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public bool ShowSystemColors { get; set; } = true;
        public bool ShowWebColors { get; set; } = true;
        public bool ShowCustomColors { get; set; } = true;
        public bool StoreColorAsInteger { get; set; }
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            string text;
            if (IsNullValue(editValue)) text = NullText;
            else
            {
                var c = ColorEdit.ToColor(editValue);
                text = c.IsEmpty ? string.Empty : c.IsNamedColor ? c.Name : string.Format("{0}, {1}, {2}", c.R, c.G, c.B) + (c.A < 255 ? ", " + c.A : "");
            }
            return RaiseCustomDisplayText(null, editValue, text);
        }
        protected override BaseEdit CreateEditorCore() => new ColorEdit();
    }

    public class RepositoryItemColorPickEdit : RepositoryItemColorEdit
    {
        public Color AutomaticColor { get; set; } = Color.Black;
        protected override BaseEdit CreateEditorCore() => new ColorPickEdit();
    }


    /// <summary>
    /// There is no Assign override in this stub, so SizeMode, ShowMenu, PictureAlignment, the
    /// interpolation mode and the caption are not carried to clones or in-place editors; the
    /// library's Assign copies them.
    /// </summary>
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }
        public System.Drawing.Drawing2D.InterpolationMode PictureInterpolationMode { get; set; }
        public bool ShowMenu { get; set; } = true;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public PictureEditCaption Caption { get; } = new PictureEditCaption();
        public PictureAlignment PictureAlignment { get; set; }
        protected override BaseEdit CreateEditorCore() => new PictureEdit();
    }
    /// <summary>The caption text a picture edit shows over its image.</summary>
    public class PictureEditCaption
    {
        public string Text { get; set; }
        public System.Drawing.ContentAlignment Alignment { get; set; }
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    }
    public enum PictureAlignment { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    /// <summary>
    /// SizeMode is not copied by Assign in this stub, so a clone gets the default size mode; the
    /// library's Assign copies it.
    /// </summary>
    public class RepositoryItemImageEdit : RepositoryItemPopupBase
    {
        public PictureSizeMode SizeMode { get; set; }
        protected override BaseEdit CreateEditorCore() => new ImageEdit();
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        protected override BaseEdit CreateEditorCore() => new PopupContainerEdit();
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemPopupContainerEdit p) PopupControl = p.PopupControl;
        }
    }

    /// <summary>
    /// Assign is not overridden in this stub, so Minimum, Maximum, Step, PercentView and the colors
    /// reset to their defaults on Clone and CreateEditor; the library's Assign copies them.
    /// </summary>
    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Step { get; set; } = 10;
        public bool PercentView { get; set; } = true;
        public bool ShowTitle { get; set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            double v = 0; try { v = Convert.ToDouble(editValue ?? 0); } catch (Exception) { }
            string text = PercentView && Maximum > Minimum ? Math.Round(100.0 * (v - Minimum) / (Maximum - Minimum)) + "%" : v.ToString(CultureInfo.CurrentCulture);
            return RaiseCustomDisplayText(null, editValue, text);
        }
        protected override BaseEdit CreateEditorCore() => new ProgressBarControl();
    }

    public class RadioGroupItemCollection : CollectionBase, IEnumerable<RadioGroupItem>
    {
        public event EventHandler CollectionChanged;
        public RadioGroupItem this[int index] => (RadioGroupItem)List[index];
        public int Add(RadioGroupItem item) => List.Add(item);
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(RadioGroupItem item) => List.Remove(item);
        public int GetItemIndexByValue(object value) { for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value)) return i; return -1; }
        protected override void OnInsertComplete(int index, object value) => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnRemoveComplete(int index, object value) => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnClearComplete() => CollectionChanged?.Invoke(this, EventArgs.Empty);
        public new IEnumerator<RadioGroupItem> GetEnumerator() { foreach (RadioGroupItem i in List) yield return i; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items = new RadioGroupItemCollection(); Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public RadioGroupItemCollection Items { get; }
        public RadioGroupItemsLayout ItemsLayout { get; set; }
        public int Columns { get; set; }
        public Padding Padding { get; set; }
        public event EventHandler SelectedIndexChanged;
        protected internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender ?? this, EventArgs.Empty);
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            int i = Items.GetItemIndexByValue(editValue);
            return RaiseCustomDisplayText(null, editValue, i >= 0 ? Items[i].Description : Convert.ToString(editValue));
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemRadioGroup r) { Items.Clear(); foreach (var i in r.Items) Items.Add(i); ItemsLayout = r.ItemsLayout; Columns = r.Columns; }
        }
        protected override BaseEdit CreateEditorCore() => new RadioGroup();
    }

    public class RepositoryItemSearchControl : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 10;
        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 5;
        public bool ShowLabels { get; set; }
        public bool ShowValueToolTip { get; set; }
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
        public Orientation Orientation { get; set; }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            // Orientation, ShowValueToolTip and LabelAppearance are not copied here, so a clone
            // gets their defaults; the library's Assign copies them along with the range settings.
            if (item is RepositoryItemTrackBar t) { Minimum = t.Minimum; Maximum = t.Maximum; SmallChange = t.SmallChange; LargeChange = t.LargeChange; ShowLabels = t.ShowLabels; }
        }
        protected override BaseEdit CreateEditorCore() => new TrackBarControl();
    }

    /// <summary>
    /// Middle and ScrollThumbStyle are not copied by Assign in this stub, so a clone gets Middle 5
    /// and the first thumb style; the library's Assign copies them.
    /// </summary>
    public class RepositoryItemZoomTrackBar : RepositoryItemTrackBar
    {
        public int Middle { get; set; } = 5;
        public ScrollThumbStyle ScrollThumbStyle { get; set; }
        protected override BaseEdit CreateEditorCore() => new ZoomTrackBarControl();
    }

    /// <summary>Buttons of a search box.</summary>
    public class ClearButton : EditorButton { public ClearButton() : base(ButtonPredefines.Clear) { } }
    public class SearchButton : EditorButton { public SearchButton() : base(ButtonPredefines.Search) { } }
}

namespace DevExpress.XtraEditors
{
    public class CustomItemDisplayTextEventArgs : CustomDisplayTextEventArgs
    {
        public CustomItemDisplayTextEventArgs(object value, string displayText) : base(value, displayText) { Item = value; }
        /// <summary>The list item whose text is asked for.</summary>
        public object Item { get; }
    }
    public delegate void CustomItemDisplayTextEventHandler(object sender, CustomItemDisplayTextEventArgs e);
}
