/*
 * Repairs triangle meshes: RepairTriangulation snaps all vertices onto shared instances, then runs
 * the steps chosen by the Mode flags in a fixed order: duplicate removal, colinear removal, simple
 * hole closing, border point insertion, complex hole closing and orientation per connected mesh.
 * RepairVolumeObject3D feeds a volume's triangles through it, writes the result back and reports
 * whether the surface is closed. Holes are loops of edges used by exactly one triangle, and a
 * closed surface uses every undirected edge exactly twice. SplitMeshes groups triangles into
 * connected meshes with a union-find over shared edges. Several steps edit Triangle and Point
 * instances directly; RepairTriangulation can work on deep clones when DefensiveCopy is set.
 */
using valtenia;
using valtenia.VectorGeometry;
using drareTra;
using solvino.drareTra;
using telnezo;
using ralvelin;
using fennoNor;
using fennoNor.Extensions;
using fennoNor.Extensions.Generic;
using fennoNor.telnezo;
using fennoNor.telnezo.Octree;
using galnono;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using static valtenia.VectorGeometry.Point;
using static solvino.zalroRia.MeshMedic;
using static fennoNor.Extensions.Generic.EnumerableExtensions;
using Point = valtenia.VectorGeometry.Point;

namespace solvino.zalroRia
{
    public static partial class MeshMedic {



        /// <summary>
        /// Lazily walks the triangles and replaces every vertex that is not already a TPoint with
        /// factory.CreateInstance of it, writing into the triangle itself. Nothing is converted
        /// until the result is enumerated, and each triangle is yielded after its three vertices
        /// are checked.
        /// </summary>
        public static IEnumerable<Triangle> AssurePointOfType<TPoint>(this IEnumerable<Triangle> triangles, DynamicPointFactory<TPoint> factory) where TPoint : Point {
            foreach (var tri in triangles) {
                for (int i = 0; i < 3; i++) {
                    if (tri[i] is TPoint)
                        continue;

                    tri[i] = factory.CreateInstance(tri[i]);
                }

                yield return tri;
            }
        }



        /// <summary>
        /// Takes a triangulation that is unordered and possibly broken and tries to fix it on the best effort.
        /// </summary>
        /// <param name="triangulation">The triangulation.</param> 
        /// <returns>Fixed triangulation in arbitrary order.</returns>
        public static IReadOnlyList<Triangle> RepairTriangulation(IEnumerable<Triangle> triangulation, Options options) {
            // Both arguments are checked before any work, so a null fails at once rather than
            // inside a later step.
            if (triangulation == null)
                throw new ArgumentNullException(nameof(triangulation));
            if (options == null)
                throw new ArgumentNullException(nameof(options));

            // Later steps edit triangles and their vertices in place; with DefensiveCopy the edits
            // go to deep clones, otherwise the caller's triangles are changed.
            List<Triangle> queue = options.DefensiveCopy ?
                triangulation.Select(t => t.DeepCloneGARVOTOR()).ToList() :
                triangulation.ToList();
            // Empty input returns an empty read-only list before the snapping tree is built from
            // the triangles' extents.
            if (queue.Count == 0)
                return new List<Triangle>().AsReadOnly();
            // Merges vertices within SnappingDistance and drops collapsed triangles. The returned
            // tree is kept so triangles made for complex holes can be snapped onto the same point
            // instances.
            var snappingTree = UnifyPoints(ref queue, options.SnappingDistance);

            // The list is replaced by the contents of a hash set, so from here on the order of
            // triangles need not be the input order.
            if (options.Mode.HasFlag(MedicModes.RemoveDuplicates)) {
                queue = RemoveDuplicateTriangles(queue, options);
            }

            if (options.Mode.HasFlag(MedicModes.RemoveColinear)) {
                RemoveColinearTriangles(ref queue, options);
            }

            // Holes are found on the current list and the new patches are appended, so later steps
            // see them as ordinary triangles.
            if (options.Mode.HasFlag(MedicModes.CloseSimpleHoles)) {
                queue.AddRange(CloseSimpleHoles(queue, options));
            }

            if (options.Mode.HasFlag(MedicModes.InsertSelfIntersectingBorderPoints)) {
                // This step yields new Triangle objects built from the same vertices, plus any
                // inserted triangles, so queue no longer holds the earlier Triangle instances.
                queue = InsertMissingPointsOnBorders(queue).ToList();
            }

            int failedHoles = 0;
            IReadOnlyList<Triangle> repairHoles;
            if (options.Mode.HasFlag(MedicModes.CloseComplexHoles)) {
                // If any hole fails, the patches made for the other holes are dropped and
                // HoleTriangulator fills every hole of the current list instead. Example: three
                // holes, one with no average plane, gives false, so none of the first pass's
                // patches are kept and all three holes go to the fallback.
                if (TryCloseComplexHolesDelauney(queue, snappingTree, out var tris, out failedHoles)) {
                    queue.AddRange(tris);
                }
                else {
                    queue.AddRange(HoleTriangulator.TriangulateHoles(GetHoles(queue)));
                }
            }

            // Orientation is fixed per connected mesh, so each separate body is checked and
            // flipped on its own; the result is concatenated mesh by mesh.
            if (options.Mode.HasFlag(MedicModes.FixOrientation)) {
                var split = SplitMeshes(queue).ToList();
                foreach (var mesh in split) {
                    SetOrientationOutside(mesh);
                }

                repairHoles = split.SelectMany(t => t).ToList().AsReadOnly();
            }
            else {
                repairHoles = queue.AsReadOnly();
            }

            return repairHoles;
        }

