/*
 * Extension methods for edges that have a start and an end point: they build octree boxes around
 * edges, join unordered edges into connected chains, convert between point sequences, edges and
 * polylines, test ring orientation and plan-view crossings, and round polyline corners into arcs.
 * Concat joins edges by matching endpoints with the point == operator and keeps each edge's
 * direction. FlipConcat also reverses edges in place when only their ends or only their starts
 * meet. ConcatAllExact indexes edges by start and end point under exact point equality. ConcatAll
 * and FlipConcatAll call their single-chain method again on the leftover edges until none remain.
 * FlipConcat, and through it FlipConcatAll, and OrientOnVector swap the points of edges passed in.
 */
using valtenia.VectorGeometry;

using GeometrieManager;

using solsaBex;

using solvino.drareTra;

using fennoNor.telnezo.Octree;
using fennoNor.telnezo.Octree.Data;

using Sharp3D.Math.Core;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using static valtenia.VectorGeometry.Global;

namespace solvino.drareTra
{
    public static class EdgeExtensions
    {
        /// <summary>
        /// Octree box around the edge.
        /// </summary>
        public static BoundingBox GetBoundingBox3D<TEdge>(this TEdge edge) where TEdge : IEdge
        {
            // The centre is the midpoint and the box dimensions are the absolute coordinate
            // differences, e.g. (0,0,0)-(4,-2,1) gives centre (2,-1,0.5) and dimensions (4,2,1);
            // an axis-parallel edge gets zero dimensions on the other axes.
            var s = edge.StartPoint;
            var e = edge.EndPoint;
            var center = new OcVector((s.X + e.X) / 2, (s.Y + e.Y) / 2, (s.Z + e.Z) / 2);
            return new BoundingBox(center, new OcVector(Math.Abs(e.X - s.X), Math.Abs(e.Y - s.Y), Math.Abs(e.Z - s.Z)));
        }

        /// <summary>
        /// Octree box around the edge in the XY plane (at Z 0, without height), grown by margin on
        /// each side, so edges at any height that cross in plan find each other.
        /// </summary>
        public static BoundingBox GetBoundingBox2D<TEdge>(this TEdge edge, double margin = 0d) where TEdge : IEdge
        {
            var s = edge.StartPoint;
            var e = edge.EndPoint;
            var center = new OcVector((s.X + e.X) / 2, (s.Y + e.Y) / 2, 0d);
            // Example: (0,0,5)-(3,4,9) with margin 0.5 gives centre (1.5,2,0) and dimensions
            // (4,5,0); the Z values play no part.
            return new BoundingBox(center, new OcVector(Math.Abs(e.X - s.X) + 2 * margin, Math.Abs(e.Y - s.Y) + 2 * margin, 0d));
        }

        public static GeoObjectPolyline3D ToGeoPolyLine3D<TEdge>(this IList<TEdge> edgeChain) where TEdge : IEdge
        {
            if (edgeChain == null) { throw new ArgumentNullException("edgeChain"); }

            var result = new GeoObjectPolyline3D();
            // Points come from Collapse, so n chained edges give n+1 polyline vertices.
            result.PL.AddRange(edgeChain.Collapse().Select(p => new GeoPoint3D(p)));
            return result;
        }

        /// <summary>
        /// Yields every edge's start point and then the last edge's end point, e.g. A-&gt;B,
        /// B-&gt;C gives A, B, C; connectivity is not checked, and only the last edge's end point
        /// is ever read.
        /// </summary>
        public static IEnumerable<Point> Collapse<TEdge>(this IList<TEdge> edgesChain) where TEdge : IEdge
        {
            // As this is an iterator, the null check and the empty case run when enumeration
            // starts, not when Collapse is called.
            if (edgesChain == null) { throw new ArgumentNullException("edgeChain"); }
            if (edgesChain.Count == 0) { yield break; }

            foreach (var e in edgesChain)
            {
                yield return e.StartPoint;
            }

            yield return edgesChain[edgesChain.Count - 1].EndPoint;
        }



