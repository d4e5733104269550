// Stand-in for the ODA Teigha SDK (Teigha.GraphicsInterface): drawables and the draw contexts the SDK hands them.
// Only the SDK's views draw, and none exists here, so the contexts are never handed out.
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
    /// <summary>
    /// This stub names only FillNever and its k-prefixed alias, while the SDK's enum also has
    /// FillAlways.
    /// </summary>
    public enum FillType
    {
        FillNever = 2,
        kFillNever = FillNever
    }

    public enum AttributesFlags
    {
        kDrawableIsAnEntity = 0x400,
        kDrawableRegenDraw = 0x2000
    }

    public class Drawable : RXObject
    {
    }

    public class DrawableTraits : RXObject
    {
    }

    public class SubEntityTraits : DrawableTraits
    {
        public FillType FillType { get; set; }
        public short Color { get; set; }
    }

    public class Viewport : RXObject
    {
        public Extents2d DeviceContextViewportCorners { get; }
        public Matrix3d EyeToModelTransform { get; }
        public Matrix3d WorldToEyeTransform { get; }

        public Point2d GetNumPixelsInUnitSquare(Point3d point) => throw NotInstalled.Runtime();
    }

    public class ViewportGeometry : RXObject
    {
        public bool Circle(Point3d center, double radius, Vector3d normal) => throw NotInstalled.Runtime();
        public bool PolygonEye(Point3dCollection points) => throw NotInstalled.Runtime();
        public bool Polyline(Point3dCollection points, Vector3d normal, long subEntityMarker) => throw NotInstalled.Runtime();
        public void PushModelTransform(Matrix3d matrix) => throw NotInstalled.Runtime();
        public void PopModelTransform() => throw NotInstalled.Runtime();
    }

    public class ViewportDraw : RXObject
    {
        public Viewport Viewport { get; }
        public ViewportGeometry Geometry { get; }
        public SubEntityTraits SubEntityTraits { get; }
    }

    public class WorldDraw : RXObject
    {
    }

    /// <summary>
    /// Base of the code's own drawables; the SDK's views call its overrides.
    /// </summary>
    public abstract class DrawableImp : Drawable
    {
        protected virtual int SubSetAttributes(DrawableTraits traits)
        {
            return 0;
        }

        protected virtual void SubViewportDraw(ViewportDraw vd)
        {
        }
    }

    public class ContextForDbDatabase : RXObject
    {
        public ContextForDbDatabase(Database database) => throw NotInstalled.Runtime();

        public bool UseGsModel { get; set; }
        public System.Drawing.Color PaletteBackground { get; set; }
    }

    public class FontDescriptor
    {
        public FontDescriptor(string typeFace, bool bold, bool italic, int characterSet, int pitchAndFamily) => throw NotInstalled.Runtime();
    }
}
