/*
 * Mesh repair and analysis helpers built on bounds octrees of triangles. Overlapping triangles are
 * removed across several triangulations. A polyline is split where it crosses a thin pseudo shell
 * raised from a triangulation's boundary, and each piece is sorted inside or outside by a vertical
 * test against the flattened triangles, then rejoined into tours. Volume comes from a
 * divergence-theorem sum, and elevation relations count vertical-line hits above or below test
 * points. ClipLengthRepresentation chains the simplifier, the clip and the container: it clips a
 * source line against the dominant upward or downward facing triangles and stores the joined
 * result.
 */
using solvino.drareTra;
using drareTra;
using zalroRia;
using valtenia.VectorGeometry;
using System;
using System.Collections.Generic;
using System.Linq;
using fennoNor.telnezo.Octree;
using fennoNor.telnezo.Octree.Data;
using fennoNor;
using System.Xml.Serialization;
using solsaBex;
using fennoNor.Extensions.Generic;
using GeometrieManager;

namespace solvino.zalroRia
{
    public static partial class MeshMedic
    {
        /// <summary>
        /// removes triangles that overlap another triangle (tolerance given by dist)
        /// </summary>
        /// <returns>the number of removed (overlapping) triangles</returns>
        public static int RemoveOverlappingTriangles(ref List<List<Triangle>> triangulations, double dist = 0.003)
        {
            // Null or empty input removes nothing; the octree below takes its size and center from
            // the first triangle of the first triangulation.
            if (triangulations is null || triangulations.Count == 0)
            {
                return 0;
            }
            // Each entry pairs a triangle with the index of its triangulation, so the query can
            // skip partners from the same list; dist is the minimum node size and 1.2 the
            // looseness factor.
            var octre = new BoundsOctree<(Triangle triangle, int triangulationIndex)>(triangulations[0][0].Edge1.Length, triangulations[0][0].Vertex1.ToOctreePoint(), dist, 1.2);
            for (int i = 0; i < triangulations.Count; i++)
            {
                var triangulation = triangulations[i];
                foreach (var triangle in triangulation)
                {
                    octre.Add((triangle, i), triangle.GetBoundingBox());
                }
            }
            List<Triangle> overlappingTriangles = new List<Triangle>();
            for (int i = 0; i < triangulations.Count; i++)
            {
                var triangulation = triangulations[i];
                // Walks backward so RemoveAt only shifts entries that were already visited.
                for (int triangleIndex = triangulation.Count-1; triangleIndex>=0; triangleIndex--)
                {
                    var triangle = triangulation[triangleIndex];
                    var normal = triangle.NormalVector;
                    double nLen = normal.Norm;
                    // Unit normal, or null for a degenerate triangle; null switches off the
                    // orientation filter in the query below.
                    normal = nLen > double.Epsilon ? (normal * (1/normal.Norm)) : null;
                    BoundingBox triangleRange = triangle.GetBoundingBox();
                    // A candidate counts as overlapping when its box collides, it lies in another
                    // triangulation, it is not the same triangle, none of its edges has zero
                    // length, its normal's scalar product with this unit normal exceeds -0.90 (so
                    // nearly opposite facing pairs are skipped), and GetPointsOnEdges finds at
                    // least one point against this triangle.
                    var overlappingResults = octre.GetColliding(triangleRange)
                                                .Where(t => t.Item2 != i && t.Item1 != triangle && t.Item1.Edge1.Length > double.Epsilon &&t.Item1.Edge2.Length > double.Epsilon &&t.Item1.Edge3.Length > double.Epsilon)
                                                .Where(t => normal == null || normal.ScalarProduct(t.Item1.NormalVector) > -0.90)
                                                .Where(t => t.Item1.GetPointsOnEdges(triangle).Any())
                                                .ToList();
                    if (overlappingResults.Count != 0)
                    {
                        // On a hit the checked triangle leaves both its list and the octree, while
                        // its partners are removed from their own lists by reference through
                        // RemoveAll.
                        triangulation.RemoveAt(triangleIndex);
                        octre.Remove((triangle, i), triangleRange);
                        foreach (var item in overlappingResults)
                        {
                            triangulations[item.Item2].RemoveAll(t => t == item.Item1);
                        }
                        overlappingTriangles.AddRange(overlappingResults.Select(n => n.Item1));
                    }
                }
            }
            // Counts only the partners collected per hit, not the checked triangles themselves; a
            // partner matched by several triangles is added each time it is matched.
            return overlappingTriangles.Count;
        }