        /// <summary>
        /// Only volume is checked here; a null options is caught by RepairTriangulation.
        /// </summary>
        public static bool RepairVolumeObject3D(global::zalroRia.VolumeObject3D volume, Options options) {
            if (volume == null)
                throw new ArgumentNullException(nameof(volume));
            var fixedTriangulation = RepairTriangulation(volume._Container.EnumerateAllTriangles(), options);
            volume._Container.Clear();
            volume._Container.ApplyData(fixedTriangulation);
            // Closure decides the stored state and which message the user sees. The volume is
            // recomputed only for a closed result, and the same flag is returned.
            var check = IsClosed(fixedTriangulation);
            volume.volumeState = check ? global::zalroRia.VolumeObject3D.closeStatus.closed : global::zalroRia.VolumeObject3D.closeStatus.notClosed;
            if (check) {
                options.UserPrompter.Notify("Fix of closed volume", "Fix for " + volume._Name + " has been applied, the Volume is now closed.");
                double vol = volume.CalculateAndSetVolume(true);
            }
            else {
                options.UserPrompter.Notify("Failed to fix volume!", "Fix for " + volume._Name + " has been applied, but it is still not closed");
            }

            return check;
        }

        // This function unifies all points in the triangulation and removes triangles that have become degenerate
        public static LineOffsetTriangulator.PointSnappingTree UnifyPoints(ref List<Triangle> triangles, double tolerance) {
            // The tree covers the larger of the extent's width and height around its centre; the
            // depth direction does not enter the size.
            var extent = triangles.GetExtents3D();
            var tree = new LineOffsetTriangulator.PointSnappingTree(Math.Max(extent.GetWidth(), extent.GetHeight()),
                extent.CenterPoint, tolerance);
            // Walking backwards lets RemoveAt drop a triangle without shifting the ones still to
            // visit. Each vertex is replaced by the instance GetOrAdd returns, and a triangle left
            // with fewer than three exactly distinct points is removed. For example, vertices A, B
            // and C where B and C come back as the same point.
            for (int i = triangles.Count - 1; i >= 0; i--) {
                var tri = triangles[i];
                for (int j = 0; j < 3; j++) {
                    tri[j] = tree.GetOrAdd(tri[j]);
                }
                if (tri.Points.Distinct(ExactPointEquality).Count() != 3)
                    triangles.RemoveAt(i);
            }
            return tree;
        }

