/*
 * Treats an ordered list of edges as a polyline or polygon. It reports closure and vertices, tests
 * whether a point or another closed polyline lies inside by counting ray crossings, chains loose
 * edges into polylines, and thins vertices within a tolerance. ConstructFromUnorderedSegments
 * rounds the edges and indexes them by endpoint in the static _vertexList. It then grows each
 * polyline backward and forward from an unvisited seed edge, using each edge's Status as the
 * visited flag and flipping edges so they join end to start. Simplify reuses that builder to turn
 * its kept points back into a polyline.
 */
using valtenia.VectorGeometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace valtenia.ComputationalGeometry
{
    public class Polyline : List<valtenia.VectorGeometry.Edge>
    {
        public Polyline()
        {
            
        }

        /// <summary>
        /// Looked up by a point to get the edges touching it. It is shared by all instances and
        /// replaced at the start of each ConstructFromUnorderedSegments call, so GetPreviousEdges
        /// and GetNextEdges see only the edges of the latest build.
        /// </summary>
        private static EdgeVertexList _vertexList = new EdgeVertexList();

        /// <summary>
        /// Needs at least three edges, so an out-and-back pair such as A→B, B→A is reported open.
        /// Closure compares the first start point with the last end point using Point's ==
        /// operator.
        /// </summary>
        public bool IsClosed()
        {
            if (Count < 3)
            {
                return false;

            }
            if (this[0].StartPoint == this[Count - 1].EndPoint)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds each edge's start point in order, then the last edge's end point, so n edges give
        /// n+1 additions. For a closed polyline the last addition repeats the first point. An empty
        /// polyline throws, because this[Count - 1] is read.
        /// </summary>
        public PointSet GetVertices()
        {
            PointSet ps = new PointSet();
            for (int i = 0; i < Count; i++)
            {
                int dummy = ps.Add(this[i].StartPoint);
            }
            int pos = ps.Add(this[Count - 1].EndPoint);
            return ps;
        }

        public Point getEndPoint()
        {
            return this[Count - 1].EndPoint;
        }

        public Point getStartPoint()
        {
            return this[0].StartPoint;
        }

        /// <summary>
        /// Same order as GetVertices but into a plain List, so a closed polyline yields its first
        /// point at both ends.
        /// </summary>
        public List<Point> GetPointList()
        {
            List<Point> vs = new List<Point>();
            for (int i = 0; i < Count; i++)
            {
                vs.Add(this[i].StartPoint);
            }
            vs.Add(this[Count - 1].EndPoint);
            return vs;
        }


        /// <summary>
        /// Is 'p' contained in this polygon? The polygon must be be closed, and not self-intersecting.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool Contains(Point p)
        {
            if (!IsClosed())
            {
                throw new Exception("Polyline must be closed to find if a point is contained in it.");
            }
            // Ray casting: a ray from p along +X is tested against every edge, and an odd number
            // of crossings means p is inside.
            int intersectionCount = 0;
            int trials = 0;
            Ray ray = new Ray(p, new Vector3d(1, 0, 0));
            for (int i = 0; i < Count; i++)
            {
                // Result 1 counts a crossing, 2 returns false at once, and 0 goes to the boundary
                // check and retry below. Any other value is ignored.
                var pos = ray.IntersectsExact(this[i]);
                if (pos == 1)
                {
                    intersectionCount++;
                }
                else if (pos == 2)
                {
                    return false;
                }
                else if (pos == 0)
                {
                    // A point lying on the boundary counts as outside.
                    if (this[i].Contains(p))
                    {
                        return false;
                    }
                    // Any other 0 result restarts the whole count with a random direction. i = -1
                    // becomes 0 after the loop increment, so every edge is tested again with the
                    // new ray. The eleventh such restart throws.
                    ray.DirectionVector = Vector3d.RandomVector();
                    i = -1;
                    intersectionCount = 0;
                    trials++;
                    if (trials > 10)
                    {
                        throw new ArithmeticException(@"rayIntersectsExact to inaccurate");
                    }
                }
            }
            // An even count, including zero, means outside. For example, a point left of a square
            // gets two crossings along +X and returns false.
            if ((intersectionCount & 1) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Is Polyline contained in this polygon? The polygon must be be closed, and not self-intersecting.
        /// </summary>
        /// <param name="polyline"></param>
        /// <returns></returns>
        public bool Contains(Polyline polyline)
        {
            if (!IsClosed())
            {
                throw new Exception("Polyline must be closed to find if a point is contained in it.");
            }
            if (!polyline.IsClosed())
            {
                throw new Exception("Polyline must be closed to find if a point is contained in it.");
            }
            // First pass: every vertex of polyline must be strictly inside this polygon, with odd
            // crossings and not on an edge.
            PointSet vertices = polyline.GetVertices();
            for (int i = 0; i < vertices.Count; i++)
            {
                Point p = vertices[i];
                int intersectionCount = 0;
                int trials = 0;
                Ray ray = new Ray(p, new Vector3d(1, 0, 0));
                for (int j = 0; j < Count; j++)
                {
                    var pos = ray.IntersectsExact(this[j]);
                    if (pos == 1)
                    {
                        intersectionCount++;
                    }
                    else if (pos == 2)
                    {
                        return false;
                    }
                    else if (pos == 0)
                    {
                        if (this[j].Contains(p))
                        {
                            return false;
                        }
                        // Same retry scheme as Contains(Point): restart from j = 0 with a random
                        // direction. trials resets for each vertex, so each vertex gets up to ten
                        // retries.
                        ray.DirectionVector = Vector3d.RandomVector();
                        j = -1;
                        intersectionCount = 0;
                        trials++;
                        if (trials > 10)
                        {
                            throw new ArithmeticException(@"rayIntersectsExact to inaccurate");
                        }
                    }
                }
                if ((intersectionCount & 1) == 0)
                {
                    return false;
                }
            }
            // Second pass with the roles swapped: every vertex of this polygon must be outside
            // polyline, with even crossings. A polygon that wraps fully around this one is
            // therefore rejected. A vertex on either boundary, or a result of 2, also gives false.
            PointSet iPolySet = GetVertices();
            for (int i = 0; i < iPolySet.Count; i++)
            {
                Point p = iPolySet[i];
                int intersectionCount = 0;
                int trials = 0;
                Ray ray = new Ray(p, new Vector3d(1, 0, 0));
                for (int j = 0; j < polyline.Count; j++)
                {
                    var pos = ray.IntersectsExact(polyline[j]);
                    if (pos == 1)
                    {
                        intersectionCount++;
                    }
                    else if (pos == 2)
                    {
                        return false;
                    }
                    else if (pos == 0)
                    {
                        if (polyline[j].Contains(p))
                        {
                            return false;
                        }
                        ray.DirectionVector = Vector3d.RandomVector();
                        j = -1;
                        intersectionCount = 0;
                        trials++;
                        if (trials > 10)
                        {
                            throw new ArithmeticException(@"rayIntersectsExact to inaccurate");
                        }
                    }
                }
                if ((intersectionCount & 1) != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Uses three decimals, drops zero-length segments and discards the zero-length count.
        /// </summary>
        public static List<Polyline> ConstructFromUnorderedSegments(List<valtenia.VectorGeometry.Edge> unorderedEdges)
        {
            int dummy = 0;
            return ConstructFromUnorderedSegments(unorderedEdges, 3, ref dummy, true);
        }

        /// <summary>
        /// zeroLength is added to, not reset, for each edge found shorter than
        /// 10^-relevantDecimals.
        /// </summary>
        public static List<Polyline> ConstructFromUnorderedSegments(List<valtenia.VectorGeometry.Edge> unorderedEdges,
                              int relevantDecimals, ref int zeroLength, bool eliminateZeroLengthSegments)
        {
            List<Polyline> polyLineList = new List<Polyline>();

            // A fresh index for this call, read by GetPreviousEdges and GetNextEdges.
            _vertexList = new EdgeVertexList();
            //Round coordinates to the required precision 
            string noRelevantDecimals = "0." + "".PadLeft(relevantDecimals, '0');
            for (int edgeIndex = 0; edgeIndex < unorderedEdges.Count; edgeIndex++)
            {
                valtenia.VectorGeometry.Edge e = unorderedEdges[edgeIndex];
                e.Status = valtenia.VectorGeometry.Edge.EdgeStatus.NotDefined;
                // Rounding before indexing makes endpoints that agree to relevantDecimals equal,
                // so they meet at one vertex.
                e.Round(relevantDecimals);
                _vertexList.Add(e);
            }

            for (int edgeIndex = 0; edgeIndex < unorderedEdges.Count; edgeIndex++)
            {
                // Edges already placed in an earlier polyline are Defined and skipped, so each
                // edge joins at most one polyline.
                if (unorderedEdges[edgeIndex].Status == valtenia.VectorGeometry.Edge.EdgeStatus.NotDefined)
                {
                    Polyline polyLine = new Polyline();
                    // For example, with A(0→1), B(1→2), C(2→3) seeded at B, the backward walk
                    // returns [A] and the forward walk returns [C], giving A, B, C.
                    List<valtenia.VectorGeometry.Edge> previousEdges = GetPreviousEdges(unorderedEdges[edgeIndex]);
                    polyLine.AddRange(previousEdges);
                    polyLine.Add(unorderedEdges[edgeIndex]);
                    // GetPreviousEdges marked the seed Defined. Resetting it lets GetNextEdges
                    // start its walk from the same seed, which marks it Defined again.
                    unorderedEdges[edgeIndex].Status = valtenia.VectorGeometry.Edge.EdgeStatus.NotDefined;
                    List<valtenia.VectorGeometry.Edge> nextEdges = GetNextEdges(unorderedEdges[edgeIndex]);
                    polyLine.AddRange(nextEdges);
                    // With 3 decimals minValue is 0.001. Edges shorter than that count as zero
                    // length.
                    double minValue = Math.Pow(10, -relevantDecimals);
                    // A lone short edge is counted and, when eliminating, dropped entirely.
                    if (polyLine.Count == 1)
                    {
                        if (polyLine[0].Length < minValue)
                        {
                            zeroLength++;
                            if (eliminateZeroLengthSegments)
                            {
                                continue;
                            }
                        }
                    }

                    // Walks from the second-to-last edge down to the first, so removals don't
                    // shift edges still to be checked; the last edge is never checked here. A
                    // removed edge's start becomes the start of the edge after it, keeping the
                    // chain joined. For example, with P→Q 0.0004 long and Q→R at 3 decimals, P→Q
                    // is removed and the remaining edge becomes P→R.
                    for (int i = polyLine.Count - 2; i >= 0; i--)
                    {
                        if (polyLine[i].Length < minValue)
                        {
                            if (eliminateZeroLengthSegments)
                            {
                                polyLine[i + 1].StartPoint = polyLine[i].StartPoint;
                                polyLine.RemoveAt(i);
                            }
                            zeroLength++;
                        }
                    }
                    if (polyLine.Count >= 0)
                    {
                        polyLineList.Add(polyLine);
                    }
                }
            }
            return polyLineList;
        }

        /// <summary>
        /// Returns this same instance when there are fewer than three vertices, and a new polyline
        /// otherwise.
        /// </summary>
        public Polyline Simplify(double epsilon)
        {
            List<Point> points = GetVertices().ToList();
            if (points.Count < 3)
            {
                return this;
            }
            // Douglas - Peucker
            List<Point> newPoints = new List<Point>();
            newPoints.Add(points[0]);
            // Greedy forward scan: j is the anchor index and points[j + k + 1] the candidate end.
            // The window grows while every point between them lies within epsilon of the chord.
            // When one does not, points[j + k] is kept and becomes the new anchor.
            int j = 0;
            int k = 1;
            while (j < points.Count)
            {
                bool NotTooFar = true;
                while (NotTooFar)
                {
                    Edge e = new Edge(points[j], points[j + k + 1]);
                    for (int i = j + 1; i < j + k + 1; i++)
                    {
                        if (points[i].DistanceTo(e) > epsilon)
                        {
                            NotTooFar = false;
                            j = j + k;
                            k = 1;
                            newPoints.Add(points[j]);
                            break;
                        }
                    }
                    if (NotTooFar)
                    {
                        k++;
                    }
                    // For example, with five points P0..P4 all within epsilon, chords P0–P2, P0–P3
                    // and P0–P4 are tried. k reaches 4, so j + k hits the last index and only P0
                    // and P4 are kept.
                    if (j + k == points.Count - 1)
                    {
                        newPoints.Add(points[points.Count - 1]);
                        List<valtenia.VectorGeometry.Edge> edges = new List<valtenia.VectorGeometry.Edge>();
                        for (int i = 0; i < newPoints.Count - 1; i++)
                        {
                            edges.Add(new valtenia.VectorGeometry.Edge(newPoints[i], newPoints[i + 1]));
                        }
                        // A closed source also gets an edge from the last kept point back to the
                        // first.
                        if (IsClosed())
                        {
                            edges.Add(new valtenia.VectorGeometry.Edge(newPoints[newPoints.Count - 1], newPoints[0]));
                        }
                        int dummy = 0;
                        // Rebuilds at 15 decimals so the new edges are chained and zero-length
                        // ones dropped, then returns the first polyline built.
                        return ConstructFromUnorderedSegments(edges, 15, ref dummy, true)[0];
                    }
                }
            }
            throw new Exception(@"Not possible");
        }

        #region Private methods

        /// <summary>
        /// Walks backward from edge through the edges sharing its start point, marking each visited
        /// edge Defined. A neighbor that meets it start to start is swapped, so each returned edge
        /// ends where the next begins. The walk stops at a vertex touched by one edge only, or when
        /// every other edge there is Defined, as on returning to the seed of a closed loop. The
        /// walk-order list starts with the seed, which is removed, and is reversed to run from the
        /// farthest edge to the one just before the seed.
        /// </summary>
        private static List<valtenia.VectorGeometry.Edge> GetPreviousEdges(valtenia.VectorGeometry.Edge edge)
        {
            List<valtenia.VectorGeometry.Edge> previousEdges = new List<valtenia.VectorGeometry.Edge>();
            valtenia.VectorGeometry.Edge currentEdge = edge;
            while (currentEdge.Status == valtenia.VectorGeometry.Edge.EdgeStatus.NotDefined)
            {
                currentEdge.Status = valtenia.VectorGeometry.Edge.EdgeStatus.Defined;
                List<valtenia.VectorGeometry.Edge> edgesWithThisEndPoint = _vertexList[currentEdge.StartPoint];
                if (edgesWithThisEndPoint.Count == 0)
                {
                    throw new Exception("no polyline vertex list");
                }
                // Only the current edge touches this vertex, so it is a free end.
                if (edgesWithThisEndPoint.Count == 1)
                {
                    previousEdges.Add(currentEdge);
                    break;
                }
                else
                {
                    bool nextEdgeFound = false;
                    // Where three or more edges meet, the first unvisited one in index order is
                    // followed. The rest are left for later seeds.
                    for (int i = 0; i < edgesWithThisEndPoint.Count; i++)
                    {
                        valtenia.VectorGeometry.Edge nextEdge = edgesWithThisEndPoint[i];
                        if (nextEdge.Status == valtenia.VectorGeometry.Edge.EdgeStatus.NotDefined)
                        {
                            if (nextEdge != currentEdge)
                            {
                                if (currentEdge.StartPoint == nextEdge.StartPoint)
                                {
                                    nextEdge.SwapPointObjects();
                                }
                                previousEdges.Add(currentEdge);
                                currentEdge = nextEdge;
                                nextEdgeFound = true;
                                break;
                            }
                        }
                    }
                    if (!nextEdgeFound)
                    {
                        previousEdges.Add(currentEdge);
                        break;
                    }
                }
            }
            if (previousEdges.Count > 0)
            {
                previousEdges.RemoveAt(0);
            }
            previousEdges.Reverse();
            return previousEdges;
        }

        /// <summary>
        /// Mirror of GetPreviousEdges, walking forward through end points. Neighbors meeting end to
        /// end are swapped so each starts where the previous ends. The seed is dropped from the
        /// front, and no reversal is needed because walk order is already forward.
        /// </summary>
        private static List<valtenia.VectorGeometry.Edge> GetNextEdges(valtenia.VectorGeometry.Edge edge)
        {
            List<valtenia.VectorGeometry.Edge> nextEdges = new List<valtenia.VectorGeometry.Edge>();

            valtenia.VectorGeometry.Edge currentEdge = edge;

            while (currentEdge.Status == valtenia.VectorGeometry.Edge.EdgeStatus.NotDefined)
            {
                currentEdge.Status = valtenia.VectorGeometry.Edge.EdgeStatus.Defined;
                List<valtenia.VectorGeometry.Edge> edgesWithThisStartPoint = _vertexList[currentEdge.EndPoint];
                if (edgesWithThisStartPoint.Count == 0)
                {
                    throw new Exception("no polyline vertex list");
                }
                if (edgesWithThisStartPoint.Count == 1)
                {
                    nextEdges.Add(currentEdge);
                    break;
                }
                else
                {
                    bool nextEdgeFound = false;
                    for (int i = 0; i < edgesWithThisStartPoint.Count; i++)
                    {
                        valtenia.VectorGeometry.Edge nextEdge = edgesWithThisStartPoint[i];

                        if (nextEdge.Status == valtenia.VectorGeometry.Edge.EdgeStatus.NotDefined &&
                           nextEdge != currentEdge)
                        {
                            if (currentEdge.EndPoint == nextEdge.EndPoint)
                            {
                                nextEdge.SwapPointObjects();
                            }
                            nextEdges.Add(currentEdge);
                            currentEdge = nextEdge;
                            nextEdgeFound = true;

                            break;
                        }
                    }
                    if (!nextEdgeFound)
                    {
                        nextEdges.Add(currentEdge);
                        break;
                    }
                }
            }
            if (nextEdges.Count > 0)
            {
                nextEdges.RemoveAt(0);
            }
            return nextEdges;
        }

        #endregion Private methods
    }
}
