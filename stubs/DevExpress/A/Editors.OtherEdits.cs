// Stand-in for DevExpress (WinForms controls library): check, toggle, radio, colour, picture, popup-container, progress, track-bar and look-up editors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Rows and field values of a data source (list, DataTable, DataView, BindingSource, IListSource).</summary>
    internal static class DataHelper
    {
        public static IList GetList(object dataSource)
        {
            if (dataSource == null) return new object[0];
            if (dataSource is DataTable dt) return dt.DefaultView;
            if (dataSource is IListSource ls) return ls.GetList();
            if (dataSource is IList l) return l;
            if (dataSource is IEnumerable e) return e.Cast<object>().ToList();
            return new[] { dataSource };
        }
        public static PropertyDescriptorCollection GetFields(IList list)
        {
            if (list is ITypedList tl) return tl.GetItemProperties(null);
            var t = list.GetType();
            var itemType = t.IsArray ? t.GetElementType() : t.GetInterfaces().Concat(new[] { t }).Where(i => i.IsGenericType && (i.GetGenericTypeDefinition() == typeof(IList<>) || i.GetGenericTypeDefinition() == typeof(IEnumerable<>))).Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
            if (itemType != null && itemType != typeof(object)) return TypeDescriptor.GetProperties(itemType);
            return list.Count > 0 && list[0] != null ? TypeDescriptor.GetProperties(list[0]) : new PropertyDescriptorCollection(new PropertyDescriptor[0]);
        }
        public static object GetValue(object row, string field)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(field)) return row;
            if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            if (row is DataRow dr) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            var p = TypeDescriptor.GetProperties(row).Find(field, true);
            return p?.GetValue(row);
        }
        public static bool SameValue(object a, object b)
        {
            if (a is DBNull) a = null; if (b is DBNull) b = null;
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            if (TextEdit.IsNumeric(a) && TextEdit.IsNumeric(b)) return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            return false;
        }
    }

    /// <summary>Check box (or radio button) editor.</summary>
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox checkBox;
        bool syncing;
        public CheckEdit()
        {
            checkBox = new CheckBox { Dock = DockStyle.Fill, AutoCheck = false, UseMnemonic = false };
            Controls.Add(checkBox);
            Forward(checkBox);
            checkBox.Click += (s, e) => { if (!Properties.ReadOnly) Toggle(); };
            EditValueCore = false;
            Size = DefaultSize;
            UpdateDisplay();
        }
        protected override Size DefaultSize => new Size(75, 19);
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public event EventHandler CheckedChanged { add => Properties.CheckedChanged += value; remove => Properties.CheckedChanged -= value; }
        public event EventHandler CheckStateChanged { add => Properties.CheckStateChanged += value; remove => Properties.CheckStateChanged -= value; }

        public bool Checked { get => CheckState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public CheckState CheckState
        {
            get => Properties.GetCheckState(EditValue);
            set => EditValue = Properties.GetValueByState(value);
        }
        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }
        /// <summary>Unchecked → checked (→ grayed when allowed) → unchecked; radio items only check.</summary>
        public virtual void Toggle()
        {
            if (IsRadio) { if (!Checked) Checked = true; return; }
            var st = CheckState;
            CheckState = st == CheckState.Unchecked ? CheckState.Checked : st == CheckState.Checked && Properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
        }
        bool IsRadio => Properties.CheckStyle == CheckStyles.Radio || Properties.CheckBoxOptions.Style == CheckBoxStyle.Radio || Properties.CheckBoxOptions.Style == CheckBoxStyle.SvgRadio1 || Properties.CheckBoxOptions.Style == CheckBoxStyle.SvgRadio2 || Properties.RadioGroupIndex >= 0;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (var other in Parent.Controls.OfType<CheckEdit>())
                    if (other != this && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex && other.Checked) other.Checked = false;
            Properties.RaiseCheckedChanged(this);
        }
        protected override void UpdateDisplay()
        {
            if (checkBox == null || syncing) return;
            syncing = true;
            try
            {
                checkBox.Text = Properties.Caption;
                checkBox.CheckState = CheckState;
                checkBox.Appearance = System.Windows.Forms.Appearance.Normal;
                checkBox.Enabled = Enabled;
                var ca = Properties.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : Properties.GlyphAlignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                checkBox.CheckAlign = ca;
                checkBox.TextAlign = Properties.ContentAlignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter : Properties.ContentAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
                var a = Properties.Appearance;
                if (a.HasFont) checkBox.Font = a.Font;
                if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) checkBox.ForeColor = a.ForeColor;
                if (a.Options.UseBackColor && !a.BackColor.IsEmpty) checkBox.BackColor = a.BackColor;
            }
            finally { syncing = false; }
        }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); UpdateDisplay(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); checkBox.Focus(); }
    }

    /// <summary>On/off switch (a check editor showing OnText/OffText).</summary>
    public class ToggleSwitch : CheckEdit
    {
        public ToggleSwitch() { base.Properties.Caption = Properties.OffText; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemToggleSwitch();
        public new RepositoryItemToggleSwitch Properties => (RepositoryItemToggleSwitch)base.Properties;
        public bool IsOn { get => Checked; set => Checked = value; }
        public event EventHandler Toggled;
        protected override void OnEditValueChanged()
        {
            if (Properties.ShowText) base.Properties.Caption = Checked ? Properties.OnText : Properties.OffText;
            base.OnEditValueChanged();
            Toggled?.Invoke(this, EventArgs.Empty);
        }
        protected override void OnPropertiesChanged()
        {
            if (Properties.ShowText && base.Properties.Caption != (Checked ? Properties.OnText : Properties.OffText)) base.Properties.Caption = Checked ? Properties.OnText : Properties.OffText;
            base.OnPropertiesChanged();
        }
    }

    /// <summary>Radio buttons for the items; the edit value is the selected item's value.</summary>
    public class RadioGroup : BaseEdit
    {
        readonly FlowLayoutPanel panel;
        bool building;
        int lastIndex = -1;
        public RadioGroup()
        {
            panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = true, AutoScroll = false };
            Controls.Add(panel);
            Size = new Size(100, 96);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        public event EventHandler SelectedIndexChanged { add => Properties.SelectedIndexChanged += value; remove => Properties.SelectedIndexChanged -= value; }
        public int SelectedIndex
        {
            get => Properties.Items.GetItemIndexByValue(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int i = SelectedIndex;
            if (i != lastIndex) { lastIndex = i; Properties.RaiseSelectedIndexChanged(this); }
        }
        protected override void OnPropertiesChanged() { Rebuild(); base.OnPropertiesChanged(); }
        void Rebuild()
        {
            if (panel == null) return;
            building = true;
            panel.SuspendLayout();
            panel.Controls.Clear();
            bool flow = Properties.ItemsLayout == RadioGroupItemsLayout.Flow || Properties.Columns > 1;
            panel.FlowDirection = flow ? FlowDirection.LeftToRight : FlowDirection.TopDown;
            int n = Properties.Items.Count;
            int cols = Properties.Columns > 0 ? Properties.Columns : (flow ? n : 1);
            for (int i = 0; i < n; i++)
            {
                var item = Properties.Items[i];
                if (!item.Visible) continue;
                int idx = i;
                var rb = new RadioButton { Text = item.Description, AutoSize = !flow || Properties.Columns <= 0, Enabled = item.Enabled && Enabled && !Properties.ReadOnly, Margin = new Padding(3, 1, 3, 1), Tag = item };
                if (flow && Properties.Columns > 0) rb.Width = Math.Max(20, (Width - 8) / cols - 6);
                if (Properties.Appearance.HasFont) rb.Font = Properties.Appearance.Font;
                rb.CheckedChanged += (s, e) => { if (!building && rb.Checked) SelectedIndex = idx; };
                panel.Controls.Add(rb);
            }
            panel.ResumeLayout();
            building = false;
            UpdateDisplay();
        }
        protected override void UpdateDisplay()
        {
            if (panel == null || building) return;
            building = true;
            int sel = SelectedIndex;
            foreach (RadioButton rb in panel.Controls) rb.Checked = sel >= 0 && rb.Tag == Properties.Items[sel];
            building = false;
        }
    }

    /// <summary>Colour editor: the colour's name and a swatch; the button opens the colour dialog.</summary>
    public class ColorEdit : PopupBaseEdit
    {
        public ColorEdit() { EditValueCore = Color.Empty; Properties.TextEditStyle = TextEditStyles.Standard; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorEdit();
        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;
        public event EventHandler ColorChanged;
        public Color Color { get => ToColor(EditValue); set => EditValue = Properties.StoreColorAsInteger ? (object)value.ToArgb() : value; }
        internal static Color ToColor(object v)
        {
            if (v is Color c) return c;
            if (v is int i) return Color.FromArgb(i);
            if (v is string s && s.Length > 0) { try { return (Color)new ColorConverter().ConvertFromString(s); } catch (Exception) { } }
            return Color.Empty;
        }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ColorChanged?.Invoke(this, EventArgs.Empty); }
        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
            if (textBox == null) return;
            var c = Color;
            // The whole text box is painted in the colour, with white or black text chosen by
            // brightness, for example white on navy. DevExpress's ColorEdit draws a small swatch
            // beside the colour name instead.
            if (!c.IsEmpty && c.A > 0) { textBox.BackColor = Color.FromArgb(255, c); textBox.ForeColor = c.GetBrightness() < 0.5f ? Color.White : Color.Black; }
            else { textBox.BackColor = SystemColors.Window; textBox.ForeColor = SystemColors.WindowText; }
        }
        protected override object ParseText(string text) { var c = ToColor(text); return c.IsEmpty && text.Length > 0 ? EditValue : (object)c; }
        public override void ShowPopup()
        {
            if (!Enabled || Properties.ReadOnly) return;
            if (!Properties.RaiseQueryPopUp(this)) return;
            // The button opens the Windows ColorDialog as a modal dialog. DevExpress's ColorEdit
            // drops down its own palette popup with tabs of custom, web and system colours.
            using (var dlg = new ColorDialog { Color = Color.IsEmpty ? Color.Black : Color, FullOpen = Properties.ShowCustomColors })
            {
                Properties.RaisePopup(this);
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK) Color = dlg.Color;
                Properties.RaiseClosed(this);
            }
        }
        protected override Control CreatePopupControl() => null;
    }

    public class ColorPickEdit : ColorEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorPickEdit();
        public new RepositoryItemColorPickEdit Properties => (RepositoryItemColorPickEdit)base.Properties;
    }

    public static class ColorPickEditRepositoryItemRegistrator
    {
        /// <summary>
        /// Register has an empty body here. DevExpress's registrator adds the colour pick editor to
        /// the editor registry so that it can be used as a repository item.
        /// </summary>
        public static void Register() { }
    }

    /// <summary>Picture editor on a PictureBox; the edit value is an Image (byte[] is read as an image).</summary>
    public class PictureEdit : BaseEdit
    {
        readonly PictureBox pictureBox;
        SvgImage svgImage;
        public PictureEdit()
        {
            pictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            Controls.Add(pictureBox);
            Forward(pictureBox);
            Size = new Size(100, 96);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        public Image Image
        {
            get { var v = EditValue; if (v is Image i) return i; if (v is byte[] b && b.Length > 0) { try { return Image.FromStream(new System.IO.MemoryStream(b)); } catch (Exception) { } } return null; }
            set => EditValue = value;
        }
        public SvgImage SvgImage { get => svgImage; set { svgImage = value; if (value != null) EditValue = value.Render(Size.IsEmpty ? new Size(96, 96) : Size); } }
        protected override void UpdateDisplay() { if (pictureBox != null) pictureBox.Image = Image; }
        protected override void OnPropertiesChanged()
        {
            if (pictureBox == null) return;
            // Squeeze falls to the default Zoom, and StretchHorizontal and StretchVertical both
            // stretch in both directions. In DevExpress, Squeeze shows an image that fits at its
            // natural size and only shrinks a larger one, and the other two stretch along one axis
            // only.
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Stretch: case PictureSizeMode.StretchHorizontal: case PictureSizeMode.StretchVertical: pictureBox.SizeMode = PictureBoxSizeMode.StretchImage; break;
                case PictureSizeMode.Clip: pictureBox.SizeMode = PictureBoxSizeMode.Normal; break;
                default: pictureBox.SizeMode = PictureBoxSizeMode.Zoom; break;
            }
            pictureBox.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            if (Properties.Appearance.Options.UseBackColor && !Properties.Appearance.BackColor.IsEmpty) pictureBox.BackColor = Properties.Appearance.BackColor;
            base.OnPropertiesChanged();
        }
    }

    /// <summary>Image editor with a drop-down showing the picture.</summary>
    public class ImageEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageEdit();
        public new RepositoryItemImageEdit Properties => (RepositoryItemImageEdit)base.Properties;
        public Image Image { get => EditValue as Image; set => EditValue = value; }
        protected override bool TextEditable => false;
        public override string DisplayText => Image != null ? "(Image)" : Properties.NullText;
        protected override Control CreatePopupControl() => new PictureBox { Image = Image, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(Math.Max(Width, 160), 160) };
    }

    /// <summary>Editor whose drop-down is a PopupContainerControl of the form.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        Control oldParent;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;
        public event QueryDisplayTextEventHandler QueryDisplayText;
        public event EventHandler QueryResultValue;
        protected override bool TextEditable => false;
        public override string DisplayText
        {
            get
            {
                string text = base.DisplayText;
                if (QueryDisplayText == null) return text;
                var e = new QueryDisplayTextEventArgs(EditValue, text);
                QueryDisplayText(this, e);
                return e.DisplayText;
            }
        }
        protected override Control CreatePopupControl()
        {
            var c = Properties.PopupControl;
            if (c == null) return null;
            c.OwnerEdit = this;
            oldParent = c.Parent;
            c.Parent?.Controls.Remove(c);
            return c;
        }
        protected override void OnPopupClosed(Control content)
        {
            content.Visible = false;
            // QueryResultValue carries empty EventArgs here, so a handler cannot hand back a
            // value. In DevExpress this event passes QueryResultValueEventArgs, and the Value a
            // handler sets there becomes the edit value.
            QueryResultValue?.Invoke(this, EventArgs.Empty);
            UpdateDisplay();
        }
    }

    /// <summary>Progress bar; Position is the edit value.</summary>
    public class ProgressBarControl : BaseEdit
    {
        readonly ProgressBar bar;
        public ProgressBarControl()
        {
            bar = new ProgressBar { Dock = DockStyle.Fill };
            Controls.Add(bar);
            EditValueCore = 0;
            Size = new Size(100, 18);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        public int Position { get { try { return Convert.ToInt32(EditValue ?? 0); } catch (Exception) { return 0; } } set => EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); }
        public void Increment(int step) => Position += step;
        public void PerformStep() => Position += Properties.Step;
        protected override void UpdateDisplay()
        {
            if (bar == null) return;
            bar.Minimum = Properties.Minimum; bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Position));
            bar.Style = Properties.ProgressViewStyle == ProgressViewStyle.Broken ? ProgressBarStyle.Blocks : ProgressBarStyle.Continuous;
        }
    }

    /// <summary>Track bar; Value is the edit value.</summary>
    public class TrackBarControl : BaseEdit
    {
        protected readonly TrackBar bar;
        bool syncing;
        public TrackBarControl()
        {
            bar = new TrackBar { Dock = DockStyle.Fill, TickStyle = TickStyle.BottomRight };
            Controls.Add(bar);
            Forward(bar);
            bar.ValueChanged += (s, e) => { if (!syncing) Value = bar.Value; };
            EditValueCore = 0;
            Size = new Size(104, 45);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTrackBar();
        public new RepositoryItemTrackBar Properties => (RepositoryItemTrackBar)base.Properties;
        public int Value { get { try { return Convert.ToInt32(EditValue ?? 0); } catch (Exception) { return 0; } } set => EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); }
        public event ButtonPressedEventHandler ButtonPressed;
        protected override void UpdateDisplay()
        {
            if (bar == null) return;
            syncing = true;
            try
            {
                bar.Minimum = Properties.Minimum; bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
                bar.SmallChange = Math.Max(1, Properties.SmallChange); bar.LargeChange = Math.Max(1, Properties.LargeChange);
                bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Value));
                bar.Enabled = Enabled && !Properties.ReadOnly;
            }
            finally { syncing = false; }
        }
        protected override void OnPropertiesChanged() { UpdateDisplay(); base.OnPropertiesChanged(); }
    }

    public class ZoomTrackBarControl : TrackBarControl
    {
        public ZoomTrackBarControl() { bar.TickStyle = TickStyle.None; Height = 23; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemZoomTrackBar();
        public new RepositoryItemZoomTrackBar Properties => (RepositoryItemZoomTrackBar)base.Properties;
        public new BorderStyles BorderStyle { get => Properties.BorderStyle; set => Properties.BorderStyle = value; }
    }

    /// <summary>Shows an SVG image.</summary>
    public class SvgImageBox : Control, ISupportInitialize
    {
        SvgImage svgImage;
        public SvgImageBox() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }
        public SvgImage SvgImage { get => svgImage; set { svgImage = value; Invalidate(); } }
        public SvgImageSizeMode SizeMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (svgImage == null || Width <= 0 || Height <= 0) return;
            double w = svgImage.Width, h = svgImage.Height;
            Size size = ClientSize;
            if (SizeMode != SvgImageSizeMode.Stretch && w > 0 && h > 0)
            {
                double k = Math.Min(size.Width / w, size.Height / h);
                if (SizeMode == SvgImageSizeMode.Clip || SizeMode == SvgImageSizeMode.Squeeze && k > 1) k = 1;
                size = new Size(Math.Max(1, (int)(w * k)), Math.Max(1, (int)(h * k)));
            }
            var img = svgImage.Render(size);
            e.Graphics.DrawImage(img, (Width - size.Width) / 2, (Height - size.Height) / 2, size.Width, size.Height);
        }
    }

    /// <summary>Base of the editors that pick a row of a data source: the edit value is the ValueMember of the row, the text its DisplayMember.</summary>
    public abstract class LookUpEditBase : PopupBaseEdit
    {
        protected LookUpEditBase() { }
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;
        public event ProcessNewValueEventHandler ProcessNewValue { add => Properties.ProcessNewValue += value; remove => Properties.ProcessNewValue -= value; }
        public object GetSelectedDataRow() => Properties.GetRowByKeyValue(EditValue);
        public override string DisplayText
        {
            get
            {
                var row = Properties.GetRowByKeyValue(EditValue);
                string text = row != null ? Convert.ToString(DataHelper.GetValue(row, Properties.DisplayMember), CultureInfo.CurrentCulture)
                    : RepositoryItem.IsNullValue(EditValue) ? Properties.NullText : Properties.DisplayFormat.GetDisplayText(EditValue);
                return Properties.RaiseCustomDisplayText(this, EditValue, text);
            }
        }
        protected override object ParseText(string text)
        {
            foreach (var row in Properties.Rows)
                if (Convert.ToString(DataHelper.GetValue(row, Properties.DisplayMember), CultureInfo.CurrentCulture) == text) return Properties.KeyOf(row);
            if (string.IsNullOrEmpty(text)) return null;
            var e = new ProcessNewValueEventArgs(text);
            Properties.RaiseProcessNewValue(this, e);
            return e.Handled ? e.DisplayValue : EditValue;
        }
        protected override Control CreatePopupControl()
        {
            var rows = Properties.Rows;
            var grid = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, HeaderStyle = ColumnHeaderStyle.Nonclickable, Font = Font };
            var cols = Properties.PopupColumns();
            foreach (var c in cols) grid.Columns.Add(c.Caption, Math.Max(40, c.Width));
            if (!Properties.ShowHeaderCore) grid.HeaderStyle = ColumnHeaderStyle.None;
            int sel = -1, i = 0;
            foreach (var row in rows)
            {
                var li = new ListViewItem(cols.Select(c => Convert.ToString(DataHelper.GetValue(row, c.FieldName), CultureInfo.CurrentCulture) ?? string.Empty).ToArray()) { Tag = row };
                grid.Items.Add(li);
                if (DataHelper.SameValue(Properties.KeyOf(row), EditValue)) sel = i;
                i++;
            }
            if (sel >= 0) { grid.Items[sel].Selected = true; grid.Items[sel].Focused = true; }
            int width = Math.Max(Width, grid.Columns.Cast<ColumnHeader>().Sum(c => c.Width) + 24);
            // The popup height follows the row count, limited to the range 60 to 300 pixels. For
            // example, 5 rows with a 13-pixel font give (5+2)*19 = 133. DropDownRows plays no part
            // here, whereas in DevExpress it sets how many rows the drop-down shows (7 by
            // default).
            grid.Size = new Size(width, Math.Min(300, Math.Max(60, (grid.Items.Count + 2) * (Font.Height + 6))));
            Action pick = () => { if (grid.SelectedItems.Count > 0) EditValue = Properties.KeyOf(grid.SelectedItems[0].Tag); ClosePopup(); };
            // A single click picks the selected row, and so does Enter. There is no incremental
            // search by typing, which DevExpress's LookUpEdit offers through its SearchMode
            // setting.
            grid.MouseClick += (s, e) => pick();
            grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { pick(); e.Handled = true; } };
            return grid;
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        public LookUpEdit() { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
        /// <summary>Index of the selected row in the data source.</summary>
        public int ItemIndex
        {
            get { int i = 0; foreach (var row in Properties.Rows) { if (DataHelper.SameValue(Properties.KeyOf(row), EditValue)) return i; i++; } return -1; }
            set { var rows = Properties.Rows; EditValue = value >= 0 && value < rows.Count ? Properties.KeyOf(rows[value]) : null; }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors;

    /// <summary>Settings of the look-up editors: data source, value and display members.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        public object DataSource { get => dataSource; set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get; set; } = string.Empty;
        public string ValueMember { get; set; } = string.Empty;
        public BestFitMode BestFitMode { get; set; }
        public event ProcessNewValueEventHandler ProcessNewValue;
        protected internal void RaiseProcessNewValue(object sender, ProcessNewValueEventArgs e) => ProcessNewValue?.Invoke(sender ?? this, e);
        internal IList Rows => DataHelper.GetList(dataSource);
        internal object KeyOf(object row) => string.IsNullOrEmpty(ValueMember) ? row : DataHelper.GetValue(row, ValueMember);
        internal object GetRowByKeyValue(object key)
        {
            if (RepositoryItem.IsNullValue(key)) return null;
            foreach (var row in Rows) if (DataHelper.SameValue(KeyOf(row), key)) return row;
            return null;
        }
        internal virtual bool ShowHeaderCore => true;
        internal virtual List<LookUpColumnInfo> PopupColumns()
        {
            var fields = DataHelper.GetFields(Rows);
            var cols = new List<LookUpColumnInfo>();
            if (!string.IsNullOrEmpty(DisplayMember)) cols.Add(new LookUpColumnInfo(DisplayMember, 100, DisplayMember));
            else foreach (PropertyDescriptor p in fields) if (p.PropertyType == typeof(string) || p.PropertyType.IsPrimitive || p.PropertyType == typeof(decimal)) cols.Add(new LookUpColumnInfo(p.Name, 80, p.DisplayName));
            if (cols.Count == 0) cols.Add(new LookUpColumnInfo(string.Empty, 100, string.Empty));
            return cols;
        }
        public object GetDataSourceRowByKeyValue(object keyValue) => GetRowByKeyValue(keyValue);
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            var row = GetRowByKeyValue(editValue);
            string text = row != null ? Convert.ToString(DataHelper.GetValue(row, DisplayMember), CultureInfo.CurrentCulture) : IsNullValue(editValue) ? NullText : Convert.ToString(editValue);
            return RaiseCustomDisplayText(null, editValue, text);
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemLookUpEditBase l) { dataSource = l.dataSource; DisplayMember = l.DisplayMember; ValueMember = l.ValueMember; ProcessNewValue = l.ProcessNewValue; }
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit() { Columns = new LookUpColumnInfoCollection(); }
        public LookUpColumnInfoCollection Columns { get; }
        public bool ShowFooter { get; set; } = true;
        public bool ShowHeader { get; set; } = true;
        public SearchMode SearchMode { get; set; }
        public int DropDownRows { get; set; } = 7;
        internal override bool ShowHeaderCore => ShowHeader;
        /// <summary>One column per field of the data source.</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            foreach (PropertyDescriptor p in DataHelper.GetFields(Rows)) Columns.Add(new LookUpColumnInfo(p.Name, 80, p.DisplayName));
        }
        public void ForceInitialize() { if (Columns.Count == 0) PopulateColumns(); }
        internal override List<LookUpColumnInfo> PopupColumns() => Columns.Count > 0 ? Columns.Where(c => c.Visible).ToList() : base.PopupColumns();
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemLookUpEdit l) { Columns.Clear(); foreach (var c in l.Columns) Columns.Add(c); ShowFooter = l.ShowFooter; ShowHeader = l.ShowHeader; SearchMode = l.SearchMode; }
        }
        protected override BaseEdit CreateEditorCore() => new LookUpEdit();
    }
}
