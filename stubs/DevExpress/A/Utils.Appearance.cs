// Stand-in for DevExpress (WinForms controls library): appearance, alignment and shared option types of DevExpress.Utils.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
    public enum GroupStyle { Default, Standard, Light, Title, Card }
    public enum BeakPanelBeakLocation { Default, Left, Top, Right, Bottom }
    public enum ImageContentAnimationType { None, Expand, Push, ResizeShowDisappear }

    /// <summary>Which appearance settings are in force.</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public void Assign(AppearanceOptions o)
        {
            if (o == null) return;
            UseFont = o.UseFont; UseBackColor = o.UseBackColor; UseForeColor = o.UseForeColor;
            UseBorderColor = o.UseBorderColor; UseTextOptions = o.UseTextOptions; UseImage = o.UseImage;
        }
    }

    /// <summary>Text alignment settings; turned into a StringFormat when text is drawn.</summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
        public void Assign(TextOptions o)
        {
            if (o == null) return;
            HAlignment = o.HAlignment; VAlignment = o.VAlignment; WordWrap = o.WordWrap; Trimming = o.Trimming;
        }
        public StringFormat GetStringFormat()
        {
            var f = new StringFormat();
            f.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap == WordWrap.NoWrap) f.FormatFlags |= StringFormatFlags.NoWrap;
            switch (Trimming)
            {
                case Trimming.None: f.Trimming = StringTrimming.None; break;
                case Trimming.Word: f.Trimming = StringTrimming.Word; break;
                case Trimming.EllipsisWord: f.Trimming = StringTrimming.EllipsisWord; break;
                case Trimming.EllipsisPath: f.Trimming = StringTrimming.EllipsisPath; break;
                case Trimming.Character: f.Trimming = StringTrimming.Character; break;
                default: f.Trimming = StringTrimming.EllipsisCharacter; break;
            }
            return f;
        }
    }

    /// <summary>Colours, font and text settings of a painted element. Changed raises <see cref="Changed"/>.</summary>
    public class AppearanceObject
    {
        static Font defaultFont;
        public static Font DefaultFont
        {
            get { return defaultFont ?? (defaultFont = SystemFonts.DefaultFont); }
            set { defaultFont = value; }
        }

        Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
        Font font;
        FontStyle fontStyleDelta;
        float fontSizeDelta;
        Image image;

        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(); }
        public AppearanceObject(AppearanceObject source) : this() { Assign(source); }

        public event EventHandler Changed;
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; OnChanged(); } }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get { return image; } set { image = value; Options.UseImage = value != null; OnChanged(); } }
        public Font Font
        {
            get
            {
                var f = font ?? DefaultFont;
                if (fontStyleDelta != FontStyle.Regular || fontSizeDelta != 0)
                    return new Font(f.FontFamily, Math.Max(1f, f.Size + fontSizeDelta), f.Style | fontStyleDelta);
                return f;
            }
            set { font = value; Options.UseFont = value != null; OnChanged(); }
        }
        public FontStyle FontStyleDelta { get { return fontStyleDelta; } set { fontStyleDelta = value; Options.UseFont = true; OnChanged(); } }
        public float FontSizeDelta { get { return fontSizeDelta; } set { fontSizeDelta = value; Options.UseFont = true; OnChanged(); } }

        /// <summary>True when the font was set here (not the default).</summary>
        public bool HasFont { get { return font != null || fontStyleDelta != FontStyle.Regular || fontSizeDelta != 0; } }

        public virtual void Assign(AppearanceObject source)
        {
            if (source == null) return;
            backColor = source.backColor; backColor2 = source.backColor2; foreColor = source.foreColor; borderColor = source.borderColor;
            font = source.font; fontStyleDelta = source.fontStyleDelta; fontSizeDelta = source.fontSizeDelta; image = source.image;
            GradientMode = source.GradientMode;
            Options.Assign(source.Options); TextOptions.Assign(source.TextOptions);
            OnChanged();
        }
        public virtual void Reset()
        {
            backColor = backColor2 = foreColor = borderColor = Color.Empty; font = null; fontStyleDelta = 0; fontSizeDelta = 0; image = null;
            Options.Assign(new AppearanceOptions()); TextOptions.Assign(new TextOptions());
            OnChanged();
        }
        /// <summary>
        /// The cache argument is ignored, so each call returns a new SolidBrush that the caller
        /// owns. DevExpress takes the brush from the cache instead.
        /// </summary>
        public Brush GetForeBrush(DevExpress.Utils.Drawing.GraphicsCache cache) { return new SolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor); }
        public StringFormat GetStringFormat() { return TextOptions.GetStringFormat(); }
        public StringFormat GetStringFormat(TextOptions options) { return (options ?? TextOptions).GetStringFormat(); }

        /// <summary>Copies the set colours and font onto a WinForms control.</summary>
        public void ApplyTo(System.Windows.Forms.Control c)
        {
            if (c == null) return;
            // A form takes no transparent back colour in WinForms; it keeps its own.
            if (!backColor.IsEmpty && Options.UseBackColor && !(backColor.A < 255 && c is System.Windows.Forms.Form)) c.BackColor = backColor;
            if (!foreColor.IsEmpty && Options.UseForeColor) c.ForeColor = foreColor;
            if (HasFont && Options.UseFont) c.Font = Font;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
        public SerializableAppearanceObject() { }
    }

    public class AppearanceDefault
    {
        public AppearanceDefault() { }
        public AppearanceDefault(Color foreColor, Color backColor) { ForeColor = foreColor; BackColor = backColor; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
    }

    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(System.Windows.Forms.Keys.None);
        public KeyShortcut() : this(System.Windows.Forms.Keys.None) { }
        public KeyShortcut(System.Windows.Forms.Keys key) { Key = key; }
        public System.Windows.Forms.Keys Key { get; }
        public bool IsExist => Key != System.Windows.Forms.Keys.None;
        public override string ToString() => Key == System.Windows.Forms.Keys.None ? string.Empty : new System.Windows.Forms.KeysConverter().ConvertToString(Key);
    }
}

namespace DevExpress.Utils.DPI
{
    /// <summary>DPI scaling helper: the stand-in draws at 96 dpi.</summary>
    public class ScaleHelper
    {
        public float ScaleFactor => 1f;
    }
}

namespace DevExpress.Utils.Vector
{
    public struct Vec3D
    {
        public Vec3D(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X, Y, Z;
    }
}
