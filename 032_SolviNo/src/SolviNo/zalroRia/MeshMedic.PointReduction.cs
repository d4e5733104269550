/*
 * Scores a mesh vertex as a candidate for removal and rebuilds the hole its removal would leave.
 * ReEvaluate reads the vertex's triangles from the point-to-triangles lookup. From them it derives
 * the ring of boundary edges, the neighbour points and the sharp interior edges, then sets an
 * error for how far the vertex strays from the shape without it, and clears the dirty flag.
 * Triangulate relies on the state ReEvaluate left, so it needs an up-to-date evaluation first. It
 * fills the ring in one plane or, along a crease, as two halves split by the shortcut edge.
 */
using valtenia.VectorGeometry;
using drareTra;
using solvino.drareTra;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace solvino.zalroRia
{
    public static partial class MeshMedic
    {
        public static partial class PointReduction
        {
            private sealed partial class Candidate
            {
                public void ReEvaluate(Dictionary<Point, HashSet<Triangle>> lookup, Angle significantAngle)
                {
                    // Edges are matched regardless of direction, so two triangles that list a
                    // shared edge's ends in different orders fall into one group.
                    var edgeEq = new OrderInvariantEdgeEquality<Edge>();

                    // The dictionary indexer throws if the point has no entry in the lookup.
                    var triangles = lookup[Point];
                    var allEdges = triangles.SelectMany(t => t.Edges.Select(e => (Edge: e, Tri: t)))
                        .GroupBy(t => t.Edge, edgeEq)
                        .ToDictionary(
                        g => g.Key,
                        g => g.ToList(),
                        edgeEq);

                    // An edge seen in just one surrounding triangle belongs to the ring that stays
                    // behind if the point is removed.
                    this.BoundaryEdges = allEdges.Where(e => e.Value.Count == 1)
                        .Select(g => g.Key)
                        .ToList();
                    this.ConnectedPoints = BoundaryEdges.SelectMany(e => e.Points)
                        .Distinct(Point.ExactPointEquality)
                        .Except(Point, Point.ExactPointEquality).ToList();

                    this.SignificantEdges.Clear();
                    // Only edges shared by exactly two triangles are tested. For example, faces
                    // whose normals differ by 45 degrees make a crease under a 30 degree
                    // threshold.
                    foreach (var g in allEdges.Where(g => g.Value.Count == 2))
                    {
                        var tri1 = g.Value[0];
                        var n1 = tri1.Tri.NormalVector;

                        var tri2 = g.Value[1];
                        var n2 = tri2.Tri.NormalVector;

                        // A degenerate triangle has a near-zero normal that cannot be normalized,
                        // so its edges are skipped.
                        if (n1.Norm < double.Epsilon)
                            continue;
                        if (n2.Norm < double.Epsilon)
                            continue;

                        n1 = n1.Normalize();
                        n2 = n2.Normalize();

                        var diffAng = Vector3d.Angle(n1, n2);
                        if (diffAng >= significantAngle.RAD)
                            SignificantEdges.Add(g.Key);
                    }

                    var isCorner = false;
                    // Two creases through the point, each with a single far end, put the point on
                    // a ridge line. The error is then its distance to the straight edge joining
                    // the far ends, so a point lying on that line scores 0.
                    if (SignificantEdges.Count == 2)
                    {
                        var start = SignificantEdges[0].Points.Except(Point, Point.ExactPointEquality).ToList();
                        var end = SignificantEdges[1].Points.Except(Point, Point.ExactPointEquality).ToList();
                        if (start.Count == 1 && end.Count == 1)
                        {
                            SignificantShortcut = new Edge(start[0], end[0]);
                            isCorner = true;
                            this.Error = SignificantShortcut.DistanceTo(Point);
                        }
                    }

                    if (!isCorner)
                    {
                        this.SignificantShortcut = null;
                        
                        // With two or fewer neighbours no average plane is fitted, and infinite
                        // error keeps the point from being chosen on that basis.
                        if (ConnectedPoints.Count <= 2)
                            this.Error = double.PositiveInfinity;
                        else
                        {
                            // Otherwise the error is the distance to the plane averaged through
                            // the ring, e.g. 0.2 for a point raised 0.2 above a flat ring.
                            var plane = ConnectedPoints.GetAveragePlane();
                            this.Error = Math.Abs(plane.DistanceTo(Point));
                        }
                    }

                    this.IsDirty = false;
                }

                public Triangle[] Triangulate(LineOffsetTriangulator.PointSnappingTree tree, Dictionary<Point, HashSet<Triangle>> lookup)
                {
                    // Without a crease, the whole ring is filled in one plane averaged around the
                    // point.
                    if (SignificantShortcut == null)
                    {
                        return TriangulateSingle(tree, lookup, this.BoundaryEdges, GetAveragePlaneAroundCenter(lookup[this.Point].ToList()));
                    }

                    var graph = this.BoundaryEdges.ToGraphs();
                    // The ring must form a single closed loop; anything else yields no triangles.
                    if (graph.Length > 1 || !graph[0].IsLoop)
                        return Array.Empty<Triangle>();

                    var allPoints = graph[0].Root.GetAllEdges().ToPointSequence().Skip(1).ToList();
                    // The loop is cut at the shortcut's ends into two borders, one on each side of
                    // the crease. Each is filled in its own average plane, so the crease survives.
                    var split = GetSplitBorders(allPoints, SignificantShortcut.StartPoint, SignificantShortcut.EndPoint);

                    var planeLeft = split.Item1.GetAveragePlane();
                    var planeRight = split.Item2.GetAveragePlane();

                    var triLeft = TriangulateSingle(tree, lookup, split.Item1.ToEdges().ToList(), planeLeft);
                    var triRight = TriangulateSingle(tree, lookup, split.Item2.ToEdges().ToList(), planeRight);

                    // If either side fails, nothing is returned, so the caller never gets a
                    // half-filled hole.
                    if (triLeft.Length == 0)
                        return Array.Empty<Triangle>();
                    if (triRight.Length == 0)
                        return Array.Empty<Triangle>();

                    return triLeft.Concat(triRight).ToArray();
                }

                private Triangle[] TriangulateSingle(LineOffsetTriangulator.PointSnappingTree tree, Dictionary<Point, HashSet<Triangle>> lookup, IReadOnlyList<Edge> boundary, Plane plane)
                {
                    var graph = boundary.ToGraphs();
                    if (graph.Length > 1 || !graph[0].IsLoop)
                        return Array.Empty<Triangle>();

                    var triangles = LineOffsetTriangulator.Triangulate(graph[0].Root.GetAllEdges().ToList(), tree, null, null, plane, false, false);
                    if (triangles.Length == 0)
                        return Array.Empty<Triangle>();

                    // The first boundary edge is the orientation reference; its match among the
                    // new triangles is found in either direction.
                    var refBoundaryEdge = boundary[0];
                    var startEdge = triangles.SelectMany(t => t.Edges).FirstOrDefault(e => Edge.TwoWayEquality.Equals(e, refBoundaryEdge));
                    if (startEdge == null)
                        return Array.Empty<Triangle>();

                    // normal vector toward original outer triangle strip
                    if (!Point.ExactPointEquality.Equals(startEdge.StartPoint, refBoundaryEdge.StartPoint))
                        triangles.ForEach(t => t.InvertNormalVectorByVertexSwitching());

                    return triangles;
                }

                /// <summary>
                /// Only sets the flag; the error, edges and shortcut stay stale until ReEvaluate
                /// runs again.
                /// </summary>
                public void MarkAsDirty()
                    => this.IsDirty = true;
            }
        }
    }
}
