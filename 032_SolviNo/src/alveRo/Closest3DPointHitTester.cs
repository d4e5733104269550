using System;
using System.Linq;
using HelixToolkit.Wpf.SharpDX;
using HelixToolkit.Wpf.SharpDX.Model.Scene;
using SharpDX;
using Point3D = System.Windows.Media.Media3D.Point3D;

namespace alveRo
{
    /// <summary>
    /// Finds the mesh vertex whose screen position lies nearest to a mouse position, within a
    /// maximum screen distance in pixels. Vertices are compared in view (scene) coordinates.
    /// </summary>
    internal class Closest3DPointHitTester
    {
        private readonly Viewport3DX _viewport;
        private readonly double _maxDistance2D;

        public Closest3DPointHitTester(Viewport3DX viewport, double maxDistance2D)
        {
            _viewport = viewport;
            _maxDistance2D = maxDistance2D;
        }

        /// <summary>
        /// onlyRenderable skips models that are not rendered; the filter (null accepts all) is asked
        /// for each vertex that is nearer than the best one so far.
        /// </summary>
        public NearestPointInCamera CalculateMouseDownNearestPoint(Vector2 mousePosition, bool onlyRenderable, Func<ClosestVertexResult, bool> filter)
        {
            ClosestVertexResult best = null;
            var models = _viewport.Renderables.Traverse().Select(n => n.WrapperSource).OfType<GeometryModel3D>();
            foreach (var model in models)
            {
                if (onlyRenderable && !model.IsRenderable)
                    continue;
                if (!(model.Geometry is MeshGeometry3D mesh) || mesh.Positions == null)
                    continue;

                foreach (var position in mesh.Positions)
                {
                    Point3D point = position.ToPoint3D();
                    if (model.Transform != null)
                        point = model.Transform.Transform(point);
                    var screen = _viewport.Project(point);
                    var screen2D = new Vector2((float)screen.X, (float)screen.Y);
                    double distance = Vector2.Distance(screen2D, mousePosition);
                    if (distance > _maxDistance2D || (best != null && distance >= best.DistanceToPoint2D))
                        continue;

                    var candidate = new ClosestVertexResult(model, mesh, point.ToVector3(), screen2D, distance);
                    if (filter != null && !filter(candidate))
                        continue;
                    best = candidate;
                }
            }
            return new NearestPointInCamera(mousePosition, best?.ClosestPoint);
        }
    }
}
