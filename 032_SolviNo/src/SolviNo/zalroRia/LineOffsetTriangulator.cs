/*
 * Splits edges at their crossings and triangulates closed borders, working in a 2D coordinate
 * system laid into a plane. It also computes heights for the offset modes and finds the open
 * boundary of a triangle set. Points go from world coordinates through a global snapping tree, are
 * transformed into plane-local coordinates and snapped again in a local tree. After the 2D work
 * they are transformed back and snapped globally, so equal positions share one point. Callers can
 * pass the global snapping tree between SelfIntersectOnPlane and Triangulate to keep points
 * consistent, and each Global.PushEpsilon is paired with a PopEpsilon.
 */
using GeometrieManager;
using System;
using System.Collections.Generic;
using System.Linq;
using drareTra;
using solvino.drareTra;
using galnono;
using valtenia.VectorGeometry;
using valtenia.ComputationalGeometry;
using fennoNor.Extensions.Generic;
using fennoNor.telnezo.Octree;

namespace solvino.zalroRia
{
    public static partial class LineOffsetTriangulator
    {
        /// <summary>
        /// PerPoint subtracts the larger of the two connector height offsets, capped at Height, so
        /// with Height 5 and offsets 2 and 3 the result is 2, and any offset of 5 or more gives 0.
        /// The global modes subtract the higher Z of the two connector points instead: Height 10
        /// with Z values 3 and 4 gives 6. Unknown modes throw.
        /// </summary>
        private static double GetReachedHeight(OffsetOptions options, Segment prev, Segment next)
        {
            switch (options.Mode)
            {
                case OffsetMode.PerPoint: return options.Height - Math.Min(Math.Max(prev.ForwardConnector.HeightOffset, next.BackwardConnector.HeightOffset), options.Height);
                case OffsetMode.Global:
                case OffsetMode.GlobalAbsolute: return options.Height - (prev.ForwardConnector.Point.Z > next.BackwardConnector.Point.Z ? prev.ForwardConnector.Point : next.BackwardConnector.Point).Z;
                default: throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// PerPoint takes the larger of the heights each connector gives at the intersection,
        /// capped at Height, while the global modes use the intersection's own Z.
        /// </summary>
        private static double GetReachedHeightByIntersection(OffsetOptions options, Segment prev, Segment next, Point intersection)
        {
            switch (options.Mode)
            {
                case OffsetMode.PerPoint: return Math.Min(Math.Max(Segment.GetHeightOfIntersectionPoint(prev?.ForwardConnector, intersection), Segment.GetHeightOfIntersectionPoint(next?.BackwardConnector, intersection)), options.Height);
                case OffsetMode.Global:
                case OffsetMode.GlobalAbsolute: return intersection.Z;
                default: throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Z values are compared exactly, without tolerance. The list is valid when every point not
        /// on the height is above it, or when none is above. For Z values {1,2,3} at height 2 there
        /// is one point above, one equal and two off the height, so 1≠2 and the result is false. An
        /// empty list is valid.
        /// </summary>
        public static bool IsValidForGlobal(IReadOnlyList<Point> points, double globalHeight, out int pointsAbove, out int pointsEqual)
        {
            if (points == null) throw new ArgumentNullException(nameof(points));
            pointsAbove = 0;
            pointsEqual = 0;
            foreach (Point point in points)
            {
                if (point.Z == globalHeight) pointsEqual++;
                if (point.Z > globalHeight) pointsAbove++;
            }
            return pointsAbove == (points.Count - pointsEqual) || pointsAbove == 0;
        }

        /// <summary>
        /// PerPoint inverts for a negative Height, and the global modes invert when the caller
        /// reports all points above.
        /// </summary>
        private static bool ShouldInvert(OffsetOptions options, bool allPointsAbove)
        {
            switch (options.Mode)
            {
                case OffsetMode.PerPoint: return options.Height < 0;
                case OffsetMode.Global:
                case OffsetMode.GlobalAbsolute: return allPointsAbove;
                default: throw new ArgumentException();
            }
        }

        /// <summary>
        /// Adding the returned vector moves the minimum corner of the points' bounding box to the
        /// origin, apart from the extra 1e-8 on Z. The box is also handed back through extents.
        /// </summary>
        private static Vector3d GetNormalizationOffset(IReadOnlyList<Point> points, out GeoExtents3D extents)
        {
            extents = new GeoExtents3D();
            foreach (Point point in points) extents.ExtendByPoint(point);

            valtenia.VectorGeometry.Vector3d gen = new valtenia.VectorGeometry.Vector3d(new Point(extents.MinPoint)).Invert();
            gen.Z += 1e-8;
            return gen;
        }

        /// <summary>
        /// Each edge of the current source line keeps only those triangles of its triangulation
        /// that still appear in lookup.Triangles under exact equality. Keys use two-way equality,
        /// so a reversed edge finds the same entry, and a source line holding the same edge twice
        /// makes ToDictionary throw.
        /// </summary>
        private static Dictionary<IEdge, Triangle[]> GetSurvivingTriangulations(SegmentIndex lookup)
        {
            var existing = lookup.Triangles.ToHashSet(Triangle.ExactTriangleEquality);
            return lookup.CurrentSourceLine.ToDictionary(s => s, s => lookup.GetTriangulation(s).Where(x => existing.Contains(x)).ToArray(), Edge.TwoWayEquality);
        }

        /// <summary>
        /// The endpoints are deep-copied so the input edge is not moved. The edge is snapped
        /// globally before it goes into plane coordinates and locally after, and UnTransform runs
        /// the same steps in reverse order.
        /// </summary>
        private static Edge Transform(IEdge edge, PointSnappingTree global, PointSnappingTree local, CoordinateSystemTool.CoordinateSystem3D coordinateSystem)
        {
            var e = new Edge(edge.StartPoint.DeepCopy(), edge.EndPoint.DeepCopy());
            global.SnapPoints(ref e);
            coordinateSystem.TransformIn(e.StartPoint);
            coordinateSystem.TransformIn(e.EndPoint);
            local.SnapPoints(ref e);
            return e;
        }

        private static Edge UnTransform(IEdge edge, PointSnappingTree global, PointSnappingTree local, CoordinateSystemTool.CoordinateSystem3D coordinateSystem)
        {
            var e = new Edge(edge.StartPoint.DeepCopy(), edge.EndPoint.DeepCopy());
            local.SnapPoints(ref e);
            coordinateSystem.TransformOut(e.StartPoint);
            coordinateSystem.TransformOut(e.EndPoint);
            global.SnapPoints(ref e);
            return e;
        }

        /// <summary>
        /// Adds points to edges
        /// </summary>
        /// <returns>New sorted edges</returns>
        public static IReadOnlyList<Edge> SelfIntersectOnPlane(IReadOnlyList<Edge> edges, Plane intersectionPlane, out PointSnappingTree globalSnapping, PointSnappingTree globalSnappingIn = null, IEnumerable<Edge> additionalIntersectionEdges = null)
        {
            // The out value is assigned before the argument check so it is set on every path. An
            // empty input comes back unchanged with a null tree.
            globalSnapping = null;
            if (edges == null) throw new ArgumentNullException(nameof(edges));
            if (edges.Count == 0) return edges;

            var localPointSnapping = new PointSnappingTree(1, Point.Zero); //Important because all edge points are projected into the intersection plane
            // A supplied tree is reused and handed back, so callers such as Triangulate can snap
            // to the same points.
            var globalPointSnapping = globalSnappingIn == null ? new PointSnappingTree(1, edges[0].StartPoint) : globalSnappingIn;
            globalSnapping = globalPointSnapping;

            var coordinateSystem = new CoordinateSystemTool.CoordinateSystem3D();
            coordinateSystem.Define3D(intersectionPlane);

            // The octree is centered on the origin with the longest edge as its initial size,
            // matching the plane-local coordinates.
            var index = new BoundsOctree<Edge>(edges.Max(e => e.Length),
                                               Point.Zero.ToOctreePoint());

            // Only localEdges are split and returned. Additional edges are indexed purely as
            // cutters.
            var localEdges = edges.Select(e => coordinateSystem.TransformIn(e)).Select(e => e.As2D()).ToList();
            foreach (var edge in localEdges) index.Add(edge, edge.GetBoundingBox2D());
            if (additionalIntersectionEdges != null)
                foreach (var edge in additionalIntersectionEdges.Select(e => coordinateSystem.TransformIn(e)).Select(e => e.As2D()))
                    index.Add(edge, edge.GetBoundingBox2D());


            List<Edge> result = new List<Edge>();
            foreach (var local in localEdges)
            {
                // Each edge is cut by the indexed edges whose boxes overlap its own. Crossing
                // points are snapped locally so that neighbours share them, the edge's own
                // endpoints are dropped, and the rest are sorted by distance from the start and
                // framed by the start and end points. An edge from (0,0) to (10,0) crossed at x=7
                // and x=3 gives the points 0,3,7,10 and so three pieces.
                var nE = drareTra.EdgeExtensions.ToEdges(index.GetColliding(local.GetBoundingBox2D()).Except(local)
                .Select(e => local.Intersect2d(e)).Where(p => p != null)
                .Select(p => localPointSnapping.GetOrAdd(p))
                .Except(local.Points)
                .OrderBy(p => p.Distance(local.StartPoint)).ToList().Prepend(local.StartPoint).Append(local.EndPoint))
                    .Select(e => coordinateSystem.TransformOut(e))
                    .Select(e =>
                    {
                        globalPointSnapping.SnapPoints(ref e);
                        return e;
                    });
                result.AddRange(nE);
            }
            return result.AsReadOnly();
        }

        public static Triangle[] Triangulate(this IReadOnlyList<Edge> borderEdges, PointSnappingTree globalPointSnappingTree = null, IEnumerable<IEdge> innerEdges = null, IEnumerable<Point> additionalPoints = null, Plane plane = null, bool invertHoles = false, bool allowNoBoundary = false)
        {
            if (borderEdges == null) throw new ArgumentNullException(nameof(borderEdges));
            if (additionalPoints == null) additionalPoints = Array.Empty<Point>();
            if (innerEdges == null) innerEdges = Array.Empty<Edge>();

            // These distinct points drive the three-edge shortcut, the plane fit and any new
            // global tree.
            var orderedTriangulationPoints = borderEdges.Concat(innerEdges).SelectMany(e => e.Points).Concat(additionalPoints).Distinct(Point.ExactPointEquality).ToList();

            // Three border edges over exactly three distinct points that form one closed loop
            // become a single triangle, with its normal turned toward the plane normal when a
            // plane is given. This shortcut is not taken when holes are inverted.
            if (borderEdges.Count == 3)
            {
                if (orderedTriangulationPoints.Count == 3 && !invertHoles)
                {
                    var graph = borderEdges.ToGraphs();
                    if (graph.Length == 1)
                        if (graph.Single().IsLoop)
                        {
                            if (!Triangle.TryCreate(orderedTriangulationPoints[0], orderedTriangulationPoints[1], orderedTriangulationPoints[2], out Triangle triangle)) return Array.Empty<Triangle>();
                            if (plane != null)
                                if (plane.NormalVector.Dot(triangle.NormalVector) < 0) triangle.InvertNormalVectorByVertexSwitching();
                            return new Triangle[] { triangle };
                        }
                }
            }

            if (borderEdges.Count == 0 && !allowNoBoundary)
                return Array.Empty<Triangle>();


            if (globalPointSnappingTree == null)
                globalPointSnappingTree = CreateOctreeFromPoints(orderedTriangulationPoints);


            PointSnappingTree localPointSnapping = new PointSnappingTree(1, Point.Zero); //Important because all edge points are projected into the intersection plane

            CoordinateSystemTool.CoordinateSystem3D coordinateSystem = new CoordinateSystemTool.CoordinateSystem3D();

            // Hole removal starts from a boundary edge and separates triangles across the hole
            // borders. invertHoles chooses which side is kept.
            Triangle[] RemoveHoles(IEnumerable<Triangle> triangles, HashSet<Edge> holeBorderEdges, IEdge someBorderEdge) => triangles.Holes(triangles.ToEdgeLookup(Edge.TwoWayEquality), holeBorderEdges, new HashSet<Triangle>(Triangle.OrderInvariantTriangleEquality), new HashSet<IEdge>(Edge.TwoWayEquality), inHole: !invertHoles, current: someBorderEdge).ToArray();

            Edge Transform(IEdge edge)
            {
                var e = new Edge(edge.StartPoint.DeepCopy(), edge.EndPoint.DeepCopy());
                globalPointSnappingTree.SnapPoints(ref e);
                coordinateSystem.TransformIn(e.StartPoint);
                coordinateSystem.TransformIn(e.EndPoint);
                localPointSnapping.SnapPoints(ref e);
                return e;
            }


            // A fitted plane has its normal turned to non-negative Z. An empty result is returned
            // when no plane can be fitted or when RelativeCross holds for its two direction
            // vectors.
            if (plane == null)
            {
                plane = Plane.AverageFromPoints(orderedTriangulationPoints);
                if (plane == null) return Array.Empty<Triangle>();
                if (plane.NormalVector.Z < 0) plane.NormalVector = -plane.NormalVector;
            }
            if (plane == null || Vector3d.RelativeCross(plane.DirectionVector1, plane.DirectionVector2)) return Array.Empty<Triangle>();

            coordinateSystem.Define3D(plane);

            // Points are collected in plane-local coordinates under exact equality, which the
            // local snapping makes dependable.
            HashSet<Point> pointInput = new HashSet<Point>(Point.ExactPointEquality);
            foreach (var point in additionalPoints)
            {
                var tPoint = point.DeepCopy();
                coordinateSystem.TransformIn(tPoint);
                tPoint = localPointSnapping.GetOrAdd(tPoint);
                var tb = pointInput.Add(tPoint); //only has effect for additional points
            }

            HashSet<Edge> constraintEdges = new HashSet<Edge>(Edge.TwoWayEquality);
            HashSet<Edge> borderInput = new HashSet<Edge>(Edge.TwoWayEquality);
            HashSet<Edge> holeBorderEdges = new HashSet<Edge>(Edge.TwoWayEquality);
            // Edges that shrink to zero length after snapping are skipped. An edge given twice, in
            // either direction, is no longer treated as outer border but becomes a hole-border
            // constraint, so A→B together with B→A marks a hole edge.
            foreach (var edge in borderEdges)
            {
                var tEdge = Transform(edge);
                if (tEdge.Length < double.Epsilon) continue;
                if (!borderInput.Add(tEdge)) holeBorderEdges.Add(tEdge);
                pointInput.UnionWith(tEdge.Points);
            }
            borderInput.ExceptWith(holeBorderEdges);
            constraintEdges.UnionWith(holeBorderEdges);
            // Inner edges only constrain the triangulation and take no part in hole removal.
            foreach (var edge in innerEdges)
            {
                var tEdge = Transform(edge);
                if (tEdge.Length < double.Epsilon) continue;
                bool added = constraintEdges.Add(tEdge);
                pointInput.UnionWith(tEdge.Points);
            }

            if (!allowNoBoundary)
            {
                // A border needs at least three distinct edges unless the caller allows none.
                if (borderInput.Count < 3) return Array.Empty<Triangle>();
            }

            ConstraintDelaunayTriangulation2d delTri = new ConstraintDelaunayTriangulation2d()
            {
                TriangulationPoints = pointInput.Aggregate(new PointSet(), (set, p) => { set.Add(p); return set; }),
                Constraints = constraintEdges.Concat(borderInput).Distinct(Edge.TwoWayEquality).ToList(),
            };

            try
            {
                // The epsilon is pushed with the tree's snapping distance, and the finally block
                // pops it whether triangulation succeeds or fails. A failure yields an empty
                // result.
                Global.PushEpsilon(snappingDistance: globalPointSnappingTree.SnappingDistance, precision: Global.RelativeEpsilon, "Triangulation");
                delTri.Triangulate(true);
            }
            catch
            {
                return Array.Empty<Triangle>();
            }
            finally
            {
                Global.PopEpsilon();
            }
            List<Triangle> generatedTriangles = delTri.GetTriangles();

            // An edge used by exactly one triangle lies on the outside and seeds hole removal.
            // Without one the result is empty.
            var b = generatedTriangles.GetEdgesByConnectionCount(c => c == 1).FirstOrDefault();

            if (b == null) return Array.Empty<Triangle>();

            Triangle[] output = borderEdges.Count == 0 ? generatedTriangles.ToArray() : RemoveHoles(generatedTriangles, borderInput, b);

            // Each vertex is copied, transformed back to world coordinates and replaced by the
            // global tree's point for it. Triangles that share a corner can then get the same
            // instance, which the input edges snapped to.
            for (int i = 0; i < output.Length; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    var p = output[i][j].DeepCopy();
                    coordinateSystem.TransformOut(p);
                    output[i][j] = globalPointSnappingTree.GetOrAdd(p);
                }
            }
            return output;
        }

        /// <summary>
        /// Any exception gives false with a null result. Triangulate itself often returns an empty
        /// array instead of throwing, so true may still come with no triangles.
        /// </summary>
        private static bool TryTriangulate(IReadOnlyList<Point> points, out Triangle[] result, PointSnappingTree pointSnappingTree = null, IEnumerable<IEdge> innerEdges = null)
        {
            try
            {
                result = Triangulate(points.ToEdges().ToList(), pointSnappingTree, innerEdges);
                return true;
            }
            catch
            {
                result = null;
                return false;
            }
        }

        /// <summary>
        /// Edges used by only one of the distinct triangles form the outer boundary. Removing the
        /// edges of src, in either direction, leaves the border sections not on the source
        /// polyline, which are grouped into graphs.
        /// </summary>
        private static EdgeGraph[] GetTopBorderGraphs(IReadOnlyList<Triangle> triangles, IReadOnlyList<Point> src)
        {
            return triangles.Distinct(Triangle.ExactTriangleEquality).SelectMany(t => t.Edges)
                .GroupBy(e => (IEdge)e, Edge.TwoWayEquality)
                .Select(g => g.ToList()).Where(l => l.Count == 1).Select(l => l[0])
                .Except((IEnumerable<IEdge>)src.ToEdges(), Edge.TwoWayEquality)
                .ToGraphs();
        }
    }
}
