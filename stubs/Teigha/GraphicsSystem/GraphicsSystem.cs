// Stand-in for the ODA Teigha SDK (Teigha.GraphicsSystem): graphics devices, views and models.
// No graphics module of the SDK is installed, so none of them can be created here.
using System.Drawing;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.GraphicsInterface;
using Teigha.Runtime;

namespace Teigha.GraphicsSystem
{
    /// <summary>
    /// This stub names only three modes, while the SDK's views also select by fence and by window
    /// or crossing polygon.
    /// </summary>
    public enum SelectionMode
    {
        Point = 0,
        Window = 1,
        Crossing = 2
    }

    public enum InvalidationHint
    {
        kInvalidateAll = 0
    }

    public enum RenderType
    {
        kDirect = 2
    }

    public class GsModule : Module
    {
        public Device CreateDevice() => throw NotInstalled.Runtime();
    }

    public class Device : RXObject
    {
        /// <summary>
        /// This property is static, so no device is needed to reach it, yet it throws in this stub,
        /// while the SDK returns a fixed colour palette for light backgrounds.
        /// </summary>
        public static Color[] LightPalette => throw NotInstalled.Runtime();

        public Dictionary Properties => throw NotInstalled.Runtime();

        public Model CreateModel() => throw NotInstalled.Runtime();
        public void Update() => throw NotInstalled.Runtime();
    }

    public class Model : RXObject
    {
        public RenderType RenderType { get; set; }

        public void Invalidate(InvalidationHint hint) => throw NotInstalled.Runtime();
    }

    public class ClientViewInfo
    {
        public long ViewportObjectId { get; }
    }

    /// <summary>
    /// Told of every drawable a View.Select hits; path runs from the top drawable to the hit one.
    /// </summary>
    public abstract class SelectionReactor : RXObject
    {
        public abstract bool Selected(ObjectId[] path);
    }

    public class View : RXObject
    {
        public Device Device { get; }
        public ClientViewInfo ClientViewInfo { get; }
        public Point3d Position { get; }
        public Point3d Target { get; }
        public Vector3d UpVector { get; }
        public double FieldWidth { get; }
        public double FieldHeight { get; }
        public Matrix3d ScreenMatrix { get; }
        public Matrix3d ProjectionMatrix { get; }
        public Matrix3d ViewingMatrix { get; }
        public Matrix3d WorldToDeviceMatrix { get; }

        public bool Add(Drawable drawable) => throw NotInstalled.Runtime();
        public bool Add(Drawable drawable, Model model) => throw NotInstalled.Runtime();
        public bool Erase(Drawable drawable) => throw NotInstalled.Runtime();
        public void Dolly(Vector3d vector) => throw NotInstalled.Runtime();
        public void Zoom(double factor) => throw NotInstalled.Runtime();
        public void Orbit(double xAngle, double yAngle) => throw NotInstalled.Runtime();
        public void Invalidate() => throw NotInstalled.Runtime();
        public void SetView(Point3d position, Point3d target, Vector3d upVector, double fieldWidth, double fieldHeight) => throw NotInstalled.Runtime();
        public void Select(Point2dCollection points, SelectionReactor reactor, SelectionMode mode) => throw NotInstalled.Runtime();
    }

    public class LayoutHelperDevice : Device
    {
        public static LayoutHelperDevice SetupActiveLayoutViews(Device device, ContextForDbDatabase context) => throw NotInstalled.Runtime();

        public View ActiveView { get; }
        public Model Model { get; }
        public Color BackgroundColor { get; set; }

        public void OnSize(Rectangle rect) => throw NotInstalled.Runtime();
        public void SetLogicalPalette(Color[] palette) => throw NotInstalled.Runtime();
    }

    public class AbstractViewPE : RXObject
    {
        public AbstractViewPE(View view) => throw NotInstalled.Runtime();

        public Matrix3d EyeToWorld { get; }
        public Matrix3d WorldToEye { get; }

        public bool GetViewExtents(BoundBlock3d extents) => throw NotInstalled.Runtime();
        public void ZoomExtents(BoundBlock3d extents) => throw NotInstalled.Runtime();
    }

    public class AbstractViewportData : RXObject
    {
        public AbstractViewportData(DBObject viewport) => throw NotInstalled.Runtime();

        public View GsView { get; }

        public void SetView(View view) => throw NotInstalled.Runtime();
    }
}