        /// <summary>
        /// calculate pseudo Z-Shell of a volume roughly 1% or 25m in cubic size away from the given triangles.
        /// With (lowest / highest point of the incoming triangulation are used as omit levels).
        /// </summary>
        public static IEnumerable<Triangle> GetPseudoVolumeShell(double minZ, double maxZ, double offset, IReadOnlyList<Edge> shellEdges)
        {
            // Item1 and Item2 serve as the lower x and y corner, Item4 as the y extent added to
            // Item2, and Item3 times Item4 as the box area.
            var xyBoundigBox  = Edge.BoundingBox(shellEdges);
            // One percent of the square root of that area, e.g. a 200 by 50 box gives
            // sqrt(10000)/100 = 1.
            double cubeSize = Math.Sqrt(xyBoundigBox.Item3 * xyBoundigBox.Item4)/100;
            // A single vertical triangle at the box corner spanning minZ to maxZ.
            yield return new Triangle(new Point(xyBoundigBox.Item1, xyBoundigBox.Item2, minZ), new Point(xyBoundigBox.Item1, xyBoundigBox.Item2, maxZ), new Point(xyBoundigBox.Item1, xyBoundigBox.Item2 + xyBoundigBox.Item4, maxZ));
            // Per boundary point, six sliver triangles reaching offset beyond minZ and maxZ, one
            // cubeSize wide toward -x or ±y; each plane pair repeats a vertex. The sequence is
            // lazy, so triangles are built only as the caller enumerates.
            foreach (var point in EdgeExtensions.ToPointSequence(shellEdges))
            {
                //z-axis
                yield return new Triangle(new Point(point.X, point.Y, minZ-offset), new Point(point.X-cubeSize, point.Y, minZ - offset), new Point(point.X, point.Y, maxZ));
                yield return new Triangle(new Point(point.X, point.Y, maxZ+offset), new Point(point.X-cubeSize, point.Y, maxZ + offset), new Point(point.X, point.Y, minZ));
                //x-axis
                yield return new Triangle(new Point(point.X, point.Y, minZ-offset), new Point(point.X, point.Y-cubeSize, minZ - offset), new Point(point.X, point.Y, maxZ));
                yield return new Triangle(new Point(point.X, point.Y, maxZ+offset), new Point(point.X, point.Y-cubeSize, maxZ + offset), new Point(point.X, point.Y, minZ));
                //plane
                yield return new Triangle(new Point(point.X, point.Y, minZ-offset), new Point(point.X, point.Y, minZ - offset), new Point(point.X, point.Y-cubeSize, maxZ + offset));
                yield return new Triangle(new Point(point.X, point.Y, maxZ+offset), new Point(point.X, point.Y, maxZ + offset), new Point(point.X, point.Y+cubeSize, minZ - offset));
            }
        }