        /// <summary>
        /// Lazily yields one chain per Concat call, each seeded with the first leftover edge, until
        /// a call uses up every edge; each call removes at least its seed, so the loop ends.
        /// </summary>
        public static IEnumerable<List<TEdge>> ConcatAll<TEdge>(this IEnumerable<TEdge> edges) where TEdge : class, IEdge
        {
            if (edges == null) { throw new ArgumentNullException("edges"); }
            if (!edges.Any()) { yield break; }

            var queue = edges.ToList();
            bool success = false;
            do
            {
                // Passing queue in and receiving the leftovers in the same variable works because
                // Concat copies its input into its own queue before it assigns faults.
                success = Concat(queue, out var reordered, out queue);
                yield return reordered;
            } while (!success);
        }

        /// <summary>
        /// Yields maximal directed chains: from any remaining edge it walks forward through edges
        /// that start where the chain ends, then backward through edges that end where it starts;
        /// at a branch point the edge added to the lookup first is taken.
        /// </summary>
        public static IEnumerable<TEdge[]> ConcatAllExact<TEdge>(this IList<TEdge> edges) where TEdge : IEdge
        {
            if (edges == null) { throw new ArgumentNullException("edges"); }

            if (edges.Count == 0) { yield break; }
            // A single edge is returned as is, without building the lookups.
            if (edges.Count == 1) { yield return new TEdge[] { edges[0] }; yield break; }

            var graph = new EdgeLookup<TEdge>
            {
                pointToEdgesForward = new Dictionary<Point, List<TEdge>>(Point.ExactPointEquality),
                pointToEdgesBackward = new Dictionary<Point, List<TEdge>>(Point.ExactPointEquality)
            };
            // Duplicates under ExactEdgeEquality are added once, so only the first copy reaches
            // the lookups and the output.
            var queue = new HashSet<TEdge>(new ExactEdgeEquality<TEdge>());

            foreach (var e in edges)
            {
                if (queue.Add(e))
                {
                    AddToLookup(e, ref graph);
                }
            }

            while (queue.Count > 0)
            {

                // The seed is whichever edge the set enumerates first; it is removed from the set
                // and both lookups so no walk can take it again.
                var startEdge = queue.First();
                var startPoint = startEdge.StartPoint;
                var endPoint = startEdge.EndPoint;
                var x = queue.Remove(startEdge);
                RemoveFromLookup(graph.pointToEdgesForward, startEdge.StartPoint, startEdge);
                RemoveFromLookup(graph.pointToEdgesBackward, startEdge.EndPoint, startEdge);

                List<TEdge> result = new List<TEdge> { startEdge };

                // Each step takes the first edge in the bucket of the current end point, e.g. A->B
                // followed by B->C and then C->D.
                while (graph.pointToEdgesForward.TryGetValue(endPoint, out var nextEdges))
                {
                    var nextEdge = nextEdges[0];
                    result.Add(nextEdge);
                    queue.Remove(nextEdge);
                    nextEdges.RemoveAt(0);

                    // The key must go once its bucket is empty, or TryGetValue would still succeed
                    // and nextEdges[0] would throw on the empty list.
                    if (nextEdges.Count == 0) { var x1 = graph.pointToEdgesForward.Remove(endPoint); }
                    // Removing the taken edge from the backward lookup stops the backward walk
                    // from adding it a second time.
                    RemoveFromLookup(graph.pointToEdgesBackward, nextEdge.EndPoint, nextEdge);
                    endPoint = nextEdge.EndPoint;
                }

                // For a cycle A->B, B->C, C->A seeded with A->B, the forward walk adds B->C and
                // C->A and then finds no bucket at A, and the backward walk finds C->A already
                // removed, so the result is one closed chain of three edges.
                while (graph.pointToEdgesBackward.TryGetValue(startPoint, out var nextEdges))
                {
                    var nextEdge = nextEdges[0];
                    result.Insert(0, nextEdge);
                    queue.Remove(nextEdge);
                    nextEdges.RemoveAt(0);

                    if (nextEdges.Count == 0) { var x1 = graph.pointToEdgesBackward.Remove(startPoint); }
                    RemoveFromLookup(graph.pointToEdgesForward, nextEdge.StartPoint, nextEdge);
                    startPoint = nextEdge.StartPoint;

                }

                yield return result.ToArray();
            }
        }

        public static EdgeGraph[] ToGraphs(this IEnumerable<IEdge> edges)
        {
            return EdgeGraph.FromEdges(edges);
        }

