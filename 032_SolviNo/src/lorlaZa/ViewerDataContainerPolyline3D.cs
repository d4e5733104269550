/*
 * Turns polyline edges into a 3D tube made of triangular prisms, one per edge, for the local
 * display list. The constructor copies the edges right away. The triangles are produced later
 * through GetLazyTriangulation and ConstructTriangulation, when drawObject first reads the lazy
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using solsaBex;

namespace lorlaZa
{
    /// <summary>
    /// Caution! This class is not tested enough.
    /// </summary>
    public sealed class ViewerDataContainerPolyline3D : ViewerDataContainerEntryBase
    {
        /// <summary>
        /// Side length of the prism's equilateral cross-section at scale 1.
        /// </summary>
        public const double DEFAULT_WIDTH = 0.1;

        private readonly Lazy<zalroRia.TriangulationContainer> _triangulation;

        public ViewerDataContainerPolyline3D(IEnumerable<IEdge> edges, double scale = 1.0)
        {
            // ToList copies the edges now, so later changes to the source sequence do not affect
            // the mesh; a null sequence throws here from LINQ.
            _triangulation = GetLazyTriangulation(edges.ToList(), scale);
        }

        private static Point[] GetBasePoints(double scale)
        {
            // Same construction as the arrow's cross-section but with side 0.1·scale, centred by
            // its Center so that the prism is centred on the edge.
            double W = DEFAULT_WIDTH * scale;
            double B = W / 2;
            double A = W * W;
            double AA = B * B;
            Point[] points = new Point[]
            {
                new Point(0,0,0), // HL
                new Point(W,0,0), // HR
                new Point(B, Math.Sqrt(A - AA), 0) // V

            };
            Point center = new Triangle(points[0], points[1], points[2]).Center;
            for (int i = 0; i < points.Length; i++)
                points[i] -= center;
            return points;
        }

        public override bool drawObject(localDisplayList GL)
        {
            GL.AddColorDef3D(ObjectColor);
            GL.AddTriangulationContainer3D(_triangulation.Value);
            return true;
        }

        private static Lazy<zalroRia.TriangulationContainer> GetLazyTriangulation(IReadOnlyList<IEdge> edges, double scale)
        {
            return new Lazy<zalroRia.TriangulationContainer>(() =>
            {
                zalroRia.TriangulationContainer result = new zalroRia.TriangulationContainer();
                // ConstructTriangulation is an iterator, so it only runs while ApplyData consumes
                // it inside the lazy factory.
                result.ApplyData(ConstructTriangulation(edges, scale));
                return result;
            });
        }

        public static IEnumerable<Triangle> ConstructTriangulation(IEnumerable<IEdge> edges, double scale)
        {
            foreach (IEdge e in edges)
            {
                // Edges shorter than 1e-4 are skipped, so degenerate segments add no triangles.
                if (e.StartPoint.DistanceTo(e.EndPoint) < 1e-4)
                    continue;

                Vector3d edgeVector = (e.EndPoint - e.StartPoint).ToVector3d();

                // Crossing with global Z gives an axis perpendicular to the edge; an edge along Z
                // falls back to global Y.
                Vector3d xAxis = Vector3d.Cross(edgeVector, new Vector3d(0, 0, 1));
                if (xAxis == Vector3d.Zero)
                    xAxis = Vector3d.Cross(edgeVector, new Vector3d(0, 1, 0));
                xAxis = xAxis.Normalize();

                Vector3d yAxis = Vector3d.Cross(edgeVector, xAxis).Normalize();
                CoordinateSystem coordSys = new CoordinateSystem(new Plane(e.StartPoint, xAxis, yAxis));
                Point[] basePoints = new Point[3];
                Point[] basePoints2 = new Point[3];
                Point[] standardBasePoints = GetBasePoints(scale);
                for (int i = 0; i < standardBasePoints.Length; i++)
                {
                    basePoints[i] = standardBasePoints[i].TransformCoordinates(coordSys, CoordinateSystem.Global());
                    // The end cross-section is the start one translated by the full edge vector.
                    basePoints2[i] = basePoints[i] + edgeVector;
                }

                yield return new Triangle(basePoints[0], basePoints[1], basePoints[2]);
                // The end cap lists its points in reverse order, so its winding is opposite to
                // that of the start cap.
                yield return new Triangle(basePoints2[2], basePoints2[1], basePoints2[0]);

                // Each of the three sides joins corner i and the next corner j at both ends and is
                // split into two triangles, giving 8 triangles per edge in all.
                for (int i = 0; i < basePoints2.Length; i++)
                {
                    int j = (i + 1) % basePoints2.Length;
                    Point i0 = basePoints[i];
                    Point j0 = basePoints[j];
                    Point i1 = basePoints2[i];
                    Point j1 = basePoints2[j];
                    yield return new Triangle(i0, j0, j1, false);
                    yield return new Triangle(j1, i1, i0, false);
                }
            }
        }
    }
}
