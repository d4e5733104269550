/*
 * Extends the Helix text and image billboard entries with a double-precision origin, kept
 * alongside whatever position data the base entries carry.
 */
using HelixToolkit.Wpf.SharpDX;
using System.Windows.Media.Media3D;
using Point = System.Windows.Point;

namespace alveRo
{
    public sealed class ViewerTextInfo : TextInfo
    {
        public ViewerTextInfo()
        {
        }

        public Point3D OriginDoublePrecision { get; set; }
    }

    public sealed class ViewerImageInfo : ImageInfo
    {
        public ViewerImageInfo()
        {
        }

        public Point3D OriginDoublePrecision { get; set; }
    }
}
