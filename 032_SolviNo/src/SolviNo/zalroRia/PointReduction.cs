using valtenia.VectorGeometry;
using drareTra;
using solvino.drareTra;
using System;
using System.Collections.Generic;
using System.Linq;
using zalroRia;
using fennoNor.garvotor_common;

namespace solvino.zalroRia
{
    public static partial class MeshMedic
    {
        /// <summary>
        /// Contains methods for reducing the number of points in a triangulation without losing too much information.
        /// </summary>
        public static partial class PointReduction
        {
            /// <summary>
            /// Returns the average plane of all the triangles in the passed in collection, approximating their normal vectors around their center, using a least squares approximation.
            /// </summary>
            public static Plane GetAveragePlaneAroundCenter(IReadOnlyList<Triangle> triangles)
            {
                // Throws when enumeration starts, since this method is not an iterator.
                if(triangles == null) { throw new ArgumentNullException(nameof(triangles)); }

                // Gruppiere die Dreiecke in getrennte Meshes
                triangles = MeshMedic.SplitMeshes(triangles, false).SelectMany((t) => t).ToList();

                // Sammle alle Punkte in einem Set
                var pointSet = triangles.Aggregate(new HashSet<Point>(Point.ExactPointEquality),
                    (agg, t) => { agg.UnionWith(t.Points); return agg; });

                // Berechne durchschnittlichen normalVector durch einen gewichteten Durchschnitt über alle normalVectors
                var avg = triangles.Where(t => t.Area > 0).Aggregate(new Vector3d(),
                    (agg, t) => agg + t.NormalVector.Normalize() * t.Area);

                // Normalize
                var normalVec = avg.Normalize();

                // An empty list, only zero-area triangles, or normals that cancel each other give
                // a zero vector, and no plane is returned.
                if(normalVec.Norm == 0)
                {
                    return null;
                }

                // Erstelle die passende Ebene mit der Normal und einem beliebigen Punkt
                return new Plane(pointSet.First(), normalVec);
            }

            /// <summary>
            /// Reduces the number of triangles and vertices in the given triangles using an approximated local error
            /// and a point removal approach.<br/>
            /// <b>This method will throw if the triangle collection still contains vertices or triangle edges, that intersect with other triangles. Use MeshMedic to remove mesh errors before using this method.</b>
            /// </summary>
            /// <param name="ignoreCorners">If true, points which appear in more than two significant triangles will not be removed.</param>
            /// <param name="protectedPoints">Points that should not be removed.</param>
            public static IEnumerable<Triangle> Reduce(IEnumerable<Triangle> triangles, double maxDist, Angle significantAngle, bool ignoreCorners = false, IEnumerable<Point> protectedPoints = null, Action<(int curItem, int itemCount)> progressCallback = null)
            {
                // Each point maps to the set of triangles that use it; exact equality means points
                // that differ by any rounding are separate keys.
                var lookup = triangles.ToPointLookup().ToDictionary(g => g.Key, g => g.ToHashSet(Triangle.ExactTriangleEquality), Point.ExactPointEquality);

                // Null means no point is protected; duplicate protected points collapse into one
                // entry.
                var protectedPointsSet = protectedPoints?.ToHashSet(Point.ExactPointEquality);

                // Candidates are built once per distinct point, so each point's error is worked
                // out before any removal.
                var pointsToCandidates = triangles
                    .SelectMany(t => t.Points)
                    .Distinct(Point.ExactPointEquality)
                    .Select(p => new Candidate(p, lookup, significantAngle))
                    .OrderBy(c => c.Error)
                    .ToDictionary(c => c.Point, c => c);

                // The tree is sized from the larger horizontal extent, width or length, and
                // centred on the bounding box centre.
                var extents = lookup.Keys.ToList().GetExtents3D();

                var pointTree = new LineOffsetTriangulator.PointSnappingTree(Math.Max(extents.GetWidth(), extents.GetLength()), extents.CenterPoint, 0.00000001);

                pointTree.AddRange(lookup.Keys);

                // itemCount is the starting point count, so progress can stay below itemCount when
                // points are kept.
                int curItem = 0, itemCount = lookup.Count;
                while(true)
                {
                    // Take candidate with lowest error
                    var curCandidate = takeNextCandidate();
                    // The loop ends only when no clean, unprotected candidate has an error at or
                    // below maxDist.
                    if(curCandidate == null) { break; }

                    // Re-Triangulate neighbours so that the candidate point is not inside any triangle anymore, and no triangles after removing the candidate point can intersect with other triangles
                    var newTriangles = curCandidate.Triangulate(pointTree, lookup);

                    // Triangulation failed. This can be because within the new triangles, planes of triangles intersect with other triangles.
                    // Mark the point so it is not re-checked repeatedly
                    if(newTriangles.Length == 0)
                    {
                        // A dirty candidate is skipped by takeNextCandidate from then on, which
                        // keeps the loop from picking it again forever.
                        curCandidate.MarkAsDirty();
                        continue;
                    }

                    // Remove from point lookup and candidates
                    _ = pointsToCandidates.Remove(curCandidate.Point);
                    // The removed point's triangles are not deleted directly; they leave the
                    // result only through its neighbours' sets being rewritten below.
                    lookup.Remove(curCandidate.Point);

                    // Update all candidates in the neighbourhood
                    foreach(var c in curCandidate.ConnectedPoints.Select(p => pointsToCandidates.TryGetValue(p, out var c) ? c : null).Where(c => c != null).ToList())
                    {
                        // Update tri lookup
                        var tris = lookup[c.Point];
                        // Drops every neighbour triangle that has an edge to the removed point, so
                        // none of them still refer to it.
                        _ = tris.RemoveWhere(t => t.GetOtherPointOnSegment(curCandidate.Point, c.Point) != null);
                        // Only proper three-point triangles are added; degenerate results of the
                        // re-triangulation are left out.
                        tris.UnionWith(newTriangles.Where(t => t.PointCount == 3 && t.Points.Contains(c.Point)));

                        // Re-evauluate error and edge types based on new triangles
                        c.ReEvaluate(lookup, significantAngle);
                    }

                    // Counts removed points only; failed attempts do not move progress forward.
                    curItem++;
                    progressCallback?.Invoke((curItem, itemCount));
                }

                // A triangle sits in the set of each of its points, so duplicates are removed
                // here. Enumeration is lazy over the final lookup.
                return lookup.Values.SelectMany(s => s).Distinct(Triangle.ExactTriangleEquality);

                // Candidates are scanned each time in the order fixed at creation, by the error
                // they had then; later re-evaluated errors only count toward the maxDist check,
                // not the order.
                Candidate takeNextCandidate() => pointsToCandidates.Where(c => !ignoreCorners || c.Value.IsCorner == false) // Check for corner (if needed)
                                                                   .Where(c => protectedPointsSet == null || !protectedPointsSet.Contains(c.Key))
                                                                   .Select(c => c.Value) // Get value
                                                                   .Where(c => !c.IsDirty && c.Error <= maxDist) // Make sure candidate takes precendence over other potential candidates
                                                                   .FirstOrDefault();
            }

