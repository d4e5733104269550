// Stand-in for WPF's PresentationCore (the WPF renderer) under Mono: types keep values, nothing is drawn.
// Colours, brushes, pens, text, visuals and drawing contexts; text is measured through System.Drawing.
using System.Globalization;
using System.Windows.Media.Animation;

namespace System.Windows.Media.Animation
{
    public abstract class Animatable : Freezable
    {
    }
}

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }

        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };

        public static Color FromRgb(byte r, byte g, byte b) => FromArgb(255, r, g, b);

        internal static Color From(System.Drawing.Color color) => FromArgb(color.A, color.R, color.G, color.B);
    }

    public sealed class Colors
    {
        public static Color Black => Color.From(System.Drawing.Color.Black);
        public static Color Blue => Color.From(System.Drawing.Color.Blue);
        public static Color Brown => Color.From(System.Drawing.Color.Brown);
        public static Color Cyan => Color.From(System.Drawing.Color.Cyan);
        public static Color DarkGray => Color.From(System.Drawing.Color.DarkGray);
        public static Color DarkViolet => Color.From(System.Drawing.Color.DarkViolet);
        public static Color Gray => Color.From(System.Drawing.Color.Gray);
        public static Color Green => Color.From(System.Drawing.Color.Green);
        public static Color LightGreen => Color.From(System.Drawing.Color.LightGreen);
        public static Color Orange => Color.From(System.Drawing.Color.Orange);
        public static Color Red => Color.From(System.Drawing.Color.Red);
        public static Color Transparent => Color.From(System.Drawing.Color.Transparent);
        public static Color White => Color.From(System.Drawing.Color.White);
        public static Color Yellow => Color.From(System.Drawing.Color.Yellow);
    }

    public abstract class Brush : Animatable
    {
    }

    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        /// <summary>
        /// Read-only here. In WPF, Color is a settable dependency property.
        /// </summary>
        public Color Color { get; }

        protected override Freezable CreateInstanceCore() => new SolidColorBrush(Color);
    }

    public sealed class Brushes
    {
        /// <summary>
        /// A new, unfrozen brush comes back on each call. WPF hands out one frozen, shared
        /// instance.
        /// </summary>
        public static SolidColorBrush Black => new SolidColorBrush(Colors.Black);
    }

    public sealed class Pen : Animatable
    {
        public Pen(Brush brush, double thickness)
        {
            Brush = brush;
            Thickness = thickness;
        }

        public Brush Brush { get; }

        public double Thickness { get; }

        protected override Freezable CreateInstanceCore() => new Pen(Brush, Thickness);
    }

    public class Typeface
    {
        public Typeface(string typefaceName)
        {
            FamilyName = typefaceName;
        }

        internal string FamilyName { get; }
    }

    /// <summary>A text with its font; its size (in 1/96 inch) is measured through System.Drawing.</summary>
    public class FormattedText
    {
        public FormattedText(string textToFormat, CultureInfo culture, FlowDirection flowDirection, Typeface typeface, double emSize, Brush foreground)
        {
            Text = textToFormat;
            // culture, flowDirection and foreground are ignored. The size comes from GDI+
            // MeasureString, which pads the text, so Width and Height need not match what WPF
            // would measure.
            using (var font = new System.Drawing.Font(typeface.FamilyName, (float)emSize, System.Drawing.GraphicsUnit.Pixel))
            using (var bitmap = new System.Drawing.Bitmap(1, 1))
            using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
            {
                System.Drawing.SizeF size = graphics.MeasureString(textToFormat, font);
                Width = size.Width;
                Height = size.Height;
            }
        }

        public string Text { get; }

        public double Width { get; }

        public double Height { get; }
    }

    public abstract class DrawingContext : Threading.DispatcherObject
    {
        public abstract void DrawRectangle(Brush brush, Pen pen, Rect rectangle);

        public abstract void DrawText(FormattedText formattedText, Point origin);
    }

    public abstract class Visual : DependencyObject
    {
        /// <summary>Nothing is shown, so no visual is connected to a presentation source: as in WPF, this throws.</summary>
        public Point PointFromScreen(Point point)
        {
            throw new InvalidOperationException("This Visual is not connected to a PresentationSource.");
        }
    }

    public abstract class CompositionTarget : Threading.DispatcherObject
    {
        /// <summary>
        /// Always the identity here, as if the display ran at 96 DPI. In WPF this transform undoes
        /// the display's DPI scaling.
        /// </summary>
        public Matrix TransformFromDevice => Matrix.Identity;
    }

    public abstract class ImageSource : Animatable
    {
    }

    public struct PixelFormat
    {
        internal PixelFormat(int bitsPerPixel)
        {
            BitsPerPixel = bitsPerPixel;
        }

        public int BitsPerPixel { get; }
    }

    public static class PixelFormats
    {
        public static PixelFormat Pbgra32 => new PixelFormat(32);
    }
}

namespace System.Windows.Media.Effects
{
    public enum RenderingBias
    {
        Performance = 0,
        Quality = 1,
    }

    public abstract class Effect : Animatable
    {
    }

    public sealed class DropShadowEffect : Effect
    {
        public double BlurRadius { get; set; } = 5;

        public double Opacity { get; set; } = 1;

        public RenderingBias RenderingBias { get; set; }

        protected override Freezable CreateInstanceCore() => new DropShadowEffect();
    }
}
