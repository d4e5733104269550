/*
 * Builds a 2D point-in-mesh and overlap tester for a triangle set by projecting each triangle onto
 * XY, turning it to face +Z and indexing triangles, all edges and border edges in three bounds
 * octrees. Border edges are edges used by exactly one triangle, kept only when they belong to a
 * graph whose IsNet is true. Each query pushes a 1E-8 epsilon around its octree lookups and pops
 * it before returning. Collect walks from a seed triangle across shared edges, removing edges from
 * the lookup as it goes, so a lookup can be walked once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeometrieManager;
using solsaBex;
using drareTra;
using solvino.drareTra;
using fennoNor.Extensions.Generic;
using fennoNor.telnezo.Octree;
using fennoNor.telnezo.Octree.Data;
using valtenia.VectorGeometry;

namespace solvino.zalroRia {
   public static partial class MeshMedic {
        public class InsideTest2D {
            public InsideTest2D(IReadOnlyList<Triangle> triangles) {
                if(triangles == null) { throw new ArgumentNullException(nameof(triangles)); }
                Triangles = triangles.ToList().AsReadOnly();
                if(triangles.Count == 0) { return; }
                // All three trees start sized by the first triangle's first edge length and
                // centred on its first vertex. With an empty list they stay null, which is why
                // every query checks Triangles.Count first.
                TriangleOctree = new BoundsOctree<Triangle>(triangles[0].Edge1.Length, triangles[0].Vertex1.ToOctreePoint(), 1E-8, 1.2E+0);
                EdgeOctree = new BoundsOctree<Edge>(triangles[0].Edge1.Length, triangles[0].Vertex1.ToOctreePoint(), 1E-8, 1.2E+0);
                BorderEdgesOctree = new BoundsOctree<Edge>(triangles[0].Edge1.Length, triangles[0].Vertex1.ToOctreePoint(), 1E-8, 1.2E+0);
                var commonEdges = new Dictionary<Edge, int>(Edge.TwoWayEquality);
                var points = new HashSet<Point>(Point.ExactPointEquality);
                // Triangles keeps the caller's triangles, while the octrees hold their 2D copies.
                foreach(var t in triangles.Select(t => t.As2D())) {
                    // A negative Z normal is flipped, so every indexed triangle faces +Z.
                    if(t.NormalVector.Z < 0.0) { t.InvertNormalVectorByVertexSwitching(); }
                    foreach(var e in t.Edges.Select(e => e.As2D())) {
                        // Two-way equality counts AB and BA as one edge, so an edge shared by two
                        // triangles reaches 2 and a border edge stays at 1.
                        commonEdges[e] = commonEdges.TryGetValue(e, out int count) ? count + 1 : 1;
                        EdgeOctree.Add(e, e.GetBoundingBox2D(0));
                        // Only start points are added; around a closed triangle every vertex
                        // starts exactly one edge.
                        bool success = points.Add(e.StartPoint);
                    }
                    TriangleOctree.Add(t, t.GetBoundingBox2D());
                }
                Points = points.ToList().AsReadOnly();
                var borderEdges = commonEdges.Where(kv => kv.Value == 1).Select(kv => kv.Key).ToHashSet(Edge.TwoWayEquality);
                BorderGraphs = borderEdges.ToGraphs().Where(g => g.IsNet).ToList().AsReadOnly();
                // Drops border edges that lie in no net graph.
                borderEdges.IntersectWith(BorderGraphs.SelectMany(g => g.Root.GetAllEdges()));
                foreach(var e in borderEdges) {
                    var f = e.As2D();
                    BorderEdgesOctree.Add(f, f.GetBoundingBox2D(0));
                }
            }

            public IReadOnlyList<Triangle> Triangles { get; }
            public IReadOnlyList<Point> Points { get; }
            public BoundsOctree<Triangle> TriangleOctree { get; }
            public BoundsOctree<Edge> EdgeOctree { get; }
            public BoundsOctree<Edge> BorderEdgesOctree { get; }
            public IReadOnlyList<EdgeGraph> BorderGraphs { get; }

            private static bool Inside(Point point, BoundsOctree<Triangle> tree) {
                Global.PushEpsilon(1E-8, 1E-8);
                // The ray starts at z = -1 below the point and points along +Z, so it only narrows
                // the candidates by bounds; exact 2D containment then decides.
                bool inside = tree.GetColliding(new Ray(new OcVector(point.X, point.Y, -1.0), new OcVector(0, 0, 1.0)), double.PositiveInfinity).Any(t => t.Contains(point.As2D()));
                Global.PopEpsilon();
                return inside;
            }

            public bool Inside(InterfacePointBase point) {
                if(Triangles.Count == 0) { return false; }
                return Inside(new Point(point), TriangleOctree);
            }

            /// <summary>
            /// Returns true on the first of three checks that succeeds: a vertex of the given
            /// triangles inside this set, optionally a point of this set inside the given
            /// triangles, then any crossing between their edges and this set's edges.
            /// </summary>
            public bool Intersects(IReadOnlyList<Triangle> triangles, bool checkReverseInside) {
                if(triangles == null) { throw new ArgumentNullException(nameof(triangles)); }
                if(triangles.Count == 0 || Triangles.Count == 0) { return false; }
                // The reverse tree is built only when the reverse check is requested.
                var reverseBounding = checkReverseInside ? new BoundsOctree<Triangle>(triangles[0].Edge1.Length, triangles[0].Vertex1.ToOctreePoint(), 1E-8, 1.2E+0) : null;
                var contourEdges = new HashSet<Edge>(Edge.TwoWayEquality);
                foreach(var d in triangles.Select(t => t.As2D())) {
                    foreach(var e in d.Edges) {
                        if(Inside(e.StartPoint)) { return true; }
                        contourEdges.Add(e);
                    }
                    if(checkReverseInside) { reverseBounding.Add(d, d.GetBoundingBox2D()); }
                }
                if(checkReverseInside) { if(Points.Any(p => Inside(p, reverseBounding))) { return true; } }
                Global.PushEpsilon(1E-8, 1E-8);
                // Each contour edge is tested only against edges whose bounds overlap its own, and
                // counts as intersecting when IntersectXY returns a non-null result.
                bool u = contourEdges.Any(e => EdgeOctree.GetColliding(e.GetBoundingBox2D(0)).Any(other => other.IntersectXY(e) != null));
                Global.PopEpsilon();
                return u;
            }

            public bool IntersectsHull(GeoObjectPolyline poly) {
                if(poly == null) { throw new ArgumentNullException(nameof(poly)); }
                if(Triangles.Count == 0) { return false; }
                Global.PushEpsilon(1E-8, 1E-8);
                // Consecutive polyline points form edges, which are tested only against border
                // edges, so edges inside the mesh never count.
                bool intersects = poly.PL.Select(p => new Point(p)).ToEdges().Any(e => BorderEdgesOctree.GetColliding(e.GetBoundingBox2D(0)).Any(other => e.IntersectXY(other) != null));
                Global.PopEpsilon();
                return intersects;
            }
        }

        /// <summary>
        /// Lazy iterator: the seed is yielded first, and the lookup is changed only as the caller
        /// enumerates. Every seed edge must be a key, or the indexer throws.
        /// </summary>
        private static IEnumerable<Triangle> Collect(Triangle seed, Dictionary<IEdge, System.Collections.ObjectModel.ReadOnlyCollection<Triangle>> lookup) {
            if(seed == null) { throw new ArgumentNullException(nameof(seed)); }
            if(lookup == null) { throw new ArgumentNullException(nameof(lookup)); }
            yield return seed;
            var cache = seed.Edges.Select(e => (seed, e, lookup[e])).ToQueue();
            seed.Edges.ForEach(e => lookup.Remove(e));
            var triangles = new HashSet<Triangle>(Triangle.OrderInvariantTriangleEquality);
            while(cache.Count > 0) {
                var (cancelTriangle, cancelEdge, commonTriangles) = cache.Dequeue();
                foreach(var t in commonTriangles) {
                    // Skips the triangle it came from and any triangle already yielded.
                    if(ReferenceEquals(t, cancelTriangle) || !triangles.Add(t)) { continue; }
                    // Only an edge shared by exactly two triangles fixes orientation. When the
                    // neighbour's copy of the edge starts at the same point, the neighbour is
                    // flipped so both triangles run the edge in opposite directions.
                    if(commonTriangles.Count == 2) { if(!t.TryGetEdge(cancelEdge, out var e)) { throw new InvalidOperationException("Fehlerhafte 2-Wege-Gleichheit gesichtet!"); } else if(Point.ExactPointEquality.Equals(cancelEdge.StartPoint, e.StartPoint)) { t.InvertNormalVectorByVertexSwitching(); } }
                    yield return t;
                    // Removing the edge before queueing it means no edge is expanded twice.
                    foreach(var e in t.Edges) { if(lookup.TryGetValue(e, out var commonTriangles1)) { bool success = lookup.Remove(e); cache.Enqueue((t, e, commonTriangles1)); } }
                }
            }
        }
    }
}