        /// <summary>
        /// Grows one chain from the seed, or from the first edge, by appending or prepending edges
        /// whose points match with ==; e.g. B-&gt;C, A-&gt;B, C-&gt;D gives A-&gt;B, B-&gt;C,
        /// C-&gt;D and true. Empty input returns true with two empty lists and ignores seed.
        /// </summary>
        public static bool Concat<TEdge>(this IEnumerable<TEdge> edges, out List<TEdge> reordered, out List<TEdge> faults, TEdge seed = null)
            where TEdge : class, IEdge
        {
            if (edges == null) { throw new ArgumentNullException(nameof(edges)); }
            Queue<TEdge> queue = new Queue<TEdge>(edges);
            if (queue.Count == 0)
            {
                reordered = new List<TEdge>();
                faults = new List<TEdge>();
                return true;
            }

            // A given seed is used in addition to edges and is not taken out of them.
            reordered = new List<TEdge>() { (seed == null) ? queue.Dequeue() : seed };
            bool success;
            do
            {
                success = false;

                // queue.Count shrinks whenever an edge is attached, so one pass can look at fewer
                // than all edges; the outer loop repeats while a pass attached anything.
                for (int i = 0; i < queue.Count; i++)
                {
                    var edgeCandidate = queue.Dequeue();
                    var firstOfResult = reordered.First();
                    var lastOfResult = reordered.Last();

                    // A candidate that is the exact reverse of the end edge, e.g. B->A after A->B,
                    // is not attached; the prepend case applies the same rule.
                    if (lastOfResult.EndPoint == edgeCandidate.StartPoint && lastOfResult.StartPoint != edgeCandidate.EndPoint)
                    {
                        reordered.Add(edgeCandidate);
                    }
                    else if (firstOfResult.StartPoint == edgeCandidate.EndPoint && firstOfResult.EndPoint != edgeCandidate.StartPoint)
                    {
                        reordered.Insert(0, edgeCandidate);

                    }
                    else
                    {
                        // Unmatched edges go to the back and are retried in the next pass, once
                        // the chain has grown.
                        queue.Enqueue(edgeCandidate);
                        continue;
                    }
                    success = true;
                }
            } while (success && queue.Count > 0);

            // Leftovers keep their queue order; a non-empty list means the chain broke or
            // branched.
            faults = new List<TEdge>(queue);
            return queue.Count == 0;
        }

        /// <summary>
        /// n points give n-1 edges between neighbours, one point gives none; the sequence is read
        /// more than once.
        /// </summary>
        public static IEnumerable<Edge> ToEdges(this IEnumerable<Point> points)
        {
            if (!points.Any()) { return Enumerable.Empty<Edge>(); }

            return points.Zip(points.Skip(1), (a, b) => new Edge(a, b));
        }


        /// <summary>
        /// Same output as Collapse for any sequence in one pass: start points, then the last end
        /// point; no edges give no points.
        /// </summary>
        public static IEnumerable<Point> ToPointSequence(this IEnumerable<IEdge> edges)
        {
            IEdge last = null;
            foreach (var e in edges)
            {
                last = e;
                yield return e.StartPoint;
            }

            if (last != null)
            {
                yield return last.EndPoint;
            }
        }

        /// <summary>
        /// Groups all triangle edges with the comparer and returns every member of each group whose
        /// size passes countPredicate, so kept edges come once per occurrence; with count == 1, an
        /// edge that two triangles share is dropped when the comparer treats their copies as equal.
        /// </summary>
        public static IEnumerable<Edge> GetEdgesByConnectionCount(this IEnumerable<Triangle> triangles, Func<int, bool> countPredicate, IEqualityComparer<Edge> comparer = null)
        {
            if (triangles == null) { throw new ArgumentNullException("triangles"); }
            if (countPredicate == null) { throw new ArgumentNullException("countPredicate"); }

            comparer = comparer ?? EqualityComparer<Edge>.Default;
            return triangles
                .SelectMany(t => t.Edges)
                .GroupBy(e => e, comparer)
                .Where(g => countPredicate(g.Count()))
                .SelectMany(g => g);
        }



