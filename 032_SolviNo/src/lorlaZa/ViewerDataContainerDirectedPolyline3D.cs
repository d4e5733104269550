/*
 * Builds arrow-shaped 3D meshes for polylines and passes them to the local display list. Each edge
 * becomes one arrow: a thin triangular shaft runs from the start point to LENGTH·scale short of
 * the end, and a wider triangular head tapers from there to the end point. Both constructors only
 * capture the edges. The mesh is built by GetWholeArrowTriangulation on the first read of
 * Triangulation or the first drawObject call, and the same container is reused after that.
 */
using zalroRia;
using System;
using System.Linq;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using Math = System.Math;
using solsaBex;

namespace lorlaZa
{
    /// <remarks>
    /// DirectedPolyline3D container for local display list.
    /// Supports triangulation and standard graphic data
    /// </remarks>
    public sealed class ViewerDataContainerDirectedPolyline3D : ViewerDataContainerEntryBase
    {
        /// <summary>
        /// Side length of the arrow head's equilateral cross-section at scale 1.
        /// </summary>
        public const double WIDTH = 0.15;
        /// <summary>
        /// Distance along the edge from the base of the head to the tip at scale 1.
        /// </summary>
        public const double LENGTH = 0.1;
        /// <summary>
        /// Factor that turns the head cross-section into the shaft cross-section, e.g. 0.15 × 0.5
        /// gives a shaft side of 0.075 at scale 1.
        /// </summary>
        public const double LATERAL_SURFACE_SCALE = 0.5;

        /// <summary>
        /// Each constructor creates this, and it is evaluated at most once; the default
        /// Lazy&lt;T&gt; mode also makes that first evaluation thread-safe.
        /// </summary>
        private readonly Lazy<TriangulationContainer> _triangulation;

        /// <remarks>
        /// Constructs the container and initializes the triangulation.
        /// </remarks>
        public ViewerDataContainerDirectedPolyline3D(IList<InterfacePointBase> points)
        {
            if (points == null)
                throw new ArgumentNullException(nameof(points));
            // At least two points are needed to form an edge, so the count is checked before any
            // indexing.
            if (points.Count < 2)
                throw new ArgumentException($"{nameof(points)} parameter should contain at least a keypoint and a point.");
            List<IEdge> edges;
            if (points.Count == 2)
            {
                edges = new List<IEdge>()
                {
                    new Edge(new Point(points[0]), new Point(points[1]))
                };
            }
            else
            {
                edges = new List<IEdge>();
                // Three or more points are chained into consecutive edges, e.g. points A, B, C, D
                // give A→B, B→C and C→D.
                for (int i = 1; i < points.Count; i++)
                {
                    edges.Add(
                       new Edge(new Point(points[i - 1]), new Point(points[i]))
                    );
                }
            }

            // The edge list exists now, but triangulation waits until the value is first needed.
            this._triangulation = new Lazy<TriangulationContainer>(() =>
                GetWholeArrowTriangulation(edges, 1));
        }

        /// <remarks>
        /// Constructs the container and initializes the triangulation.
        /// </remarks>
        public ViewerDataContainerDirectedPolyline3D(IEnumerable<IEdge> edges)
        {
            if (edges == null)
                throw new ArgumentNullException(nameof(edges));
            // ToList runs inside the lambda, so the edges sequence is enumerated on first access
            // rather than at construction, and changes made to it before then are picked up.
            this._triangulation = new Lazy<TriangulationContainer>(() =>
                GetWholeArrowTriangulation(edges.ToList(), 1));
        }

        public TriangulationContainer Triangulation => this._triangulation.Value;

        private static Point[] GetBasePoints(double scale)
        {
            // Builds an equilateral triangle of side W: at scale 1, W = 0.15, B = 0.075 and the
            // apex height is sqrt(0.0225 − 0.005625) ≈ 0.1299.
            double W = WIDTH * scale;
            double B = W / 2;
            double A = W * W;
            double AA = B * B;
            Point[] points = new Point[]
            {
                new Point(0,0,0), // HL
                new Point(W,0,0), // HR
                new Point(B, Math.Sqrt(A - AA), 0) // V

            };
            // Subtracting the triangle's Center moves it around the local origin, so after
            // transformation the cross-section surrounds the edge axis instead of hanging off to
            // one side.
            Point center = new Triangle(points[0], points[1], points[2]).Center;
            for (int i = 0; i < points.Length; i++)
                points[i] -= center;
            return points;
        }

        public static TriangulationContainer GetWholeArrowTriangulation(IEnumerable<IEdge> edges, double scale = 1)
        {
            TriangulationContainer result = new TriangulationContainer();
            // Concatenates the 11 triangles of every edge into one container; zero-length edges
            // add nothing.
            result.ApplyData(edges.SelectMany(e => GetArrowTriangulation(e.StartPoint, e.EndPoint, scale)));
            return result;
        }

