// Stand-in for DevExpress (WinForms controls library): base controls, buttons, labels, panels, forms and the split container of DevExpress.XtraEditors.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Imitates the DevExpress XtraEditors base controls on plain WinForms: each control subclasses
    /// a standard WinForms control and paints itself with system colors, so the LookAndFeel objects
    /// these classes create are only stored and no shown code reads them, unlike DevExpress, which
    /// paints with the skin or style its LookAndFeel selects. Appearance objects push fonts and
    /// colors into the WinForms properties through their Changed events, and BaseControl tooltips
    /// go to one process-wide WinForms ToolTip. Drop-downs of DropDownButton are hosted in a
    /// ToolStripDropDown that PopupHost builds and disposes after it closes.
    /// </summary>
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum LabelLineOrientation { Default, Horizontal, Vertical }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum HotTrackSelectMode { SelectItemOnHotTrack, SelectItemOnHotTrackEx, SelectItemOnClick }
    public enum RadioGroupItemsLayout { Default, Column, Flow }
    public enum RangeControlViewType { Line, Area }
    public enum FilterEditorViewMode { Visual, Text, VisualAndText, TextAndVisual }
    public enum FormatCondition { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }
    public enum SvgImageSizeMode { Clip, Stretch, Zoom, Squeeze }

    /// <summary>Something whose appearance the controls take (a layout control, a style controller).</summary>
    public interface IStyleController { }

    /// <summary>Component that gives its look to the controls that name it.</summary>
    public class StyleController : Component, IStyleController
    {
        public StyleController() { }
        public StyleController(IContainer container) { container?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
    }

    /// <summary>Shared WinForms tooltip of the stand-in controls.</summary>
    internal static class SharedToolTip
    {
        static ToolTip tip;
        public static void Set(Control c, string text, string title, SuperToolTip superTip)
        {
            if (c == null) return;
            if (tip == null) tip = new ToolTip();
            // A SuperToolTip is shown as the plain text of its ToString in a standard WinForms
            // ToolTip, and a title is joined to the text by a line break, whereas DevExpress shows
            // a formatted tooltip window through a ToolTipController; the icon type, anchor and
            // HTML settings that BaseControl stores have no effect in this stub.
            string s = superTip != null && !superTip.IsEmpty ? superTip.ToString() : string.IsNullOrEmpty(title) ? text : title + Environment.NewLine + text;
            tip.SetToolTip(c, s ?? string.Empty);
        }
    }

    /// <summary>Base of the stand-in controls: style controller, tooltips, look and feel.</summary>
    public class BaseControl : Control, ISupportInitialize
    {
        SuperToolTip superTip; string toolTip, toolTipTitle;
        public BaseControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }
        public UserLookAndFeel LookAndFeel { get; }
        /// <summary>
        /// The controller is only stored here, so none of its Appearance reaches the control,
        /// whereas DevExpress applies a style controller's appearance to each control that names
        /// it.
        /// </summary>
        public IStyleController StyleController { get; set; }
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; UpdateToolTip(); } }
        public string ToolTip { get => toolTip; set { toolTip = value; UpdateToolTip(); } }
        public string ToolTipTitle { get => toolTipTitle; set { toolTipTitle = value; UpdateToolTip(); } }
        public ToolTipIconType ToolTipIconType { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public ToolTipAnchor ToolTipAnchor { get; set; }
        ToolTipController toolTipController;
        public ToolTipController ToolTipController { get => toolTipController; set { toolTipController = value; value?.Attach(this); } }
        protected virtual void UpdateToolTip()
        {
            SharedToolTip.Set(this, toolTip, toolTipTitle, superTip);
            foreach (Control c in ToolTipTargets()) SharedToolTip.Set(c, toolTip, toolTipTitle, superTip);
        }
        /// <summary>Inner controls that show the same tooltip.</summary>
        protected virtual IEnumerable<Control> ToolTipTargets() { foreach (Control c in Controls) yield return c; }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        protected override Size DefaultSize => new Size(100, 20);
    }

    /// <summary>Base of the controls that draw their own text with an Appearance.</summary>
    public class BaseStyleControl : BaseControl
    {
        public BaseStyleControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => OnAppearanceChanged();
        }
        public AppearanceObject Appearance { get; }
        public BorderStyles BorderStyle { get; set; }
        protected virtual void OnAppearanceChanged()
        {
            if (Appearance.Options.UseFont && Appearance.HasFont) base.Font = Appearance.Font;
            if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty) base.ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) base.BackColor = Appearance.BackColor;
            Invalidate();
        }
        protected Color TextColor => Enabled ? (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty ? Appearance.ForeColor : ForeColor) : SystemColors.GrayText;
    }

    public class SimpleButtonImageOptions : ImageOptions
    {
        public ImageLocation Location { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
    }

    /// <summary>A push button drawn with the system button look; raises Click and closes a dialog with its DialogResult.</summary>
    public class BaseButton : BaseStyleControl, IButtonControl
    {
        bool hot, pressed, isDefault;
        /// <summary>Whether a layout item sizes its width to the button.</summary>
        public bool AutoWidthInLayoutControl { get; set; }
        public BaseButton()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
            ImageOptions = new SimpleButtonImageOptions();
            ImageOptions.Changed += (s, e) => Invalidate();
            AppearancePressed = new AppearanceObject(); AppearanceHovered = new AppearanceObject(); AppearanceDisabled = new AppearanceObject();
        }
        protected override Size DefaultSize => new Size(75, 23);
        public SimpleButtonImageOptions ImageOptions { get; }
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public ImageLocation ImageLocation { get => ImageOptions.Location; set { ImageOptions.Location = value; Invalidate(); } }
        public ImageAlignToText ImageToTextAlignment { get => ImageOptions.ImageToTextAlignment; set { ImageOptions.ImageToTextAlignment = value; Invalidate(); } }
        public object ImageList { get => ImageOptions.ImageList; set => ImageOptions.ImageList = value; }
        public int ImageIndex { get => ImageOptions.ImageIndex; set => ImageOptions.ImageIndex = value; }
        public AppearanceObject AppearancePressed { get; }
        public AppearanceObject AppearanceHovered { get; }
        public AppearanceObject AppearanceDisabled { get; }
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
        public PaintStyles PaintStyle { get; set; }
        public DialogResult DialogResult { get; set; }
        public bool AllowHtmlDraw { get; set; }
        protected virtual bool DrawPressed => pressed && hot;

        public void NotifyDefault(bool value) { isDefault = value; Invalidate(); }
        public void PerformClick() { if (CanSelect || Enabled) OnClick(EventArgs.Empty); }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (DialogResult != DialogResult.None) { var f = FindForm(); if (f != null) f.DialogResult = DialogResult; }
        }
        protected override void OnMouseEnter(EventArgs e) { hot = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hot = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { if (e.Button == MouseButtons.Left) { pressed = true; if (AllowFocus) Focus(); Invalidate(); } base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }
        protected override void OnKeyUp(KeyEventArgs e) { if (e.KeyCode == Keys.Space) PerformClick(); base.OnKeyUp(e); }
        protected override bool IsInputKey(Keys keyData) => keyData == Keys.Space || base.IsInputKey(keyData);
        protected override void OnGotFocus(EventArgs e) { Invalidate(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { Invalidate(); base.OnLostFocus(e); }
        protected override void OnEnabledChanged(EventArgs e) { Invalidate(); base.OnEnabledChanged(e); }
        protected override void OnTextChanged(EventArgs e) { Invalidate(); base.OnTextChanged(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var r = ClientRectangle;
            Color back = Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty ? Appearance.BackColor : SystemColors.Control;
            if (DrawPressed) back = ControlPaint.Dark(back, 0.05f); else if (hot && Enabled) back = ControlPaint.Light(back, 0.3f);
            using (var b = new SolidBrush(back)) g.FillRectangle(b, r);
            Color border = Appearance.Options.UseBorderColor && !Appearance.BorderColor.IsEmpty ? Appearance.BorderColor : (Focused || isDefault ? SystemColors.Highlight : SystemColors.ControlDark);
            using (var p = new Pen(border)) g.DrawRectangle(p, 0, 0, r.Width - 1, r.Height - 1);
            var img = Enabled ? ImageOptions.GetImage() : null;
            if (img == null && !Enabled) { var i2 = ImageOptions.GetImage(); if (i2 != null) img = ToolStripRenderer.CreateDisabledImage(i2); }
            var inner = Rectangle.Inflate(r, -3, -3);
            // With AllowHtmlDraw this stub only strips tags from the caption, so "<b>Save</b>"
            // shows as plain "Save", whereas DevExpress renders such tags as formatting, here bold
            // text.
            string text = AllowHtmlDraw ? HtmlStrip(Text) : Text;
            var font = Font;
            Size ts = string.IsNullOrEmpty(text) ? Size.Empty : TextRenderer.MeasureText(g, text, font);
            Rectangle textRect = inner;
            if (img != null)
            {
                Size isz = img.Size;
                if (isz.Height > inner.Height && inner.Height > 0) isz = new Size(isz.Width * inner.Height / isz.Height, inner.Height);
                Rectangle ir;
                // Only two layouts with text get their own placement, image above text and image
                // right of text; every other ImageLocation and ImageToTextAlignment, the bottom
                // ones included, falls to the last branch and puts the image left of the text,
                // whereas DevExpress places the image where each enum value names.
                bool onTop = ImageOptions.Location == ImageLocation.TopCenter || ImageToTextAlignment == ImageAlignToText.TopCenter;
                if (string.IsNullOrEmpty(text) || ImageOptions.Location == ImageLocation.MiddleCenter && ImageToTextAlignment == ImageAlignToText.None && string.IsNullOrEmpty(text))
                    ir = new Rectangle(inner.X + (inner.Width - isz.Width) / 2, inner.Y + (inner.Height - isz.Height) / 2, isz.Width, isz.Height);
                else if (onTop)
                {
                    int total = isz.Height + 2 + ts.Height;
                    int y = inner.Y + Math.Max(0, (inner.Height - total) / 2);
                    ir = new Rectangle(inner.X + (inner.Width - isz.Width) / 2, y, isz.Width, isz.Height);
                    textRect = new Rectangle(inner.X, ir.Bottom + 2, inner.Width, Math.Max(0, inner.Bottom - ir.Bottom - 2));
                }
                else if (ImageOptions.Location == ImageLocation.MiddleRight || ImageToTextAlignment == ImageAlignToText.RightCenter)
                {
                    int total = isz.Width + 4 + ts.Width;
                    int x = inner.X + Math.Max(0, (inner.Width - total) / 2);
                    textRect = new Rectangle(x, inner.Y, ts.Width, inner.Height);
                    ir = new Rectangle(textRect.Right + 4, inner.Y + (inner.Height - isz.Height) / 2, isz.Width, isz.Height);
                }
                else
                {
                    int total = isz.Width + 4 + ts.Width;
                    int x = inner.X + Math.Max(0, (inner.Width - total) / 2);
                    ir = new Rectangle(x, inner.Y + (inner.Height - isz.Height) / 2, isz.Width, isz.Height);
                    textRect = new Rectangle(ir.Right + 4, inner.Y, Math.Max(0, inner.Right - ir.Right - 4), inner.Height);
                }
                g.DrawImage(img, ir);
            }
            if (!string.IsNullOrEmpty(text))
            {
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
                var ha = Appearance.TextOptions.HAlignment;
                flags |= ha == HorzAlignment.Near ? TextFormatFlags.Left : ha == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter;
                if (img != null && textRect.Width <= ts.Width + 2) flags = (flags & ~TextFormatFlags.HorizontalCenter) | TextFormatFlags.Left;
                TextRenderer.DrawText(g, text, font, textRect, TextColor, flags);
            }
            if (Focused && ShowFocusRectangle != DefaultBoolean.False && AllowFocus) ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(r, -3, -3));
        }
        internal static string HtmlStrip(string s) => System.Text.RegularExpressions.Regex.Replace(s ?? string.Empty, @"</?[a-zA-Z][^<>]*>", string.Empty);
    }

    public class SimpleButton : BaseButton
    {
        public SimpleButton() { }
    }

    /// <summary>A button that stays down while checked; buttons of one GroupIndex check each other off.</summary>
    public class CheckButton : SimpleButton
    {
        bool isChecked;
        public CheckButton() { }
        public CheckButton(bool check) { isChecked = check; }
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (value && GroupIndex >= 0 && Parent != null)
                    foreach (var other in Parent.Controls.OfType<CheckButton>()) if (other != this && other.GroupIndex == GroupIndex && other.Checked) other.Checked = false;
                Invalidate();
                OnCheckedChanged(EventArgs.Empty);
            }
        }
        public int GroupIndex { get; set; } = -1;
        public bool AllowAllUnchecked { get; set; }
        public event EventHandler CheckedChanged;
        protected virtual void OnCheckedChanged(EventArgs e) => CheckedChanged?.Invoke(this, e);
        public void ResetCheck() => Checked = false;
        protected override bool DrawPressed => isChecked || base.DrawPressed;
        protected override void OnClick(EventArgs e)
        {
            if (!Checked) Checked = true;
            else if (GroupIndex < 0 || AllowAllUnchecked) Checked = false;
            base.OnClick(e);
        }
    }

    public enum DropDownArrowStyle { Default, SplitButton, Show, Hide }

    /// <summary>Button that drops down a popup menu (or control) below itself.</summary>
    public class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public IDXMenuManager MenuManager { get; set; }
        public event EventHandler ShowDropDownControl;
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ActAsDropDown || DropDownArrowStyle != DropDownArrowStyle.SplitButton) ShowDropDown();
        }
        public void ShowDropDown()
        {
            ShowDropDownControl?.Invoke(this, EventArgs.Empty);
            var p = new Point(0, Height);
            if (DropDownControl is IDXDropDownControl dd) { dd.Show(MenuManager, this, p); return; }
            if (DropDownControl is Control c) { PopupHost.Show(this, c); return; }
            var m = DropDownControl?.GetType().GetMethod("ShowPopup", new[] { typeof(Point) });
            m?.Invoke(DropDownControl, new object[] { PointToScreen(p) });
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DropDownArrowStyle == DropDownArrowStyle.Hide) return;
            int x = Width - 12, y = Height / 2 - 1;
            using (var b = new SolidBrush(TextColor)) e.Graphics.FillPolygon(b, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
        }
    }

    public class LabelControlImageOptions : ImageOptions
    {
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleLeft;
    }

    /// <summary>Text (and image) label; sizes itself by AutoSizeMode.</summary>
    public class LabelControl : BaseStyleControl
    {
        LabelAutoSizeMode autoSizeMode;
        public LabelControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            TabStop = false;
            ImageOptions = new LabelControlImageOptions();
            ImageOptions.Changed += (s, e) => { AdjustSize(); Invalidate(); };
        }
        protected override Size DefaultSize => new Size(63, 13);
        public LabelControlImageOptions ImageOptions { get; }
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public LabelAutoSizeMode AutoSizeMode { get => autoSizeMode; set { autoSizeMode = value; AdjustSize(); } }
        public bool AllowHtmlString { get; set; }
        public bool LineVisible { get; set; }
        public LabelLineOrientation LineOrientation { get; set; }
        public Color LineColor { get; set; }
        public ImageAlignToText ImageAlignToText { get; set; }
        public int IndentBetweenImageAndText { get; set; } = 3;
        public override bool AutoSize { get => autoSizeMode != LabelAutoSizeMode.None; set { } }

        string DisplayString => AllowHtmlString ? BaseButton.HtmlStrip(Text?.Replace("<br>", "\n")) : Text;
        Image CurrentImage => ImageOptions.GetImage();
        bool Wrap => autoSizeMode == LabelAutoSizeMode.Vertical || Appearance.TextOptions.WordWrap == WordWrap.Wrap;

        protected override void OnTextChanged(EventArgs e) { AdjustSize(); Invalidate(); base.OnTextChanged(e); }
        protected override void OnFontChanged(EventArgs e) { AdjustSize(); base.OnFontChanged(e); }
        protected override void OnAppearanceChanged() { base.OnAppearanceChanged(); AdjustSize(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (autoSizeMode == LabelAutoSizeMode.Vertical) AdjustSize(); }

        public override Size GetPreferredSize(Size proposedSize) => PreferredSizeAt(Width);

        Size PreferredSizeAt(int width)
        {
            var img = CurrentImage;
            int imgW = img != null ? img.Width + (string.IsNullOrEmpty(Text) ? 0 : IndentBetweenImageAndText) : 0;
            int imgH = img?.Height ?? 0;
            Size ts;
            if (autoSizeMode == LabelAutoSizeMode.Vertical)
                ts = TextRenderer.MeasureText(DisplayString ?? "", Font, new Size(Math.Max(1, width - imgW), int.MaxValue), TextFormatFlags.WordBreak);
            else ts = TextRenderer.MeasureText(string.IsNullOrEmpty(DisplayString) ? " " : DisplayString, Font);
            return new Size(ts.Width + imgW + Padding.Horizontal, Math.Max(ts.Height, imgH) + Padding.Vertical);
        }
        // A label that grows downwards takes the height its text needs at the width it is given, as an edit box
        // with AutoHeight does: a layout that places it sets its final size at once, so no late size report of
        // the window system sets off another layout.
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (autoSizeMode == LabelAutoSizeMode.Vertical && Dock != DockStyle.Fill && Dock != DockStyle.Left && Dock != DockStyle.Right) height = PreferredSizeAt(width).Height;
            base.SetBoundsCore(x, y, width, height, specified);
        }
        void AdjustSize()
        {
            if (autoSizeMode == LabelAutoSizeMode.None || !IsHandleCreated && Parent == null && autoSizeMode == LabelAutoSizeMode.Default && string.IsNullOrEmpty(Text)) return;
            var pref = GetPreferredSize(Size.Empty);
            if (autoSizeMode == LabelAutoSizeMode.Vertical) { if (Height != pref.Height) Height = pref.Height; }
            else if (autoSizeMode == LabelAutoSizeMode.Horizontal || autoSizeMode == LabelAutoSizeMode.Default)
            {
                if (Dock == DockStyle.Fill || Dock == DockStyle.Top || Dock == DockStyle.Bottom) return;
                Size = new Size(pref.Width, pref.Height);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) using (var b = new SolidBrush(Appearance.BackColor)) g.FillRectangle(b, ClientRectangle);
            var r = new Rectangle(Padding.Left, Padding.Top, Math.Max(0, Width - Padding.Horizontal), Math.Max(0, Height - Padding.Vertical));
            var img = CurrentImage;
            if (img != null)
            {
                var ir = new Rectangle(r.X, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
                if (ImageAlignToText == ImageAlignToText.RightCenter) ir.X = r.Right - img.Width;
                else if (string.IsNullOrEmpty(Text) || ImageAlignToText == ImageAlignToText.None) ir.X = r.X + (r.Width - img.Width) / 2;
                g.DrawImage(img, ir);
                if (ImageAlignToText == ImageAlignToText.RightCenter) r.Width -= img.Width + IndentBetweenImageAndText;
                else if (!string.IsNullOrEmpty(Text)) { r.X += img.Width + IndentBetweenImageAndText; r.Width -= img.Width + IndentBetweenImageAndText; }
            }
            var flags = TextFormatFlags.NoPrefix;
            var to = Appearance.TextOptions;
            flags |= to.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : to.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            flags |= to.VAlignment == VertAlignment.Bottom ? TextFormatFlags.Bottom : to.VAlignment == VertAlignment.Center || autoSizeMode != LabelAutoSizeMode.Vertical ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top;
            if (Wrap) flags |= TextFormatFlags.WordBreak; else flags |= TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            string s = DisplayString;
            Size ts = string.IsNullOrEmpty(s) ? Size.Empty : TextRenderer.MeasureText(g, s, Font);
            if (!string.IsNullOrEmpty(s)) TextRenderer.DrawText(g, s, Font, r, TextColor, flags);
            if (LineVisible)
            {
                using (var p = new Pen(LineColor.IsEmpty ? SystemColors.ControlDark : LineColor))
                {
                    if (LineOrientation == LabelLineOrientation.Vertical) g.DrawLine(p, Width / 2, 0, Width / 2, Height);
                    else { int x = string.IsNullOrEmpty(s) ? 0 : Math.Min(Width, r.X + ts.Width + 4); g.DrawLine(p, x, Height / 2, Width, Height / 2); }
                }
            }
        }
    }

    /// <summary>Panel with a border style.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;
        public PanelControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            base.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }
        public UserLookAndFeel LookAndFeel { get; }
        public AppearanceObject Appearance { get; }
        public new BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; Invalidate(); } }
        protected virtual bool DrawBorder => borderStyle != BorderStyles.NoBorder;
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Every BorderStyles value other than NoBorder gives the same one-pixel ControlDark
            // line here, whereas DevExpress draws the styles differently, with Style3D and Flat
            // not looking like Simple.
            if (DrawBorder) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
        public override Rectangle DisplayRectangle
        {
            get { var r = base.DisplayRectangle; return DrawBorder ? Rectangle.Inflate(r, -1, -1) : r; }
        }
    }

    /// <summary>Panel with a caption bar (and optional header buttons).</summary>
    public class GroupControl : PanelControl
    {
        bool showCaption = true; Image captionImage;
        readonly FlowLayoutPanel headerButtonsHost;
        public GroupControl()
        {
            AppearanceCaption = new AppearanceObject();
            AppearanceCaption.Changed += (s, e) => { PerformLayout(); Invalidate(); };
            CustomHeaderButtons = new ButtonPanel.BaseButtonCollection();
            CustomHeaderButtons.CollectionChanged += (s, e) => RebuildHeaderButtons();
            headerButtonsHost = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Padding = Padding.Empty, Margin = Padding.Empty, BackColor = Color.Transparent, Visible = false };
            base.Controls.Add(headerButtonsHost);
        }
        public AppearanceObject AppearanceCaption { get; }
        public bool ShowCaption { get => showCaption; set { showCaption = value; PerformLayout(); Invalidate(); } }
        public Image CaptionImage { get => captionImage; set { captionImage = value; Invalidate(); } }
        public ImageOptions CaptionImageOptions { get; } = new ImageOptions();
        public Locations CaptionLocation { get; set; }
        public ButtonPanel.BaseButtonCollection CustomHeaderButtons { get; }
        public GroupElementLocation CustomHeaderButtonsLocation { get; set; }
        public GroupStyle GroupStyle { get; set; }
        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonClick;
        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonChecked;
        public event DevExpress.XtraBars.Docking2010.BaseButtonEventHandler CustomButtonUnchecked;

        int CaptionHeight => showCaption ? Math.Max(20, (AppearanceCaption.HasFont ? AppearanceCaption.Font : Font).Height + 8) : 0;
        public override Rectangle DisplayRectangle
        {
            get { var r = base.DisplayRectangle; int h = CaptionHeight; return new Rectangle(r.X, r.Y + h, r.Width, Math.Max(0, r.Height - h)); }
        }
        protected override void OnTextChanged(EventArgs e) { Invalidate(); base.OnTextChanged(e); }
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            headerButtonsHost.Visible = showCaption && CustomHeaderButtons.Count > 0;
            if (headerButtonsHost.Visible)
            {
                int h = CaptionHeight;
                headerButtonsHost.Location = new Point(Width - headerButtonsHost.Width - 4, Math.Max(0, (h - headerButtonsHost.Height) / 2));
                headerButtonsHost.BringToFront();
            }
        }
        void RebuildHeaderButtons()
        {
            headerButtonsHost.Controls.Clear();
            foreach (var b in CustomHeaderButtons)
            {
                var btn = b as ButtonPanel.BaseButton;
                if (btn == null || !btn.Visible) continue;
                var cb = btn.CreateControl(() => CustomButtonClick?.Invoke(this, new DevExpress.XtraBars.Docking2010.BaseButtonEventArgs(btn)),
                    isChecked => (isChecked ? CustomButtonChecked : CustomButtonUnchecked)?.Invoke(this, new DevExpress.XtraBars.Docking2010.BaseButtonEventArgs(btn)));
                headerButtonsHost.Controls.Add(cb);
            }
            PerformLayout();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption) return;
            int h = CaptionHeight;
            // The caption is always drawn across the top, whatever CaptionLocation and GroupStyle
            // hold, whereas DevExpress puts the caption on the side CaptionLocation names.
            var cap = new Rectangle(0, 0, Width, h);
            Color back = AppearanceCaption.Options.UseBackColor && !AppearanceCaption.BackColor.IsEmpty ? AppearanceCaption.BackColor : SystemColors.ControlLight;
            using (var b = new SolidBrush(back)) e.Graphics.FillRectangle(b, cap);
            int x = 6;
            var img = captionImage ?? CaptionImageOptions.GetImage();
            if (img != null) { e.Graphics.DrawImage(img, new Rectangle(x, (h - Math.Min(16, img.Height)) / 2, Math.Min(16, img.Width), Math.Min(16, img.Height))); x += 20; }
            var font = AppearanceCaption.HasFont ? AppearanceCaption.Font : Font;
            Color fore = AppearanceCaption.Options.UseForeColor && !AppearanceCaption.ForeColor.IsEmpty ? AppearanceCaption.ForeColor : SystemColors.ControlText;
            TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(x, 0, Width - x - 4, h), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            using (var p = new Pen(SystemColors.ControlDark)) e.Graphics.DrawLine(p, 0, h - 1, Width, h - 1);
        }
    }

    /// <summary>Scrollable panel.</summary>
    public class XtraScrollableControl : ScrollableControl, ISupportInitialize
    {
        public XtraScrollableControl() { AutoScroll = true; Appearance = new AppearanceObject(); LookAndFeel = new UserLookAndFeel(this); }
        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Control that a PopupContainerEdit drops down.</summary>
    public class PopupContainerControl : PanelControl
    {
        public PopupContainerControl() { Visible = false; }
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public UserLookAndFeel LookAndFeel { get; }
        public AppearanceObject Appearance { get; }
        public event XtraPaintEventHandler PaintEx;
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (PaintEx != null) using (var cache = new DevExpress.Utils.Drawing.GraphicsCache(e)) PaintEx(this, new XtraPaintEventArgs(cache, e));
        }
    }

    public class FormIconOptions
    {
        readonly Form owner;
        internal FormIconOptions(Form owner) { this.owner = owner; }
        public bool ShowIcon { get => owner.ShowIcon; set => owner.ShowIcon = value; }
        public Icon Icon { get => owner.Icon; set { if (value != null) owner.Icon = value; } }
        SvgImage svgImage; Image image;
        /// <summary>Sets the form's icon from the rendered SVG.</summary>
        public SvgImage SvgImage { get => svgImage; set { svgImage = value; if (value != null) SetIconFrom(value.Render(new Size(16, 16))); } }
        public Image Image { get => image; set { image = value; if (value != null) SetIconFrom(value); } }
        public Size SvgImageSize { get; set; }
        public DefaultBoolean ColorizeInactiveIcon { get; set; }
        public DefaultBoolean AllowHtmlDraw { get; set; }
        void SetIconFrom(Image img)
        {
            try { using (var bmp = new Bitmap(img, new Size(16, 16))) owner.Icon = Icon.FromHandle(bmp.GetHicon()); } catch (Exception) { }
        }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            IconOptions = new FormIconOptions(this);
        }
        public UserLookAndFeel LookAndFeel { get; }
        public AppearanceObject Appearance { get; }
        public FormIconOptions IconOptions { get; }
        /// <summary>False hides the window's control box (no close button).</summary>
        public bool CloseBox { get => ControlBox; set => ControlBox = value; }
        public DefaultBoolean AllowFormGlass { get; set; }
        /// <summary>
        /// Tags are stripped before the text becomes the window title, so the title shows them as
        /// plain text, whereas DevExpress XtraForm renders HtmlText as a formatted caption.
        /// </summary>
        public string HtmlText { get => Text; set => Text = BaseButton.HtmlStrip(value); }
    }

    /// <summary>Panel of a SplitContainerControl.</summary>
    public class SplitGroupPanel : PanelControl
    {
        internal SplitGroupPanel() { BorderStyle = BorderStyles.NoBorder; Dock = DockStyle.Fill; }
        public bool ShowCaption { get; set; }
    }

    /// <summary>Two panels with a movable splitter; Horizontal = side by side.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        readonly SplitGroupPanel panel1 = new SplitGroupPanel(), panel2 = new SplitGroupPanel();
        int pendingPosition = -1; bool horizontal = true; SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1; bool initializing;
        public SplitContainerControl()
        {
            base.Panel1.Controls.Add(panel1);
            base.Panel2.Controls.Add(panel2);
            base.Orientation = Orientation.Vertical;
            base.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            LookAndFeel = new UserLookAndFeel(this);
            Appearance = new AppearanceObject();
            base.SplitterMoved += (s, e) => { SplitterMoved?.Invoke(this, EventArgs.Empty); SplitterPositionChanged?.Invoke(this, EventArgs.Empty); };
        }
        public UserLookAndFeel LookAndFeel { get; }
        public AppearanceObject Appearance { get; }
        public new SplitGroupPanel Panel1 => panel1;
        public new SplitGroupPanel Panel2 => panel2;
        public bool Horizontal { get => horizontal; set { horizontal = value; base.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplyPending(); } }
        public new SplitFixedPanel FixedPanel
        {
            get => fixedPanel;
            set { fixedPanel = value; base.FixedPanel = value == DevExpress.XtraEditors.SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : value == DevExpress.XtraEditors.SplitFixedPanel.None ? System.Windows.Forms.FixedPanel.None : System.Windows.Forms.FixedPanel.Panel1; }
        }
        /// <summary>Distance of the splitter from the fixed panel's side.</summary>
        public int SplitterPosition
        {
            get
            {
                if (pendingPosition >= 0) return pendingPosition;
                return fixedPanel == DevExpress.XtraEditors.SplitFixedPanel.Panel2 ? (horizontal ? Width : Height) - SplitterDistance - SplitterWidth : SplitterDistance;
            }
            set { pendingPosition = value; ApplyPending(); SplitterPositionChanged?.Invoke(this, EventArgs.Empty); }
        }
        public SplitPanelVisibility PanelVisibility
        {
            get => Panel1Collapsed ? SplitPanelVisibility.Panel2 : Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both;
            set { Panel1Collapsed = value == SplitPanelVisibility.Panel2; Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
        public new event EventHandler SplitterMoved;
        public event EventHandler SplitterPositionChanged;
        public void SwapPanels()
        {
            var c1 = panel1.Controls.Cast<Control>().ToArray(); var c2 = panel2.Controls.Cast<Control>().ToArray();
            panel1.Controls.Clear(); panel2.Controls.Clear();
            panel1.Controls.AddRange(c2); panel2.Controls.AddRange(c1);
        }
        void ApplyPending()
        {
            if (pendingPosition < 0 || initializing) return;
            int total = horizontal ? Width : Height;
            int dist = fixedPanel == DevExpress.XtraEditors.SplitFixedPanel.Panel2 ? total - pendingPosition - SplitterWidth : pendingPosition;
            if (total <= 0 || dist < Panel1MinSize || dist > total - Panel2MinSize - SplitterWidth) return;
            try { SplitterDistance = dist; pendingPosition = -1; } catch (Exception) { }
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); ApplyPending(); }
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; ApplyPending(); }
    }

    /// <summary>Hosts a control in a drop-down below an owner control.</summary>
    internal static class PopupHost
    {
        public static ToolStripDropDown Show(Control owner, Control content, EventHandler closed = null, Size? size = null)
        {
            var host = new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false };
            if (size.HasValue) content.Size = size.Value;
            host.Size = content.Size;
            content.Visible = true;
            var dd = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
            dd.Items.Add(host);
            dd.Closed += (s, e) =>
            {
                // give the content back (not disposed) so it can be shown again
                dd.Items.Remove(host);
                content.Parent?.Controls.Remove(content);
                closed?.Invoke(owner, EventArgs.Empty);
                // the closed handler may have closed the owner (a grid's in-place editor)
                if (owner.IsHandleCreated) owner.BeginInvoke((Action)dd.Dispose); else dd.Dispose();
            };
            dd.Show(owner, new Point(0, owner.Height));
            return dd;
        }
    }
}