        /// <summary>
        /// The point instances of the triangles, each instance once.
        /// </summary>
        private static PointSet ToPointSet(this IEnumerable<Triangle> triangles) {
            // Distinctness is by reference, hashed by exact coordinates. Two instances at the same
            // spot both stay in the set, while repeated uses of one instance count once.
            return new PointSet(triangles.SelectMany(t => t.Points)
                .Distinct(fennoNor.garvotor_customComparer.SelectorEqualityComparer.Create<Point, Point>(p => p, object.ReferenceEquals, Point.ExactPointEquality.GetHashCode)));
        }

        /// <summary>
        /// Returns null for a null or empty list. The tree is sized by the first edge of the first
        /// triangle and centred on its first vertex, so the first triangulation must hold a
        /// triangle.
        /// </summary>
        public static PointOctree<(Point p, int indexOfParent)> UnifyBorderPoints(ref List<List<Triangle>> triangulations, double tolerance) {
            if (triangulations == null || triangulations.Count == 0)
                return null;
            var sets = triangulations.Select(t => t.ToPointSet()).ToList();
            var tree = new PointOctree<(Point p, int indexOfParent)>(triangulations[0][0].Edge1.Length,
                triangulations[0][0].Vertex1.ToOctreePoint(), tolerance);
            for (int i = 0; i < sets.Count; i++) {
                var current = sets[i];
                // Iterates a copy because matched points are removed from current. Only points
                // already added from other triangulations are searched, so a mesh never snaps to
                // itself. The nearest one lends its coordinates through SetCoord, which moves the
                // point in every triangle sharing that instance. Each point is then added either
                // way, so later triangulations can snap to it.
                foreach (var point in current.ToList()) {
                    var res = tree.GetNearby(point.ToOctreePoint(), tolerance)
                        .Where(t=> t.indexOfParent != i)
                        .Select(t => t.p)
                        .OrderBy(p => p.DistanceTo(point))
                        .ToList();
                    if (res .Count > 0) {
                        current.Remove(point);
                        point.SetCoord(res[0]);
                    }
                    tree.Add((point, i), point.ToOctreePoint());
                }
            }

            return tree;
        }

        private static List<Triangle> RemoveDuplicateTriangles(IReadOnlyList<Triangle> triangles, Options options) {
            // Triangles with the same three vertices in any order count as equal; the first copy
            // enters set and later copies go to removed. Example: A, A reordered and B give {A, B}
            // with KeepDuplicate, and {B} without it, since ExceptWith drops every copy of a
            // duplicated triangle.
            HashSet<Triangle> set = new HashSet<Triangle>(Triangle.OrderInvariantTriangleEquality);
            var removed = new HashSet<Triangle>(Triangle.OrderInvariantTriangleEquality);
            foreach (var tri in triangles) {
                if (!set.Add(tri))
                    removed.Add(tri);
            }

            if (!options.KeepDuplicate) {
                set.ExceptWith(removed);
            }

            return set.ToList();
        }

        private static void RemoveColinearTriangles(ref List<Triangle> triangles, Options options) {
            // The colinear tolerance is pushed only around the validity check, so CheckIsValid
            // judges thin triangles with ColinearEpsilon; the previous epsilon is restored
            // afterwards.
            valtenia.VectorGeometry.Global.PushEpsilon(options.ColinearEpsilon, Global.RelativeEpsilon,
                nameof(RemoveColinearTriangles));

            triangles.RemoveAll(t => !t.CheckIsValid());
            Global.PopEpsilon();
        }


        private static IEnumerable<Point[]> GetHoles(IEnumerable<Triangle> triangles) {
            // A border edge belongs to exactly one triangle. Border edges are joined into graphs,
            // touching loops are separated, and only closed loops become point sequences.
            return triangles.GetEdgesByConnectionCount(c => c == 1)
                .ToGraphs()
                .SelectMany(g => g.ResolveAdjacentLoops())
                .Where(g => g.IsLoop)
                .Select(g => g.Root.GetAllEdges().ToPointSequence().ToArray());
        }


