using Teigha.Geometry;
using Teigha.GraphicsInterface;

namespace telnoVex
{
    /// <summary>
    /// Rubber-band rectangle from the point where the drag started to the current cursor point
    /// (both in world coordinates, on the view plane).
    /// </summary>
    public class RectFram : DrawableImp
    {
        private Point3d currentPoint;

        public RectFram(Point3d basePoint)
        {
            BasePoint = basePoint;
            currentPoint = basePoint;
        }

        public Point3d BasePoint { get; }

        public void setValue(Point3d point)
        {
            currentPoint = point;
        }

        /// <summary>
        /// A rectangle is valid once it has been dragged open in both directions.
        /// </summary>
        public bool isValid()
        {
            return BasePoint.X != currentPoint.X && BasePoint.Y != currentPoint.Y;
        }

        protected override void SubViewportDraw(ViewportDraw vd)
        {
            Point3dCollection corners = new Point3dCollection(new Point3d[]
            {
                BasePoint,
                new Point3d(currentPoint.X, BasePoint.Y, BasePoint.Z),
                currentPoint,
                new Point3d(BasePoint.X, currentPoint.Y, BasePoint.Z),
                BasePoint
            });
            vd.Geometry.Polyline(corners, Vector3d.ZAxis, 0);
        }
    }
}
