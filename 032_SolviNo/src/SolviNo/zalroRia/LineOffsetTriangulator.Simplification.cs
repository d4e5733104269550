/*
 * Merges runs of polyline points that lie within a distance tolerance of a chord, and walks a
 * triangle mesh across shared edges to collect the triangles outside holes. SimplifyPoints yields
 * the merged ranges lazily, and TransformPoints turns them into kept vertices while recording the
 * dropped points in the simplifier's state. Holes recurses through an edge-to-triangle lookup and
 * shares its visited sets across all levels.
 */
using valtenia.VectorGeometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace solvino.zalroRia
{
    public static partial class LineOffsetTriangulator
    {
        public partial class PolySimplifier : IPolyTransform
        {
            /// <summary>
            /// Consecutive ranges share their boundary point. For A, B, C with B within
            /// deltaTolerance of chord A–C, one range (A, C, [B]) is yielded; otherwise (A, B, [])
            /// then (B, C, []). A null canSimplify lets any point merge.
            /// </summary>
            public static IEnumerable<OffsetEdgeReductionRange> SimplifyPoints(IReadOnlyList<Point> points, double deltaTolerance, Func<Point, bool> canSimplify = null)
            {
                if (points == null)
                    throw new ArgumentNullException(nameof(points));

                // Duplicates map to their first instance so the reference comparison at the end
                // matches repeated coordinates.
                var pointSet = new HashSet<Point>(Point.ExactPointEquality);
                points = points.Select(p =>
                            {
                                if (pointSet.TryGetValue(p, out Point newPoint))
                                    return newPoint;

                                pointSet.Add(p);
                                return p;
                            }).ToList();

                var freshPoints = new List<Point>();
                var refEdge = new Edge();
                Point lastPoint = null;

                for (int i = 0; i < points.Count - 1; ++i)
                {
                    freshPoints.Clear();

                    refEdge.StartPoint = points[i];
                    for (int j = i + 1; j < points.Count - 1; ++j)
                    {
                        refEdge.EndPoint = points[j + 1];
                        // A candidate joins only if it and every point absorbed so far stay within
                        // tolerance of the lengthened chord.
                        if (freshPoints.Prepend(points[j]).All(p => refEdge.DistanceTo(p) <= deltaTolerance && (canSimplify?.Invoke(p) ?? true)))
                        {
                            freshPoints.Add(points[j]);
                            // Stepping i per absorbed point makes the outer increment land on
                            // points[j] after a break, so the next range starts where this one
                            // ended.
                            i = i + 1;
                        }
                        else
                        {
                            yield return new OffsetEdgeReductionRange(refEdge.StartPoint, points[j], freshPoints);
                            lastPoint = points[j];
                            break;
                        }
                    }
                }

                // No break means one chord covered every interior point.
                if (lastPoint is null)
                {
                    yield return new OffsetEdgeReductionRange(points.First(), points.Last(), points.Skip(1).Take(points.Count - 2));
                    yield break;
                }

                var endPoint = points[points.Count - 1];
                // The tail keeps any points absorbed after the last break.
                if (!ReferenceEquals(lastPoint, endPoint))
                    yield return new OffsetEdgeReductionRange(lastPoint, endPoint, freshPoints);
            }

            public IEnumerable<Point> TransformPoints(IList<Point> points)
            {
                // Ranges are appended, not replaced, and only computed as the result is
                // enumerated.
                _reducedEdges.AddRange(SimplifyPoints(points.ToList(), _deltaTolerance));

                foreach (var region in _reducedEdges)
                {
                    _removedPoints.UnionWith(region.ReducedPoints);
                    yield return region.StartPoint;
                }

                // Each range's end is the next one's start.
                yield return _reducedEdges.Last().EndPoint;
            }
        }

        public static IEnumerable<Triangle> Holes(this IEnumerable<Triangle> triangles, ILookup<IEdge, Triangle> lookup, HashSet<Edge> holeBorders = null, HashSet<Triangle> visitedTriangles = null, HashSet<IEdge> visitedEdges = null, bool inHole = false, IEdge current = null)
        {
            holeBorders = holeBorders ?? new HashSet<Edge>();
            visitedTriangles = visitedTriangles ?? new HashSet<Triangle>();
            visitedEdges = visitedEdges ?? new HashSet<IEdge>();

            // Crossing an edge in holeBorders flips between inside and outside a hole.
            if (!visitedEdges.Add(current)) yield break;
            else if (holeBorders.Contains(current)) inHole = !inHole;

            foreach (var triangle in lookup[current])
            {
                // The first path to reach a triangle decides whether it is yielded.
                if (!visitedTriangles.Add(triangle)) continue;
                else if (!inHole) yield return triangle;
                foreach (var t in triangle.Edges.SelectMany(e => lookup[e].Holes(lookup, holeBorders, visitedTriangles, visitedEdges, inHole, e)))
                {
                    yield return t;
                }
            }
        }
    }
}