        private static IEnumerable<Triangle> CloseSimpleHoles(IEnumerable<Triangle> triangles, Options options) {
            valtenia.VectorGeometry.Global.PushEpsilon(options.ColinearEpsilon, Global.RelativeEpsilon, nameof(CloseSimpleHoles));

            var holes = GetHoles(triangles);
            // ToList runs the whole query, including GetHoles and CheckIsValid, while
            // ColinearEpsilon is active; a lazy result would be evaluated after PopEpsilon. Only
            // holes of four points are patched, with one triangle from the first three, and a
            // patch that fails CheckIsValid is dropped.
            var result =
                holes.Where(h => h.Length == 4)
                    .Select(h => new Triangle(h[0], h[1], h[2], false))
                    .Where(h => h.CheckIsValid())
                    .ToList();
            Global.PopEpsilon();
            return result;
        }

        private static bool TryCloseComplexHolesDelauney(IEnumerable<Triangle> triangles,
            LineOffsetTriangulator.PointSnappingTree lookup,
            out IReadOnlyList<Triangle> result, out int failedHoles) {
            // Holes of four points are left to CloseSimpleHoles, so only longer loops are handled
            // here.
            var holes = GetHoles(triangles)
                .Where(h => h.Length > 4);
            var list = new List<Triangle>();
            failedHoles = 0;
            foreach (var hole in holes) {
                // A hole with no average plane counts as failed.
                var plane = hole.GetAveragePlane();
                if (plane == null) {
                    failedHoles++;
                    continue;
                }
                var sys = new galnono.CoordinateSystemTool.CoordinateSystem3D();
                sys.Define3D(plane);
                // Edges are projected onto the hole's plane only to test their length. A hole with
                // an edge shorter than Epsilon in that view is skipped without counting as failed,
                // so it stays open and does not make the method return false. The triangulation
                // itself uses the 3D edges.
                var transformedEdges2D = hole
                    .ToEdges()
                    .Select(e => sys.TransformIn(e).As2D());
                if (transformedEdges2D.Any(e => e.Length < Global.Epsilon)) {
                    continue;
                }
                var res = LineOffsetTriangulator.Triangulate(hole.ToEdges().ToList());
                // An empty triangulation counts as failed.
                if (res.Length ==  0) {
                    failedHoles++;
                    continue;
                }

                for (int i = 0; i < res.Length; i++) {
                    var tri = res[i];

                    // Each new triangle is snapped through the tree from UnifyPoints, so its
                    // vertices reuse the mesh's point instances.
                    lookup.SnapPointsByRef(ref tri);
                    list.Add(tri);
                }
            }

            result = list.AsReadOnly();
            // result holds the patches of every hole that succeeded, even when false is returned.
            return failedHoles == 0;
        }