        /// <summary>
        /// Tries to clip a PointPoly (like the hull-lines of a object) with a triangulation representing a net/shape.
        /// This shape is calculated using <see cref="LineOffsetTriangulator.Triangulate(IEnumerable{Edge})"/> of the edges given in shellPoints.
        /// </summary>
        /// <typeparam name="TPointIn">Destination for the generic function</typeparam>
        public static bool TryClipPoly<TPointIn, TPointOut>(IReadOnlyList<TPointIn> poly, IReadOnlyList<Edge> shellEdges, Func<double, double, double, TPointOut> factory, out IReadOnlyList<IReadOnlyList<TPointOut>> inside, out IReadOnlyList<IReadOnlyList<TPointOut>> outside, out IReadOnlyList<Edge> notResolvable) where TPointIn:InterfacePointBase where TPointOut: InterfacePointBase
        {
            // Each connected graph of shellEdges must be a closed net, otherwise ArgumentException
            // is thrown.
            var graphs = shellEdges.ToGraphs();
            if (!graphs.All(g => g.IsNet))
            {
                throw new ArgumentException("TryClipPoly: Given shellEdges must represent an closed edge mesh (hull)!");
            }
            // Triangulates the enclosed area in a horizontal plane through the first edge's start
            // point and flattens it to 2D before delegating; the delegate then uses its default
            // intersection epsilon.
            var deCenter = LineOffsetTriangulator.Triangulate(shellEdges, null, null, null, new Plane(shellEdges[0].StartPoint, Vector3d.Up), false, false).Select(t => t.As2D()).ToList();
            if (deCenter.Count == 0)
            {
                throw new ArgumentException("TryClipPoly: Given cut plane could not be triangulated!");
            }
            return TryClipPoly(poly, deCenter, factory, out inside, out outside, out notResolvable);
        }
        /// <summary>
        /// Tries to clip a PointPoly (like the hull-lines of a object) with a triangulation representing a net/shape. A Psuedo Z-Shell of this shape is calculated to simulate non closed net.
        /// </summary>
        /// <typeparam name="TPointIn">Destination for the generic function</typeparam>
        public static bool TryClipPoly<TPointIn, TPointOut>(IReadOnlyList<TPointIn> poly, IReadOnlyList<Triangle> insideTriangulation, Func<double, double, double, TPointOut> factory, out IReadOnlyList<IReadOnlyList<TPointOut>> inside, out IReadOnlyList<IReadOnlyList<TPointOut>> outside, out IReadOnlyList<Edge> notResolvable, double intersectionAbsoluteEpsilon = 1E-12) where TPointIn: InterfacePointBase where TPointOut : InterfacePointBase
        {
            // Outputs are nulled first so they are assigned on every exit, including throws and
            // false returns.
            inside = null;
            outside = null;
            notResolvable = null;
            if (poly is null)
            {
                throw new ArgumentNullException(nameof(poly));
            }

            if (insideTriangulation is null)
            {
                throw new ArgumentNullException(nameof(insideTriangulation));
            }

            if (factory is null)
            {
                throw new ArgumentNullException(nameof(factory));
            }

            // An empty triangulation returns false with all outputs still null.
            if (insideTriangulation.Count == 0)
            {
                return false;
            }
            // The polyline's z range sets the height of the pseudo shell.
            var (polyMinZ, polyMaxZ) = poly.Select(p=>p.Z).MinMax();
            // Edges used by exactly one triangle, compared in either direction, form the
            // triangulation's boundary, which must split into closed nets.
            var insideEdges = insideTriangulation.GetEdgesByConnectionCount(c => c == 1, Edge.TwoWayEquality).ToList().AsReadOnly();
            if (!insideEdges.ToGraphs().All(g => g.IsNet))
            {
                return false;
            }
            //outside shell:
            var shell = MeshMedic.GetPseudoVolumeShell(polyMinZ, polyMaxZ, 0.5, insideEdges);

            //generate octree maps
            var insideOctree = new BoundsOctree<Triangle>(insideEdges[0].Length, (insideEdges[0].StartPoint).ToOctreePoint(), 1e-8, 1.2);
            // insideOctree holds the flattened triangles with 2D boxes for the inside test,
            // shellOctree the 3D shell triangles for cutting; both use minimum node size 1e-8 and
            // are seeded from the first boundary edge.
            foreach (var item in insideTriangulation)
            {
                insideOctree.Add(item.As2D(), item.GetBoundingBox2D());
            }
            var shellOctree = new BoundsOctree<Triangle>(insideEdges[0].Length, (insideEdges[0].StartPoint).ToOctreePoint(), 1e-8, 1.2);
            foreach (var item in shell)
            {
                shellOctree.Add(item, item.GetBoundingBox());
            }

            //calculate bad line elements
            var inEdges = poly.Select(p => new Point(p)).ToEdges();
            var insideOuterEdges = new List<Edge>();
            var outsideEdges = new List<Edge>();
            // Each polyline edge is split at its shell crossings: hit points other than the
            // endpoints are sorted by distance from the start and framed by start and end, so
            // crossings at 2 and 5 on an edge from 0 to 10 give sub-edges 0-2, 2-5 and 5-10.
            foreach (var e in inEdges)
            {
                // Each Push is matched by a Pop right after its intersection query, so the global
                // tolerance applies only to that query.
                Global.PushEpsilon(intersectionAbsoluteEpsilon, 1e-09);
                var ed = shellOctree.GetColliding(e.GetBoundingBox3D())
                                    .Select(t => t.Intersect3d(e))
                                    .Where(i => i != null)
                                    .Except(e.Points)
                                    .OrderBy(p => p.DistanceTo(e.StartPoint))
                                    .Prepend(e.StartPoint)
                                    .Append(e.EndPoint)
                                    .ToEdges().ToList();
                Global.PopEpsilon();
                foreach (var ie in ed)
                {
                    // A sub-edge is classified by its midpoint alone: it is inside if any
                    // flattened triangle found along the upward ray from z = -1 is hit by the
                    // vertical line through the midpoint.
                    var edgeCenter = ie.MidPoint;
                    Global.PushEpsilon(intersectionAbsoluteEpsilon, 1e-09);
                    bool insideShell = insideOctree.GetColliding(new Ray(new OcVector(edgeCenter.X, edgeCenter.Y, -1), new OcVector(0, 0, 1)), double.PositiveInfinity)
                                                   .Where(t => t.Intersect3d(new Line(edgeCenter, Vector3d.Up)) != null)
                                                   .Any();
                    Global.PopEpsilon();
                    if (insideShell)
                    {
                        insideOuterEdges.Add(ie);
                    }
                    else
                    {
                        outsideEdges.Add(ie);
                    }
                }
            }
            // Both sides are rejoined separately; edges of graphs without a tour land in
            // notResolvable, and true means there were none.
            inside = getClippedPoly(insideOuterEdges, out var unresolvableInside);
            outside = getClippedPoly(outsideEdges, out var unresolvableOutside);

            notResolvable = unresolvableInside.Concat(unresolvableOutside).ToList().AsReadOnly();
            return notResolvable.Count == 0;
            // Each connected graph yields one entry: the points of the tour's minimum result
            // passed through factory, or, when no tour exists, an empty list while all its edges
            // go to badEdges.
            IReadOnlyList<IReadOnlyList<TPointOut>> getClippedPoly(List<Edge> edges, out IReadOnlyList<Edge> badEdges)
            {
                List<List<TPointOut>> clippedPoly = new();
                badEdges = null;
                var badEs = new HashSet<Edge>();
                foreach (var graph in edges.ToGraphs())
                {
                    var tpol = new List<TPointOut>();
                    if (graph.TryGetTour(out _, out _, out var min, out _))
                    {
                        foreach (var locp in EdgeExtensions.ToPointSequence(min.GetAllEdges()))
                        {
                            tpol.Add(factory(locp.X, locp.Y, locp.Z));
                        }
                    }
                    else
                    {
                        foreach (var item in graph.Edges.Values)
                        {
                            badEs.Add(item);
                        }
                    }
                    clippedPoly.Add(tpol);
                }
                badEdges = badEs.ToList().AsReadOnly();
                return clippedPoly.AsReadOnly();
            }
        }

