// Stand-in for WPF's WindowsBase (the WPF renderer's base library) under Mono: types keep values, nothing is drawn.
// 2D points, sizes, rectangles, vectors and matrices, with the arithmetic the callers use.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public struct Point
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }

    public struct Size
    {
        public Size(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; set; }

        public double Height { get; set; }
    }

    public struct Rect
    {
        public Rect(Point location, Size size)
        {
            X = location.X;
            Y = location.Y;
            Width = size.Width;
            Height = size.Height;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }
    }

    public struct Vector
    {
        public Vector(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }
}

namespace System.Windows.Media
{
    /// <summary>2D affine matrix (row vectors); the default value is the identity.</summary>
    public struct Matrix
    {
        // Held as the difference to the identity, so that default(Matrix) is the identity as in WPF.
        private double d11, m12, m21, d22;

        public Matrix(double m11, double m12, double m21, double m22, double offsetX, double offsetY)
        {
            d11 = m11 - 1;
            this.m12 = m12;
            this.m21 = m21;
            d22 = m22 - 1;
            OffsetX = offsetX;
            OffsetY = offsetY;
        }

        public static Matrix Identity => default(Matrix);

        public double M11 => d11 + 1;

        public double M12 => m12;

        public double M21 => m21;

        public double M22 => d22 + 1;

        public double OffsetX { get; private set; }

        public double OffsetY { get; private set; }

        public Point Transform(Point point)
        {
            return new Point(point.X * M11 + point.Y * M21 + OffsetX, point.X * M12 + point.Y * M22 + OffsetY);
        }
    }
}