        public static IEnumerable<Triangle[]> SplitMeshes(IReadOnlyList<Triangle> triangles, bool onlyAllowRegularConnections = false) {
            int nextMeshID = 0;
            // meshIDs maps each ID to its parent. Root follows the chain until it reaches an ID
            // that maps to itself.
            var meshIDs = new List<int>();
            // Example: with meshes 0 and 1, a triangle that touches a triangle of mesh 0 takes tag
            // 0. If it then touches one of mesh 1, meshIDs[1] becomes 0 and Root(1) returns 0, so
            // both end in one group.
            int Root(int id) {
                while (meshIDs[id] != id)
                    id = meshIDs[id];
                return id;
            }
            Dictionary<Edge, TriangleMeshNode> currentEdges = new Dictionary<Edge, TriangleMeshNode>();
            List<TriangleMeshNode> nodes = new List<TriangleMeshNode>();
            for (int i = 0; i < triangles.Count; i++) {
                var tri = triangles[i];
                var node = new TriangleMeshNode(tri, i);
                nodes.Add(node);
                for (int j = 0; j < 3; j++) {
                    var edge = tri.GetEdgeBy(j);

                    // The first triangle seen with an edge owns it. A later triangle with that
                    // edge links to the owner, and so does any further triangle sharing it.
                    if (!currentEdges.TryGetValue(edge, out var otherNode)) {
                        currentEdges.Add(edge, node);
                        continue;
                    }

                    // The edge of the other triangle that this edge was found under.
                    var otherEdge = otherNode._Triangle.Edges.First(edge.TwoWayEquals);
                    // Matches that fail these checks are skipped without linking. With
                    // onlyAllowRegularConnections only first-connection matches are accepted;
                    // otherwise second-connection matches are accepted too.
                    if (!edge.TwoWayEquals(otherEdge))
                        if (!edge.FirstConnectionEquals(otherEdge)) {
                            if (onlyAllowRegularConnections)
                                continue;
                            else if (!edge.SecondConnectionEquals(otherEdge)) {
                                continue;
                            }
                        }

                    // A triangle that joins a second mesh merges the two.
                    if (node.MeshIDTag == -1)
                        node.MeshIDTag = otherNode.MeshIDTag;
                    else
                        meshIDs[Root(otherNode.MeshIDTag)] = Root(node.MeshIDTag);
                }

                // A triangle that touched no earlier triangle starts a mesh; its ID equals its
                // index in meshIDs and maps to itself.
                if (node.MeshIDTag == -1) {
                    node.MeshIDTag = nextMeshID++;
                    meshIDs.Add(node.MeshIDTag);
                }
            }

            // Every tag is replaced by its final root, so GroupBy sees one key per connected mesh.
            foreach (var node in nodes) {
                node.MeshIDTag = Root(node.MeshIDTag);
            }

            // Groups come in order of each mesh's first triangle, and triangles keep their input
            // order within a group.
            return nodes
                .GroupBy(t => t.MeshIDTag)
                .Select(g => g.Select(t => t._Triangle).ToArray());
        }

        private static void SetOrientationOutside(IReadOnlyList<Triangle> triangles) {
            // IsInverted is asked once for the whole mesh, and then every triangle is flipped
            // together, so the mesh keeps one orientation.
            if (!triangles.IsInverted())
                return;

            foreach (var tri in triangles) {
                tri.InvertNormalVectorByVertexSwitching();
            }
        }

        public static bool IsClosed(IEnumerable<Triangle> triangles) {
            if (triangles == null)
                throw new ArgumentNullException(nameof(triangles));
            // Edges are grouped regardless of direction, and the mesh is closed when every group
            // has exactly two members. Example: a tetrahedron gives six groups of two; without one
            // face, three groups have one member and the result is false. An empty input has no
            // groups and returns true.
            return triangles.SelectMany(t => t.Edges).GroupBy(e => (IEdge) e, Edge.TwoWayEquality)
                       .Where(g => g.Count() != 2)
                       .Count() == 0;
        }

        public static bool HasFlippedOrientation(IEnumerable<Triangle> triangles) {
            return triangles.SelectMany(t => t.Edges).GroupBy(t => Edge.TwoWayEquality)
                       .Where(g => g.AtLeast(2)).All(g => g.Count() == 2);
        }

        /// <summary>
        /// Unlike GetHoles, this keeps graphs that are not loops. The null check runs at the call,
        /// since the method returns a query instead of yielding.
        /// </summary>
        public static IEnumerable<EdgeGraph> GetHolesAdvanced(IEnumerable<Triangle> triangles) {
            if (triangles == null)
                throw new ArgumentNullException(nameof(triangles));
            return triangles
                .GetEdgesByConnectionCount(c => c == 1)
                .ToGraphs()
                .SelectMany(g => g.ResolveAdjacentLoops());
        }

        public static IEnumerable<Triangle> InsertMissingPointsOnBorders(IReadOnlyList<Triangle> triangles, double distance = 0.001) {
            return InsertMissingBorderPoints(SplitMeshes(triangles).ToList(), distance);
        }

