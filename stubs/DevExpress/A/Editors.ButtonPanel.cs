// Stand-in for DevExpress (WinForms controls library): header/panel buttons (DevExpress.XtraEditors.ButtonPanel, ButtonsPanelControl) and PeekFormButton.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;

namespace DevExpress.XtraEditors.ButtonPanel
{
    /// <summary>
    /// Imitates the DevExpress header-panel button types as plain property holders: a button keeps
    /// its caption, tooltip, style, check state, group index and image options, and exposes itself
    /// as its own Properties. BaseButtonCollection raises CollectionChanged after every insert,
    /// remove and clear. Group-box and peek-form buttons reuse the base constructor, and the
    /// peek-form button adds an IsLeft flag. CreateControl turns a button into a WinForms CheckBox
    /// or a flat Button, and it copies the CheckBox state back into Checked.
    /// </summary>
    public interface IButtonProperties
    {
        string Caption { get; set; }
        string ToolTip { get; set; }
        object Tag { get; set; }
        bool Checked { get; set; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        int GroupIndex { get; set; }
        ButtonStyle Style { get; set; }
    }

    public interface IBaseButton
    {
        IButtonProperties Properties { get; }
        bool? IsChecked { get; set; }
    }

    /// <summary>A caption/image button shown in a header or button panel.</summary>
    public class BaseButton : IBaseButton, IButtonProperties
    {
        public BaseButton() { ImageOptions = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions(); }
        public BaseButton(string caption, bool imageWarning, DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions imageOptions, ButtonStyle style, string toolTip, int width, bool enabled,
            SuperToolTip superTip, bool useCaption, bool isChecked, bool visible, object tag, int groupIndex)
        {
            Caption = caption; ImageOptions = imageOptions ?? new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions(); Style = style; ToolTip = toolTip; Width = width; Enabled = enabled;
            SuperTip = superTip; UseCaption = useCaption; Checked = isChecked; Visible = visible; Tag = tag; GroupIndex = groupIndex;
        }
        public IButtonProperties Properties => this;
        public string Caption { get; set; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public object Tag { get; set; }
        public bool Checked { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool UseCaption { get; set; } = true;
        public int GroupIndex { get; set; } = -1;
        public int Width { get; set; } = -1;
        public ButtonStyle Style { get; set; }
        public DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions ImageOptions { get; }
        public bool? IsChecked { get => Style == ButtonStyle.CheckButton ? Checked : (bool?)null; set => Checked = value ?? false; }

        /// <summary>A WinForms button for this button: click calls onClick, a check button toggles and calls onChecked.</summary>
        internal Control CreateControl(Action onClick, Action<bool> onChecked)
        {
            var img = ImageOptions.GetImage();
            Control c;
            if (Style == ButtonStyle.CheckButton)
            {
                var cb = new CheckBox { Appearance = Appearance.Button, Checked = Checked, AutoSize = true, Text = UseCaption ? Caption : string.Empty, Image = img, Enabled = Enabled, Margin = new Padding(1) };
                cb.CheckedChanged += (s, e) => { Checked = cb.Checked; onChecked?.Invoke(cb.Checked); };
                cb.Click += (s, e) => onClick?.Invoke();
                c = cb;
            }
            else
            {
                var b = new Button { AutoSize = true, Text = UseCaption ? Caption : string.Empty, Image = img, Enabled = Enabled, FlatStyle = FlatStyle.Flat, Margin = new Padding(1) };
                b.FlatAppearance.BorderSize = 0;
                b.Click += (s, e) => onClick?.Invoke();
                c = b;
            }
            if (img != null && string.IsNullOrEmpty(c.Text)) { c.AutoSize = false; c.Size = new Size(img.Width + 8, img.Height + 6); }
            SharedToolTip.Set(c, ToolTip, null, SuperTip);
            return c;
        }
    }

    public class BaseButtonCollection : CollectionBase, IEnumerable<IBaseButton>
    {
        public event EventHandler CollectionChanged;
        public IBaseButton this[int index] => (IBaseButton)List[index];
        public int Add(IBaseButton button) => List.Add(button);
        public void AddRange(IBaseButton[] buttons) { foreach (var b in buttons) List.Add(b); }
        public void Remove(IBaseButton button) => List.Remove(button);
        public bool Contains(IBaseButton button) => List.Contains(button);
        public int IndexOf(IBaseButton button) => List.IndexOf(button);
        protected override void OnInsertComplete(int index, object value) => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnRemoveComplete(int index, object value) => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnClearComplete() => CollectionChanged?.Invoke(this, EventArgs.Empty);
        public new IEnumerator<IBaseButton> GetEnumerator() { foreach (IBaseButton b in List) yield return b; }
    }
}

namespace DevExpress.XtraEditors.ButtonsPanelControl
{
    public class ButtonImageOptions : ImageOptions
    {
        public ImageLocation Location { get; set; }
    }

    public class GroupBoxButton : ButtonPanel.BaseButton
    {
        public GroupBoxButton() { }
        public GroupBoxButton(string caption, bool imageWarning, ButtonImageOptions imageOptions, ButtonStyle style, string toolTip, int width, bool enabled,
            SuperToolTip superTip, bool useCaption, bool isChecked, bool visible, object tag, int groupIndex)
            : base(caption, imageWarning, imageOptions, style, toolTip, width, enabled, superTip, useCaption, isChecked, visible, tag, groupIndex) { }
    }
}

namespace DevExpress.Utils
{
    public class PeekFormButton : DevExpress.XtraEditors.ButtonPanel.BaseButton
    {
        public PeekFormButton() { }
        public PeekFormButton(string caption, bool imageWarning, DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions imageOptions, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, int width, bool enabled,
            SuperToolTip superTip, bool useCaption, bool isChecked, bool visible, object tag, int groupIndex, bool isLeft)
            : base(caption, imageWarning, imageOptions, style, toolTip, width, enabled, superTip, useCaption, isChecked, visible, tag, groupIndex) { IsLeft = isLeft; }
        public bool IsLeft { get; set; }
    }
}