            /// <summary>
            /// Modifies the given triangle container to contain a reduced number of triangles and vertices using an approximated local error
            /// and a point removal approach.<br/>
            /// <b>This method will throw if the container or its triangle collection still contain(s) vertices or triangle edges, that intersect with other triangles. Use MeshMedic to remove mesh errors before using this method.</b>
            /// </summary>
            public static void Reduce(ref TriangulationContainer container, double maxDist, Angle significantAngle, bool ignoreCorners = false, IEnumerable<Point> protectedPoints = null, Action<(int curItem, int itemCount)> progressCallback = null)
            {
                // The result is materialised before Clear, because the lazy sequence still reads
                // the container's triangles.
                var newTriangles = Reduce(container.EnumerateAllTriangles(), maxDist, significantAngle, ignoreCorners, protectedPoints, progressCallback).ToList();

                container.Clear();
                container.ApplyData(newTriangles, null);
            }

            private sealed partial class Candidate
            {
                /// <summary>
                /// SignificantEdges is set before ReEvaluate so it is never null when IsCorner is
                /// read.
                /// </summary>
                public Candidate(Point p, Dictionary<Point, HashSet<Triangle>> lookup, Angle significantAngle)
                {
                    Point = p;
                    SignificantEdges = new List<Edge>();
                    ReEvaluate(lookup, significantAngle);
                }

                public Point Point { get; }
                public List<Point> ConnectedPoints { get; private set; }
                public List<Edge> BoundaryEdges { get; private set; }
                public List<Edge> SignificantEdges { get; private set; }
                public Edge SignificantShortcut { get; private set; }
                public double Error { get; private set; }
                public bool IsDirty { get; private set; }

                /// <summary>
                /// More than two significant edges means the point sits where creases meet, not
                /// along a single crease.
                /// </summary>
                public bool IsCorner => SignificantEdges.Count > 2;

                // Returns both boundaries, the one starting at the shortcut start first
                private (IReadOnlyList<Point> a, IReadOnlyList<Point> b) GetSplitBorders(IEnumerable<Point> points, Point start, Point end)
                {
                    var list = new telnezo.WrappingList<Point>(points);

                    int startIndex = -1;
                    int endIndex = -1;

                    foreach(var p in list.Select((point, index) => (point, index)))
                    {
                        if(Point.ExactPointEquality.Equals(p.point, start))
                        {
                            // A ring that passes through the shortcut start twice cannot be split
                            // into exactly two parts.
                            if(startIndex != -1) { throw new ArgumentException("Border contains shortcut start multiple times"); }

                            startIndex = p.index;
                        }
                        else if(Point.ExactPointEquality.Equals(p.point, end))
                        {
                            if(endIndex != -1) { throw new ArgumentException("Border contains shortcut end multiple times"); }

                            endIndex = p.index;
                        }
                    }

                    if(startIndex == -1 || endIndex == -1) { throw new ArgumentException("Border does not contain shortcut start or end"); }

                    // Walks forward from start to end, then appends end and start so the part is
                    // closed along the shortcut; for ring A,B,C,D with start A and end C this
                    // gives A,B,C,A.
                    var cw = list.TakeForward(list.Count, startIndex).TakeWhile(p => !Point.ExactPointEquality.Equals(p, end)).Append(end).Append(start).ToList().AsReadOnly();
                    // Same walk from end back round to start; for the same ring this gives
                    // C,D,A,C, so both parts share the shortcut edge.
                    var ccw = list.TakeForward(list.Count, endIndex).TakeWhile(p => !Point.ExactPointEquality.Equals(p, start)).Append(start).Append(end).ToList().AsReadOnly();

                    return (cw, ccw);
                }
            }
        }
    }
}
