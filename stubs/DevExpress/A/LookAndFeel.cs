// Stand-in for DevExpress (WinForms controls library): look-and-feel and skins. Skin choices are accepted and change nothing: controls keep the WinForms look.
using System;
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>Look-and-feel settings of a control (or the application default).</summary>
    public class UserLookAndFeel : ISkinProvider
    {
        static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel(null) { SkinName = "DevExpress Style" };
        public static UserLookAndFeel Default => defaultLookAndFeel;

        public UserLookAndFeel(object owner) { Owner = owner; }
        public object Owner { get; }
        /// <summary>
        /// Setting SkinName, Style or UseDefaultLookAndFeel directly raises no StyleChanged here,
        /// and neither do Assign and Reset; only SetSkinStyle raises it. In DevExpress, these
        /// changes notify StyleChanged listeners.
        /// </summary>
        public string SkinName { get; set; }
        public string ActiveSkinName => UseDefaultLookAndFeel || string.IsNullOrEmpty(SkinName) ? (this == defaultLookAndFeel ? SkinName : Default.ActiveSkinName) : SkinName;
        public string ActiveSvgPaletteName { get; private set; } = string.Empty;
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public event EventHandler StyleChanged;

        /// <summary>Records the skin name; drawing is not changed by it.</summary>
        public void SetSkinStyle(string skinName) { SkinName = skinName; StyleChanged?.Invoke(this, EventArgs.Empty); }
        public void SetSkinStyle(string skinName, string paletteName) { ActiveSvgPaletteName = paletteName ?? string.Empty; SetSkinStyle(skinName); }
        public void SetSkinStyle(SkinStyle style) => SetSkinStyle(style?.SkinName);
        public void Assign(UserLookAndFeel source) { if (source == null) return; SkinName = source.SkinName; Style = source.Style; UseDefaultLookAndFeel = source.UseDefaultLookAndFeel; }
        public void Reset() { SkinName = null; Style = LookAndFeelStyle.Skin; UseDefaultLookAndFeel = true; }
        string ISkinProvider.SkinName => ActiveSkinName;
    }

    public class SkinStyle
    {
        public SkinStyle(string skinName) { SkinName = skinName; }
        public string SkinName { get; }
    }

    /// <summary>Colours of the current skin: the system colours.</summary>
    public static class DXSkinColors
    {
        /// <summary>
        /// These are fixed or system colours whatever skin is set. In DevExpress they are read from
        /// the active skin.
        /// </summary>
        public static class ForeColors
        {
            public static Color DisabledText => SystemColors.GrayText;
            public static Color ControlText => SystemColors.ControlText;
            public static Color WindowText => SystemColors.WindowText;
            public static Color Information => Color.SteelBlue;
            public static Color Warning => Color.DarkOrange;
            public static Color Critical => Color.Firebrick;
            public static Color Question => Color.SteelBlue;
        }
        public static class FillColors
        {
            public static Color Primary => SystemColors.Highlight;
            public static Color Warning => Color.Orange;
            public static Color Success => Color.ForestGreen;
            public static Color Question => Color.SteelBlue;
        }
    }

    /// <summary>Component that sets the application's default look and feel.</summary>
    public class DefaultLookAndFeel : System.ComponentModel.Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(System.ComponentModel.IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}

namespace DevExpress.Skins
{
    public interface ISkinProvider
    {
        string SkinName { get; }
    }

    public class SkinImage
    {
        readonly Func<ImageCollection> factory;
        internal SkinImage(Func<ImageCollection> factory) { this.factory = factory; }
        public ImageCollection GetImages() => factory();
    }

    /// <summary>A painted part of a skin: its glyph images are drawn here.</summary>
    public class SkinElement
    {
        internal SkinElement(string name, Func<ImageCollection> glyphs) { ElementName = name; Glyph = new SkinImage(glyphs); }
        public string ElementName { get; }
        public SkinImage Glyph { get; }
    }

    public class Skin
    {
        internal Skin(string name) { Name = name; }
        public string Name { get; }
        public SkinElement this[string elementName] => new SkinElement(elementName, () => FormSkins.CreateGlyphs(elementName));
    }

    public static class FormSkins
    {
        public const string SkinFormButtonClose = "FormButtonClose";
        public const string SkinFormButtonMinimize = "FormButtonMinimize";
        public const string SkinFormButtonMaximize = "FormButtonMaximize";
        public static Skin GetSkin(ISkinProvider provider) => new Skin(provider?.SkinName ?? string.Empty);

        /// <summary>
        /// Draws one plain 16×16 glyph in the control text colour, and leaves it blank for any
        /// other element name. In DevExpress, element glyphs are images taken from the skin.
        /// </summary>
        internal static ImageCollection CreateGlyphs(string elementName)
        {
            var images = new ImageCollection();
            var bmp = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bmp))
            using (var pen = new Pen(SystemColors.ControlText, 2))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                if (elementName == SkinFormButtonClose) { g.DrawLine(pen, 4, 4, 12, 12); g.DrawLine(pen, 12, 4, 4, 12); }
                else if (elementName == SkinFormButtonMinimize) g.DrawLine(pen, 4, 12, 12, 12);
                else if (elementName == SkinFormButtonMaximize) g.DrawRectangle(pen, 4, 4, 8, 8);
            }
            images.AddImage(bmp);
            return images;
        }
    }
}

namespace DevExpress.Portable.Input
{
    [Flags] public enum PortableDragDropEffects { None = 0, Copy = 1, Move = 2, Link = 4, Scroll = int.MinValue, All = Copy | Move | Scroll }
}