        /// <summary>
        /// calculates volume of given triangles. Does not check any type of validity of object/triangles.
        /// Expects all triangles to be properly oriented outward to solid.
        /// https://de.wikipedia.org/wiki/Gau%C3%9Fsche_Trapezformel
        /// </summary>
        public static double CalculateVolume(IEnumerable<Triangle> triangles)
        {
            if (triangles is null)
            {
                throw new ArgumentNullException(nameof(triangles));
            }
            // Divergence theorem over x: each triangle adds the x component of (p2-p1)×(p3-p1)
            // times the sum of its x coordinates, and the total over 6 is the volume. For a unit
            // cube the face at x=1 splits into two triangles each adding 1*3, the face at x=0 and
            // faces without x normal add 0, so 6/6 = 1.
            double sum = 0;
            foreach (var item in triangles)
            {
                var p1 = item.Vertex1;
                var p2 = item.Vertex2;
                var p3 = item.Vertex3;
                sum += (((p2.Y - p1.Y) * (p3.Z - p1.Z)) - ((p2.Z - p1.Z) * (p3.Y - p1.Y))) * (p1.X + p2.X + p3.X);
            }
            sum /= 6;
            // Abs gives the same result whether all faces point outward or all point inward.
            return Math.Abs(sum);
        }

        /// <summary>
        /// Swaps AllAbove and AllBelow and returns every other value unchanged.
        /// </summary>
        public static ElevationRelations InvertRelation(ElevationRelations relation)
        {
            switch (relation)
            {
                case ElevationRelations.AllBelow:
                    return ElevationRelations.AllAbove;
                case ElevationRelations.AllAbove:
                    return ElevationRelations.AllBelow;
                default:
                    return relation;
            }
        }

