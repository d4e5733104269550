/*
 * Repairs a triangle mesh along its open boundary so that boundary points and crossings lying
 * within a tolerance of a boundary edge become vertices of the triangles on that edge. Healedges
 * finds edges used by only one triangle and indexes their points and edges in two octrees. It
 * passes through interior triangles whose doubled area exceeds the tolerance, snaps the boundary
 * points, then re-triangulates each boundary triangle around the points found near its edges.
 * InnerClipPolyWithTriangle walks a polyline and inserts its 2D crossings with a set of edges.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_customComparer;
using fennoNor.telnezo.Octree;
using fennoNor.telnezo.Octree.Data;
using solvino.drareTra;


namespace solvino.zalroRia
{
    public static partial class MeshMedic
    {
        #region MeshMedic Extensions

        /// <summary>
        /// Runs lazily as an iterator, so no indexing, snapping or output happens until the result
        /// is enumerated.
        /// </summary>
        public static IEnumerable<Triangle> Healedges(this IReadOnlyList<Triangle> triangles,double distance)
        {
            // Null or empty input gives an empty sequence.
            if (triangles == null || triangles.Count == 0)
            {
                yield break;
            }

            var oct = new BoundsOctree<Point>(
                distance,
                triangles[0].Vertex1.ToOctreePoint(),
                distance,
                1.1);
            var octEdge = new BoundsOctree<Edge>(
                distance,
                triangles[0].Vertex1.ToOctreePoint(),
                distance,
                1.1);



            // Two-way equality makes AB and BA one key, so each entry collects every triangle that
            // uses that edge in either direction.
            var edgeDict = new Dictionary<Edge, List<Triangle>>(Edge.TwoWayEquality);

            foreach(var tri in triangles)
            {
                foreach(var e in tri.Edges)
                {
                    if(edgeDict.TryGetValue(e,out var value))
                    {
                        value.Add(tri);
                    }
                    else
                    {
                        edgeDict.Add(e, new List<Triangle>() { tri });
                    }
                }
            }


            var toRemove = new List<Edge>();
            // The set lets the Where add each boundary point to the point octree only once, since
            // points are shared by neighbouring boundary edges.
            var works = new HashSet<Point>(Point.ExactPointEquality);
            foreach(var kvp in edgeDict)
            {
                // An edge used by exactly one triangle is open; all other edges leave the
                // dictionary, so afterwards only open edges remain.
                if(kvp.Value.Count == 1)
                {
                    foreach (var p in kvp.Key.Points.Where(works.Add))
                    {
                        oct.Add(p, new BoundingBox(p.ToOctreePoint(), new OcVector(2 * distance, 2 * distance, 2 * distance)));
                    }
                    octEdge.Add(kvp.Key, kvp.Key.GetBoundingBox3D());
                }
                else
                {
                    toRemove.Add(kvp.Key);
                }
            }

            toRemove.ForEach(p => edgeDict.Remove(p));


            var boundaryTriangles = new HashSet<Triangle>(edgeDict.Values.SelectMany(v => v), Triangle.ExactTriangleEquality);
            // Interior triangles whose doubled area is at or below the tolerance are dropped, not
            // repaired; every triangle on an open edge goes to the repair pass below, whatever its
            // area.
            var undegeneratedTriangles = triangles.Where(t => t.GetDoubleArea() > distance && !boundaryTriangles.Contains(t));

            foreach (var tri in undegeneratedTriangles)
            {
                yield return tri;
            }

            // A closed mesh stops here after its interior triangles.
            if(edgeDict.Count == 0)
            {
                yield break;
            }

            var snapping = new LineOffsetTriangulator.PointSnappingTree(
                edgeDict.Keys.First().Length,
                edgeDict.Keys.First().StartPoint,
                0.001);


            // Each distinct boundary point receives the value returned by the snapping tree, so
            // nearby boundary points can share one coordinate before intersections are computed.
            foreach (var p in edgeDict.Keys.SelectMany(e => e.Points).Distinct(Point.ExactPointEquality))
            {
                p.SetCoord(snapping.GetOrAdd(p, false));
            }




            // XOR of both hashes is symmetric, so an (a, b) pair and its swapped (b, a) pair fall
            // into the same bucket.
            var knownEdgeIntersections = new Dictionary<(Edge, Edge), Point>(
                SelectorEqualityComparer.Create<(Edge, Edge), (Edge, Edge)>(
                    t => t,
                    (t1, t2) => TupleIEdgeComparer.Default.Equals(t1, t2),
                    t => t.Item1.GetHashCode() ^ t.Item2.GetHashCode()));


            foreach (var tri in edgeDict.Values.SelectMany(v => v).Distinct(Triangle.ExactTriangleEquality))
            {
                // The triangle's own corners are seeded here so they are never inserted again as
                // extra points.
                var handledPoints = new HashSet<Point>(tri.Points, Point.ExactPointEquality);
                var toAdd = new List<Point>();
                
                foreach (var e in tri.Edges)
                {
                    var collidingPoints = oct.GetColliding(e.GetBoundingBox3D());
                    var collidingEdges = octEdge.GetColliding(e.GetBoundingBox3D());

                    // The pushed tolerance applies only to the intersection tests and must be
                    // popped right after ToList.
                    Global.PushEpsilon(distance, Global.RelativeEpsilon);
                    var edgeIntersections = collidingEdges
                        .Where(other => !Edge.TwoWayEquality.Equals(other, e))
                        .Select(other => e.GetIntersection2D(other, out var p, knownEdgeIntersections) == Intersection2DStatus.Intersecting ? p : null)
                        .NotNull()
                        .ToList();
                    Global.PopEpsilon();

                    // Candidate points are kept only within the tolerance of this edge and sorted
                    // from its start, so they sit in walking order along the edge.
                    var additionalPoints = collidingPoints.Concat(edgeIntersections)
                        .Distinct(Point.ExactPointEquality)
                        .Except(handledPoints, Point.ExactPointEquality)
                        .Except(e.Points, Point.ExactPointEquality)
                        .Where(p => p.DistanceTo(e) <= distance)
                        .OrderBy(p=>p.DistanceTo(e.StartPoint))
                        .ToList();

                    handledPoints.UnionWith(additionalPoints);
                    // Each edge adds its extra points and then its end point, so the corners
                    // appear once and the list traces the outline.
                    toAdd.AddRange(additionalPoints.Append(e.EndPoint));
                }

                // Three entries means no extra point was found, e.g. ABC gives [B, C, A]; one
                // point P on AB gives [P, B, C, A] instead.
                if (toAdd.Count == 3)
                {
                    yield return tri;

                    continue;
                }

                // Appending the first point closes the outline, and triangulating in the original
                // triangle's plane keeps new triangles in that plane.
                var newTris = LineOffsetTriangulator.Triangulate(toAdd.Append(toAdd.First()).ToEdges().ToList(), null, null, null, new Plane(tri.Vertex1, tri.NormalVector), false, false);

                foreach (var newTri in newTris)
                {
                    yield return newTri;
                }
            }
        }

        #endregion


        #region PrivateExtensionClass


        /// <summary>
        /// Emits the input polyline with its 2D crossings against the given edges inserted, in
        /// order along each segment; the polyline is not closed.
        /// </summary>
        static IEnumerable<Point> InnerClipPolyWithTriangle(IReadOnlyList<Point> inputPoly, IReadOnlyList<Edge> intersectionEdges, IDictionary<(IEdge, IEdge), Point> knownIntersections)
        {
            var oct = new BoundsOctree<Edge>(1, inputPoly.First().ToOctreePoint(), 1e-08, 1.2);
            foreach(var e in intersectionEdges)
            {
                oct.Add(e,e.GetBoundingBox3D());
            }


            for(int i = 0; i< inputPoly.Count - 1; i++)
            {
                var startPoint = inputPoly[i];
                var endPoint = inputPoly[i + 1];
                yield return startPoint;

                var edge = new Edge(startPoint, endPoint);

                var candidates = oct.GetColliding(edge.GetBoundingBox3D());
                Global.PushEpsilon(1e-08, 1e-08);
                // Crossings landing exactly on the segment's ends are removed, so shared vertices
                // are not emitted twice.
                var ordered = candidates.Select(e => edge.GetIntersection2D(e, out var p, knownIntersections) == Intersection2DStatus.Intersecting ? p : null).NotNull().Distinct(Point.ExactPointEquality).Except(new Point[] { startPoint, endPoint }).OrderBy(p => p.DistanceTo(startPoint)).ToList();
                Global.PopEpsilon();

                foreach (var p in ordered)
                {
                    yield return p;
                }

            }

            // The loop emits only segment starts, so the final point is added here.
            yield return inputPoly.Last();
        }


        #endregion
    }



    
}