        public static Triangle[] GetArrowTriangulation(Point startPoint, Point endPoint, double scale, bool useBasePlate = true)
        {
            if (startPoint == null) throw new ArgumentNullException(nameof(startPoint));
            if (endPoint == null) throw new ArgumentNullException(nameof(endPoint));

            Vector3d centerAxe = new Vector3d(endPoint.X, endPoint.Y, endPoint.Z) - new Vector3d(startPoint.X, startPoint.Y, startPoint.Z);
            // A zero-length edge has no direction to normalize, so it yields no triangles.
            if (centerAxe == Vector3d.Zero)
                return Array.Empty<Triangle>();
            // Vector from the start point to the base of the head, which is the edge shortened by
            // LENGTH·scale, e.g. an edge of length 1 at scale 1 gives 0.9.
            Vector3d crayPointVector = centerAxe - centerAxe.Normalize() * LENGTH * scale;
            // Crossing with global Z gives a direction perpendicular to the edge; for an edge
            // parallel to Z the result is zero, so global Y is used instead.
            Vector3d zAxis = Vector3d.Cross(crayPointVector, new Vector3d(0, 0, 1));
            if (zAxis == Vector3d.Zero)
                zAxis = Vector3d.Cross(crayPointVector, new Vector3d(0, 1, 0));
            zAxis = zAxis.Normalize();
            Vector3d yAxis = Vector3d.Cross(crayPointVector, zAxis).Normalize();
            // The head's base plane sits at the end of the shaft and is spanned by two unit
            // vectors perpendicular to the edge, so the base triangle lies across the edge.
            Plane plane = new Plane(startPoint + crayPointVector, zAxis, yAxis);
            CoordinateSystem defaultCoordSys = CoordinateSystem.Global();
            CoordinateSystem coordSys = new CoordinateSystem(plane);
            Point[] basePoints = GetBasePoints(scale);
            Point[] basePointsGlobal = new Point[basePoints.Length + 1];
            for (int i = 0; i < basePoints.Length; i++)
                basePointsGlobal[i] = basePoints[i].TransformCoordinates(coordSys, defaultCoordSys);

            // Repeating the first point closes the loop, so the side-wall loop can pair each
            // corner with the next one.
            basePointsGlobal[basePointsGlobal.Length - 1] = basePointsGlobal[0];

            // Eleven slots: 3 head side walls, 1 head base, 1 bottom cap and 6 shaft sides (two
            // per quad).
            Triangle[] areas = new Triangle[11];
            int arrayCounter = 0;

            // Fill side walls
            for (int i = 0; i < basePointsGlobal.Length - 1; i++)
                areas[arrayCounter++] = new Triangle(basePointsGlobal[i], basePointsGlobal[i + 1], endPoint, false);

            // Fill top area
            areas[arrayCounter++] = new Triangle(basePointsGlobal[0], basePointsGlobal[1], basePointsGlobal[2], false);

            // Fill bottom area
            Plane bottomPlane = new Plane(startPoint, zAxis, yAxis);
            // Moving the cross-section into a plane through the start point gives the shaft's
            // bottom cap.
            CoordinateSystem coordSysBottom = new CoordinateSystem(bottomPlane);
            // With useBasePlate, the bottom cap keeps the full head size and is wider than the
            // shaft; otherwise the already transformed global points are multiplied by
            // LATERAL_SURFACE_SCALE.
            Point[] bottomPoints = basePoints
                .Select(p => p.TransformCoordinates(coordSysBottom, defaultCoordSys)) // Fit to angle
                .Select(p => useBasePlate ? p : p * LATERAL_SURFACE_SCALE) // Shrink without base plate
                .ToArray();
            areas[arrayCounter++] = new Triangle(bottomPoints[0], bottomPoints[1], bottomPoints[2], false);

            // Fill lateral area
            Point[] lateralPoints = basePoints
                .Select(p => p * LATERAL_SURFACE_SCALE) // Scale
                .Select(p => p.TransformCoordinates(coordSysBottom, defaultCoordSys)) // Fit to angle
                .ToArray();

            // Each shaft side is a quad from the start cross-section to its copy moved by
            // crayPointVector, split into two triangles; the modulo wraps the last corner back to
            // the first.
            for (int i = 0; i < lateralPoints.Length; i++)
            {
                int ii = (i + 1) % lateralPoints.Length;
                Point ip = lateralPoints[i];
                Point iip = lateralPoints[ii];

                Point ip2 = ip + crayPointVector;
                Point iip2 = iip + crayPointVector;

                areas[arrayCounter++] = new Triangle(ip, iip, iip2, false);
                areas[arrayCounter++] = new Triangle(iip2, ip2, ip, false);
            }

            return areas;
        }

        public override bool drawObject(localDisplayList GL)
        {
            GL.AddColorDef3D(ObjectColor);
            // The colour definition is added to the list ahead of the triangulation, and reading
            // the Lazy value builds the mesh on the first draw.
            GL.AddTriangulationContainer3D(_triangulation.Value);
            return true;
        }
    }
}