        /// <summary>
        /// calculates the relation of how a set of triangle is located with relation to other triangles. All+ mainTriangles are test agains all from testTriangles. All triangles must not be 2D!
        /// </summary>
        public static ElevationRelations GetElevationRelation(IReadOnlyList<Triangle> mainTriangles, IReadOnlyList<Triangle> testTriangles)
        {
            // First tests the main triangles against the distinct vertices of the test set; the
            // result reads as the main set relative to those points.
            var resv1 = GetElevationRelation(mainTriangles, testTriangles.SelectMany(t => t.Points).Distinct(Point.ExactPointEquality).ToList());
            if (resv1 != ElevationRelations.NoResult)
            {
                return resv1;
            }
            // If that gives nothing, the roles swap and inverting restores the main set's view,
            // e.g. test triangles AllAbove the main vertices becomes AllBelow.
            var resv2 = GetElevationRelation(testTriangles, mainTriangles.SelectMany(t => t.Points).Distinct(Point.ExactPointEquality).ToList());
            return InvertRelation(resv2);
        }

        public static ElevationRelations GetElevationRelation(IReadOnlyList<Triangle> triangles, IReadOnlyList<Point> testPoints)
        {
            // Empty triangles or empty points throw ArgumentException.
            if (triangles.Count == 0)
            {
                throw new ArgumentException();
            }
            if (testPoints.Count == 0)
            {
                throw new ArgumentException();
            }
            var octree = triangles.ToBoundsOctree(1e-8);
            int aboveCount = 0;
            int belowCount = 0;
            // Counts add up over all points, so Mixed returns as soon as one hit above and one hit
            // below have been seen, whether from the same point or different ones.
            foreach (var point in testPoints)
            {
                var grayBeam = new Line(point, Vector3d.Up);
                // The ray from negative infinity collects triangles whose boxes cover the point's
                // x and y; the vertical line then finds the actual crossings under an absolute
                // epsilon of 1e-8.
                var trianglePolys = octree.GetColliding(new Ray(new OcVector(point.X, point.Y, double.NegativeInfinity), new OcVector(0, 0, 1)), double.PositiveInfinity);
                Global.PushEpsilon(10e-9, Global.RelativeEpsilon);
                foreach (var trianglePoly in trianglePolys)
                {
                    var intersect = trianglePoly.Intersect3d(grayBeam);
                    if (intersect is not null)
                    {
                         // A crossing at exactly the point's own height counts neither way.
                         if (intersect.Z > point.Z)
                        {
                            aboveCount++;
                        }
                        else if (intersect.Z < point.Z)
                        {
                           belowCount++;
                        }
                    }
                }
                Global.PopEpsilon();
                if (aboveCount > 0 && belowCount > 0)
                {
                    return ElevationRelations.Mixed;
                }
            }
            // E.g. one point at z 3 with a single crossing at z 5 gives AllAbove; no crossings at
            // all give NoResult.
            if (aboveCount > 0)
            {
                return ElevationRelations.AllAbove;
            }
            if (belowCount > 0)
            {
                return ElevationRelations.AllBelow;
            }
            return ElevationRelations.NoResult;
        }