        /// <summary>
        /// The Any check makes sure the first FlipConcat call has an edge; later calls run only
        /// after a false result, when leftovers exist.
        /// </summary>
        public static IEnumerable<List<TEdge>> FlipConcatAll<TEdge>(this IEnumerable<TEdge> edges) where TEdge : IEdge
        {
            if (edges == null) { throw new ArgumentNullException("edges"); }
            if (!edges.Any()) { yield break; }

            var queue = edges.ToList();
            bool success = false;
            do
            {
                success = FlipConcat(queue, out var reordered, out queue);
                yield return reordered;
            } while (!success);

        }

        /// <summary>
        /// Flip-concat, reorders a given polyline such that the orientation is correct.
        /// </summary>
        /// <param name="edges">the polyline edges to reorder.</param>
        /// <returns>true if all edges could be concatenated; otherwise false</returns>
        /// <remarks>
        /// <para>
        /// !CAUTION! This function will alter the geometric Polyline in-place!
        /// </para>
        /// </remarks>
        public static bool FlipConcat<TEdge>(this IEnumerable<TEdge> edges, out List<TEdge> reordered, out List<TEdge> faults)
            where TEdge : IEdge
        {
            if (edges == null) { throw new ArgumentNullException(nameof(edges)); }
            Queue<TEdge> queue = new Queue<TEdge>(edges);

            // Needs at least one edge, since Dequeue throws on an empty queue.
            reordered = new List<TEdge>() { queue.Dequeue() };
            do
            {
                bool success = false;
                for (int i = 0; i < queue.Count; i++)
                {
                    var edgeCandidate = queue.Dequeue();
                    var firstOfResult = reordered.First();
                    var lastOfResult = reordered.Last();

                    if (lastOfResult.EndPoint == edgeCandidate.StartPoint)
                    {
                        reordered.Add(edgeCandidate);
                    }
                    else if (firstOfResult.StartPoint == edgeCandidate.EndPoint)
                    {
                        reordered.Insert(0, edgeCandidate);

                    }
                    else if (lastOfResult.EndPoint.Equals(edgeCandidate.EndPoint))
                    {
                        edgeCandidate.SwapPointObjects();
                        reordered.Add(edgeCandidate);
                    }
                    else if (firstOfResult.StartPoint.Equals(edgeCandidate.StartPoint))
                    {
                        edgeCandidate.SwapPointObjects();
                        reordered.Insert(0, edgeCandidate);
                    }
                    else
                    {
                        queue.Enqueue(edgeCandidate);
                        continue;
                    }

                    success = true;
                }

                // A pass that attached nothing ends the loop, and the leftovers become faults.
                if (!success)
                {
                    break;
                }

            } while (queue.Count > 0);

            faults = new List<TEdge>(queue);
            return queue.Count == 0;
        }

        public static Edge As2D(this Edge e)
        {
            return new Edge(e.StartPoint.As2D(), e.EndPoint.As2D());
        }

        /// <summary>
        /// Returns a new reversed edge and leaves e unchanged, unlike SwapPointObjects.
        /// </summary>
        public static Edge Reverse(this IEdge e)
        {
            return new Edge(e.EndPoint, e.StartPoint);
        }

        /// <summary>
        /// Sizes the octree by the larger of width and height of the extents of all endpoints,
        /// centred on them; pointSnappingDistance is passed straight to the octree constructor.
        /// </summary>
        public static BoundsOctree<Edge> CreateBoundsOctree(this IList<Edge> edges, double pointSnappingDistance)
        {
            var extents = new GeoExtents();

            foreach (var e in edges)
            {
                var x = extents.ExtendByPoint(e.StartPoint);
                var x1 = extents.ExtendByPoint(e.EndPoint);
            }

            var octree = new BoundsOctree<Edge>(
                Math.Max(extents.GetWidth(), extents.GetHeight()),
                extents.CenterPoint.ToOctreePoint(),
                pointSnappingDistance, 1.2f);

            // The stored objects are As2D copies indexed by their plan boxes, not the edges passed
            // in.
            foreach (var e in edges.Select(e => e.As2D()))
            {
                octree.Add(e, e.GetBoundingBox2D());
            }

            return octree;
        }

        /// <summary>
        /// Changes edge in place, swapping its points when its vector has the same direction as
        /// direction.
        /// </summary>
        public static void OrientOnVector(this Edge edge, Vector3d direction)
        {
            if (edge.ToVector3d().IsSameDirection(direction)) { edge.SwapPointObjects(); }
        }

