// Stand-in for DevExpress: the rectangle and size helpers of DevExpress.Utils.Extensions that the program calls.
using System.Drawing;

namespace DevExpress.Utils.Extensions
{
    public static class RectangleExtensions
    {
        /// <summary>A copy of the rectangle moved to the given X.</summary>
        public static Rectangle WithX(this Rectangle rect, int x) => new Rectangle(x, rect.Y, rect.Width, rect.Height);

        /// <summary>A copy of the rectangle moved to the given Y.</summary>
        public static Rectangle WithY(this Rectangle rect, int y) => new Rectangle(rect.X, y, rect.Width, rect.Height);
    }

    public static class SizeExtensions
    {
        /// <summary>A rectangle of this size centred in the given bounds.</summary>
        public static Rectangle AlignWith(this Size size, Rectangle bounds)
            => new Rectangle(bounds.X + (bounds.Width - size.Width) / 2, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height);
    }
}
