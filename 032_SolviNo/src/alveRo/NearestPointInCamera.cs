/*
 * Two small holders for picking results in a 3D view. One pairs a 2D screen point with an optional
 * 3D point. The other records a mesh vertex found nearest to a 2D position, together with its
 * model, its geometry and a 2D distance.
 */
using HelixToolkit.Wpf.SharpDX;

namespace alveRo
{
    internal class NearestPointInCamera
    {
        public NearestPointInCamera(SharpDX.Vector2 mouseDownNearestPoint2D, SharpDX.Vector3? mouseDownNearestPoint3D)
        {
            MouseDownNearestPoint2D = mouseDownNearestPoint2D;
            MouseDownNearestPoint3D = mouseDownNearestPoint3D;
        }

        /// <summary>
        /// Null when no 3D point goes with the 2D position. The constructor always overwrites this
        /// initializer.
        /// </summary>
        public SharpDX.Vector3? MouseDownNearestPoint3D { get; set; } = null;

        public SharpDX.Vector2 MouseDownNearestPoint2D { get; set; }
    }

    internal class ClosestVertexResult
    {
        /// <summary>
        /// All values are set once here, and the properties have no setters, so a result cannot
        /// change after creation.
        /// </summary>
        public ClosestVertexResult(GeometryModel3D model, MeshGeometry3D geometry, SharpDX.Vector3 closestPoint, SharpDX.Vector2 closestPointIn2D, double distanceToPoint2D)
        {
            this.Model = model;
            this.Geometry = geometry;
            this.ClosestPoint = closestPoint;
            this.DistanceToPoint2D = distanceToPoint2D;
            this.ClosestPointIn2D = closestPointIn2D;
        }

        public SharpDX.Vector3 ClosestPoint { get; }
        public SharpDX.Vector2 ClosestPointIn2D { get; }

        public MeshGeometry3D Geometry { get; }

        public GeometryModel3D Model { get; }

        public double DistanceToPoint2D { get; }
    }
}