        /// <summary>
        /// Finds the vertex with the lowest Y, ties broken by lowest X, and reads the turn there
        /// from the Z of a cross product of vectors to its two neighbours; that vertex lies on the
        /// convex hull, so its turn gives the ring's orientation, and a negative Z returns true.
        /// </summary>
        public static bool IsCounterClockwise<TPoint>(this IList<TPoint> points) where TPoint : class, InterfacePointBase
        {
            if (points == null) { throw new ArgumentNullException("points"); }

            if (points.Count > 3)
            {
                if (Point.ExactPointEquality.Equals(
                    new Point(points.First()),
                    new Point(points.Last()))
                )
                {
                    // A closed ring repeats its first point at the end; dropping the first copy
                    // keeps one copy of that vertex for the neighbour lookups.
                    points = points.Skip(1).ToList();
                }
            }

            if (points.Count < 3)
            {
                throw new ArgumentException("Orientation between 2 points is not defined!");
            }

            TPoint At(int position)
            {
                // Wraps indices in both directions, e.g. with 4 points -1 becomes 3 and 4 becomes
                // 0.
                position = (position >= 0) ? position % points.Count : (points.Count - (-position % points.Count)) % points.Count;
                return points[position];
            }

            (TPoint lowest, int index) = points.Select((p, i) => (p, i)).OrderBy(t => t.p.Y).ThenBy(t => t.p.X).First();
            // For the square (0,0),(1,0),(1,1),(0,1) the lowest vertex is (0,0), with neighbours
            // (0,1) before it and (1,0) after it.
            var prev = At(index - 1);
            var current = At(index);
            var next = At(index + 1);
            var z = Vector3d.Cross(current.ToVector(prev).As2D(), current.ToVector(next).As2D()).Z;
            return Math.Sign(z) == -1;
        }

        public static double GetDistance(this Edge a, Edge b)
        {
            return a.StartPoint.ToVector3().GetDistance(a.EndPoint.ToVector3(), b.StartPoint.ToVector3(), b.EndPoint.ToVector3());
        }