        /// <summary>
        /// Cuts away ALL ELEMENTS OUTSIDE the given source line (which normally contains convex and concave points and should describe a concave (optimal version) volume hull line.
        /// </summary>
        public static void ClipLengthRepresentation(TriangulationContainerExtended container, IReadOnlyList<Point> sourceLine, bool simplify = true)
        {
            if (sourceLine is not null && sourceLine.Count > 0)
            {
                // The line is simplified with tolerance 0.001 before clipping.
                sourceLine = LineOffsetTriangulator.PolySimplifier.SimplifyPoints(sourceLine, 0.001).ToPointSequence().AsReadOnly();
                List<Triangle> zupTriangles = new List<Triangle>();
                List<Triangle> zdownTriangles = new List<Triangle>();
                double totalupVolume = 0;
                double totaldownVolume = 0;
                foreach (var tr in container.EnumerateAllTriangles())
                {
                    // Vertical triangles are skipped; the rest are split by the sign of their
                    // normal's z, and their projected 2D areas are summed in the volume totals.
                    var nvec = tr.NormalVector;
                    if (nvec.Z == 0)
                    {
                        continue;
                    }
                    if (nvec.Z > 0)
                    {
                        zupTriangles.Add(tr);
                        totalupVolume += tr.As2D().Area;
                    }
                    else
                    {
                        zdownTriangles.Add(tr);
                        totaldownVolume += tr.As2D().Area;
                    }
                }
                // The side with the larger projected area is clipped; a tie picks the downward
                // side.
                var upType = totalupVolume > totaldownVolume;
                var selectedTriangles = upType ? zupTriangles : zdownTriangles;

                // Clipping uses epsilon 0.001; on failure the container is left unchanged.
                if (!MeshMedic.TryClipPoly(sourceLine, selectedTriangles, (x, y, z) => new Point(x, y, z), out var inside, out var outside, out var notResolvable, 0.001))
                {
                    return;
                }
                var ls = new List<Edge>();
                var startEndpoints = new HashSet<Point>(Point.ExactPointEquality);
                // Inside pieces are kept whole and their first and last points recorded.
                foreach (var poly in inside)
                {
                    ls.AddRange(poly.ToEdges());
                    startEndpoints.Add(poly.First());
                    startEndpoints.Add(poly.Last());
                }
                // An outside piece is kept only when both its ends are recorded ends of inside
                // pieces, so it bridges between them.
                foreach (var poly in outside)
                {
                    if (startEndpoints.Contains(poly.First()))
                    {
                        if (startEndpoints.Contains(poly.Last()))
                        {
                            ls.AddRange(poly.ToEdges());
                        }
                    }
                }
                // Only the first connected graph is stored, traversed from its starting point;
                // when there are no graphs the representation is cleared with null.
                var lengthLines = ls.ToGraphs();
                if (lengthLines.Length == 0)
                {
                    container.SetLengthRepresentation(null);
                    return;
                }
                container.SetLengthRepresentation(lengthLines[0].GetStartingPoint().GetAllEdges().ToPointSequence().Select(p => new GeometrieManager.GeoPoint3D(p)));
            }
        }
    }
}