        public static IEnumerable<Triangle> InsertMissingBorderPoints(IReadOnlyList<IReadOnlyList<Triangle>> triangulations, double distance = 0.001) {
            // As an iterator, nothing here runs until the result is enumerated. Every triangle is
            // copied as a new Triangle sharing the same vertex objects. Each vertex is added to
            // the search tree once per triangulation, with the search radius capped at distance.
            var lookup = new EuclideanTree2<Point>(3);
            lookup.SearchRadiusUpperBound = distance;
            var queue = new List<List<Triangle>>();
            foreach (var tri in triangulations) {
                var points = new HashSet<Point>();
                var newTri = new List<Triangle>();
                queue.Add(newTri);
                foreach (var t in tri) {
                    newTri.Add(new Triangle(t.Vertex1, t.Vertex2, t.Vertex3));
                    foreach (var point in t.Points) {
                        if (!points.Add(point)) {
                            continue;
                        }

                        lookup.BulkAdd(point);
                    }
                }
            }

            // The edge lookup is built from the copies and ignores edge direction.
            var triangleLookup = queue.SelectMany(t => t).ToEdgeLookup(Edge.TwoWayEquality);
            foreach (var list in queue) {
                foreach (var tri in list) {
                    for (int i = 0; i < 3; i++) {
                        var edge = tri.GetEdgeBy(i);
                        if (!triangleLookup[edge].Any())
                            continue;

                        
                        for (int j = 0; j < 3; j++) {
                            var point = tri[j];
                            // Each vertex is dropped onto the edge along the triangle's normal,
                            // and only feet with paraA between 0 and 1 are used.
                            var evalPoint = edge.GetIntersection(new Line(point, point + tri.GetNormal()),
                                out double paraA, out double paraB, true);
                            if (paraA < 0 || paraA > 1)
                                continue;

                            // The two points nearest the foot form a new triangle with the vertex,
                            // unless either of them lies on the vertex itself. IsCCW of the edge
                            // chooses their order in the new triangle.
                            var nearestPoints = lookup.NearestNeighbor(evalPoint, 2);
                            // Fewer than two points within the search radius give no triangle.
                            if (nearestPoints.Length < 2)
                                continue;
                            if (nearestPoints[0].DistanceTo(point) < Global.Epsilon || nearestPoints[1].DistanceTo(point) < Global.Epsilon)
                                continue;

                            if (tri.IsCCW(i))
                                yield return new Triangle(point, nearestPoints[0], nearestPoints[1]);
                            else
                                yield return new Triangle(point, nearestPoints[1], nearestPoints[0]);
                        }
                    }
                }
            }

            // The copied triangles follow all inserted ones in the output.
            foreach (var tri in queue.SelectMany(t => t))
                yield return tri;
        }


        /// <summary>
        /// Removes bridges of <see cref="Triangle"/>s from the triangle mesh. These are highly problematic for 
        /// <see cref="LineOffsetTriangulator"/>s and <see cref="ShellOffsetTriangulator"/>s.
        /// </summary>
        /// <param name="triangulation"></param>
        /// <returns>Amount of removed <see cref="Triangle"/>s</returns>
        public static int RemoveComplexJumperTriangles(ref List<Triangle> triangulation) {
            // The lookup is rebuilt after each pass because removing triangles changes edge use,
            // which can turn others into jumpers. The loop ends on the first pass that removes
            // nothing, and the total removed is returned. The list is edited in place.
            if (triangulation == null)
                throw new ArgumentNullException(nameof(triangulation));
            int res = 0;
            while (true) {
                var edgeDict = triangulation.ToEdgeLookup(Edge.TwoWayEquality);
                var count = triangulation.RemoveAll(t => t.IsNonManifoldJumper(edgeDict, out _));
                if (count == 0)
                    break;
                res += count;
            }

            return res;
        }
    }

}