        /// <summary>
        /// Solves a + t*v1 = b + u*v2 with 2D cross products; parallel segments cross only when
        /// collinear and overlapping, and then the result is allowColinear.
        /// </summary>
        static private bool Intersects2D<TEdge>(this TEdge e1, TEdge e2, bool allowColinear = true)
            where TEdge : Edge
        {
            if (e1 == null) { throw new ArgumentNullException("e1"); }
            if (e2 == null) { throw new ArgumentNullException("e2"); }

            var a = e1.StartPoint.ToSharpVector2();
            var b = e2.StartPoint.ToSharpVector2();
            var v1 = new Vector2D(e1.EndPoint.ToSharpVector2() - a);
            var v2 = new Vector2D(e2.EndPoint.ToSharpVector2() - b);

            var v1xv2 = Vector2D.KrossProduct(v1, v2);
            var bama = Vector2D.KrossProduct(b - a, v1);

            // A zero v1 x v2 means parallel; a zero (b-a) x v1 as well means b lies on the line of
            // e1, so the segments are collinear.
            bool areCollinear = v1xv2.AlmostEquals(0) && bama.AlmostEquals(0);
            bool areParallel = v1xv2.AlmostEquals(0);


            if (areParallel && areCollinear)
            {
                // The segments are collinear: check whether an end point of the second segment lies on the first.

                var dotV1V1 = Vector2D.DotProduct(v1, v1);
                // tp3 is the position of e2's end point along e1 and tp4 that of its start, in
                // units of e1's length; e.g. e1 (0,0)-(4,0) and e2 (2,0)-(6,0) give tp3 = 24/16 =
                // 1.5 and tp4 = 0.5, which is in range.
                var tp3 = Vector2D.DotProduct((b + (v2 - a)), v1) / dotV1V1;
                var tp4 = tp3 - Vector2D.DotProduct(v2, v1) / dotV1V1;


                if ((tp4 >= 0 && tp4 <= 1) || (tp3 >= 0 && tp3 <= 1))
                {
                    return allowColinear;
                }
                else
                {
                    return false;
                }

            }
            else if (areParallel)
            {
                return false;
            }

            // Example: e1 (0,0)-(2,2) and e2 (0,2)-(2,0) give v1 x v2 = -8 and both cross products
            // -4, so t = u = 0.5 and the crossing is at (1,1); the range test includes 0 and 1, so
            // touching endpoints count.
            var t = Vector2D.KrossProduct(b - a, v2) / v1xv2;
            var u = Vector2D.KrossProduct(b - a, v1) / v1xv2;

            // Determine if the intersection point lies within both segments.
            if (t >= 0 && t <= 1 && u >= 0 && u <= 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true as soon as any pair crosses by IntersectXY, whose non-null result marks a
        /// crossing.
        /// </summary>
        public static bool Intersects2D<TEdge>(this IEnumerable<TEdge> sourceSet, IReadOnlyList<TEdge> set2)
                   where TEdge : Edge
        {
            // An IList is wrapped, not copied; any other sequence is copied once.
            IReadOnlyList<TEdge> set1 = (sourceSet is IList<TEdge> list) ? new ReadOnlyCollection<TEdge>(list) : sourceSet.ToList().AsReadOnly();

            // Below 100 pairs, every pair is tested directly; e.g. 5 x 30 = 150 takes the octree
            // path.
            if (set1.Count * set2.Count < 100)
            {
                foreach (var e1 in set1)
                {
                    foreach (var e2 in set2)
                    {
                        if (e1.IntersectXY(e2) != null) { return true; }
                    }
                }

                return false;
            }
            else
            {
                // The larger set goes into the octree and the smaller set queries it.
                if (set1.Count < set2.Count) { (set2, set1) = (set1, set2); }

                // Here both sets are non-empty, since the product is at least 100, so set1[0]
                // exists; its length and start point only seed the tree's size and position.
                var octree = new BoundsOctree<TEdge>(set1[0].Length, set1[0].StartPoint.ToOctreePoint(), 0.001, 1.200);
                foreach (var e in set1) { octree.Add(e, e.GetBoundingBox2D()); }

                foreach (var e2 in set2) { if (octree.GetColliding(e2.GetBoundingBox2D()).Any(e1 => e1.IntersectXY(e2) != null)) { return true; } }

                return false;
            }
        }

        public static GeoObjectPolyline ToPolyline(this IEnumerable<Point> points)
        {
            var result = new GeoObjectPolyline();

            result.PL.AddRange(from p in points select new GeoPoint(p));
            return result;
        }

        /// <summary>
        /// Replaces each corner sharper than angleThreshold, whose neighbouring segments are both
        /// at least minLength long, by an arc of the given radius touching both segments; the other
        /// vertices stay.
        /// </summary>
        public static IReadOnlyList<Point> Round(IReadOnlyList<Point> poly, double minLength, double radius, double angleThreshold)
        {
            // Angle subtended by a chord of minLength on the arc, e.g. minLength 1 and radius 1
            // give 2*asin(0.5) = pi/3; minLength above twice the radius makes this NaN.
            var anglePerSection = 2 * Math.Asin(minLength / 2.0 / radius);
            // The polygon is closed if its first and last points are equal
            bool polyIsClosed = Point.ExactPointEquality.Equals(poly.First(), poly.Last());

            // Yields either p2 alone or the two tangent points with the arc points between them.
            IEnumerable<Point> Corners(Point p1, Point p2, Point p3)
            {
                var leftVector = (p1 - p2).ToVector3d();
                var rightVector = (p3 - p2).ToVector3d();

                var angle = Vector3d.Angle(leftVector, rightVector);
                // The angle is between the vectors from p2 to its neighbours, so a straight run
                // gives pi and is kept when above the threshold.
                if (angle > angleThreshold)
                {
                    yield return p2;
                    yield break;
                }


                if (leftVector.Norm < minLength || rightVector.Norm < minLength) { yield return p2; yield break; }

                var centerVector = leftVector.Normalize() + rightVector.Normalize();
                centerVector = centerVector.Normalize();
                // At distance radius / sin(angle/2) along the bisector, a circle of that radius
                // touches both lines, e.g. radius * sqrt(2) at a right angle.
                var centerLength = radius / Math.Sin(angle / 2.0);
                var center = p2 + centerVector * centerLength;

                // The feet of the perpendiculars from the centre are the tangent points where the
                // arc starts and ends.
                var p1Proj = center.PseudoPerdendicularOn(new Edge(p1, p2)).EndPoint;
                var p3Proj = center.PseudoPerdendicularOn(new Edge(p2, p3)).EndPoint;
                var projAngle = Vector3d.Angle((center - p1Proj).ToVector3d(), (center - p3Proj).ToVector3d());
                // For a right angle projAngle is pi/2; with anglePerSection pi/3 the count is 1
                // and no inner points follow, with minLength 0.5 and radius 1 it is 3 and two
                // inner points follow. A count of 0 gives an infinite alpha that the loop never
                // uses.
                var newPointCount = (int)Math.Floor(projAngle / anglePerSection);
                var alpha = -projAngle / newPointCount;
                var traVector = (p1Proj - center).ToVector3d().Normalize();


                yield return p1Proj;

                var axis = Vector3d.Cross(leftVector.Normalize(), rightVector.Normalize()).Normalize();
                // Each step rotates traVector by alpha about the corner's normal axis (Rodrigues'
                // formula) and renormalises it, so rounding errors do not build up.
                for (int i = 0; i < newPointCount - 1; i++)
                {
                    var tmpVec = Vector3d.Cross(axis, traVector);
                    traVector = axis * Vector3d.Dot(axis, traVector)
                        + Vector3d.Cross((tmpVec) * Math.Cos(alpha), axis)
                        + tmpVec * Math.Sin(alpha);
                    traVector = traVector.Normalize();
                    var newPoint = center + (traVector) * radius;
                    yield return newPoint;
                }

                yield return p3Proj;

            }

            var result = new List<Point>();

            // Every corner is computed from the original points, so earlier rounding does not
            // affect later corners.
            for (int i = 0; i < poly.Count - 2; i++)
            {
                var p1Idx = i;
                var p2Idx = i + 1;
                var p3Idx = i + 2;
                result.AddRange(Corners(poly[p1Idx], poly[p2Idx], poly[p3Idx]));
            }

            // The corner at the shared first and last point uses the second-to-last point and
            // poly[1], and the ring is closed by repeating the first output point.
            if (polyIsClosed)
            {
                var closedPolyPoints = Corners(poly[poly.Count - 2], poly[poly.Count - 1], poly[1]);
                result.AddRange(closedPolyPoints);
                result.Add(result.First());
            }
            else
            {
                // An open polyline keeps its first and last points, which have only one neighbour.
                result.Insert(0, poly.First());
                result.Add(poly.Last());
            }

            return result.AsReadOnly();
        }

        public static GeoLine ToGeoLine(this IEdge edge)
        {
            return new GeoLine(edge.StartPoint, edge.EndPoint);
        }


        /// <summary>
        /// Adds an edge to the forward and backward point lookups.
        /// </summary>
        private static void AddToLookup<TEdge>(TEdge e, ref EdgeLookup<TEdge> graph) where TEdge : IEdge
        {
            // Buckets keep insertion order, which decides the branch ConcatAllExact takes.
            List<TEdge> nextEdges;
            if (graph.pointToEdgesForward.TryGetValue(e.StartPoint, out nextEdges)) { nextEdges.Add(e); }
            else { graph.pointToEdgesForward.Add(e.StartPoint, new List<TEdge>() { e }); }

            if (graph.pointToEdgesBackward.TryGetValue(e.EndPoint, out nextEdges)) { nextEdges.Add(e); }
            else { graph.pointToEdgesBackward.Add(e.EndPoint, new List<TEdge>() { e }); }
        }

        /// <summary>
        /// Removes an edge from one point lookup, dropping the key when its bucket becomes empty.
        /// </summary>
        private static void RemoveFromLookup<TEdge>(Dictionary<Point, List<TEdge>> lookup, Point key, TEdge e) where TEdge : IEdge
        {
            // The key is dropped only when the edge was found and its bucket is now empty.
            if (lookup.TryGetValue(key, out var bucket) && bucket.Remove(e) && bucket.Count == 0) { lookup.Remove(key); }
        }

        /// <summary>
        /// Both dictionaries are created in ConcatAllExact with exact point equality and kept in
        /// step by AddToLookup and RemoveFromLookup.
        /// </summary>
        private struct EdgeLookup<TEdge> where TEdge : IEdge
        {
            public Dictionary<Point, List<TEdge>> pointToEdgesForward;
            public Dictionary<Point, List<TEdge>> pointToEdgesBackward;
        }
    }
}
