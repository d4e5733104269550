/*
 * Helpers for offset triangulation. A point snapping tree snaps triangles onto shared points and
 * gathers them into a container. One transform shifts points by a vector and can mirror Z. A
 * simplifier collapses runs of points into ranges and can later reconnect the triangulation
 * through them. Both transforms implement IPolyTransform: points go through TransformInput, are
 * triangulated, and the resulting SegmentIndex goes through TransformOutput, which in
 * PolySimplifier only reconnects ranges recorded by an earlier TransformInput on the same
 * instance.
 */
using valtenia;
using valtenia.VectorGeometry;
using drareTra;
using solvino.drareTra;
using fennoNor;
using fennoNor.Extensions.Generic;
using zalroRia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace solvino.zalroRia
{
    public static partial class LineOffsetTriangulator
    {
        public sealed partial class PointSnappingTree : fennoNor.telnezo.Octree.PointOctree<Point>
        {
            /// <summary>
            /// Snaps each triangle's corners through the tree and puts the triangles into the
            /// container's standard solid group. Triangles failing CheckIsValid are dropped unless
            /// keepColinear is set, but their snapped points are collected first, so PointList can
            /// hold points no kept triangle uses.
            /// </summary>
            public TriangulationContainer SnapTriangulation(IEnumerable<Triangle> triangulation, bool keepColinear=false)
            {
                var container = new TriangulationContainer();
                TriangleGroup group = container.GetStandardSolidgroup();
                // Exact equality lets corners that snapped to the same coordinates become one
                // entry in PointList.
                HashSet<Point> nspoints = new HashSet<Point>(Point.ExactPointEquality);
                foreach(Triangle item in triangulation)
                {
                    // A foreach variable cannot be passed by ref, so the triangle is copied to a
                    // local first.
                    var triangle = item;
                    this.SnapPointsByRef(ref triangle);
                    nspoints.UnionWith(triangle.Points);
                    if (keepColinear || triangle.CheckIsValid())
                        group.AddTriangle(triangle);
                }
                foreach (var point in nspoints)
                    container.PointList.Add(point);
                return container;
            }
        }
        /// <summary>
        /// Moves points by OffsetVector, then negates Z when InvertedZ is set. With vector (1, 2,
        /// 3) and InvertedZ set, Z = 5 becomes 8, then -8.
        /// </summary>
        public sealed class PointOffset : IPolyTransform
        {
            /// <summary>
            /// Filled only by the copying OffsetPoint overload; maps each original point to its
            /// moved copy.
            /// </summary>
            private readonly Dictionary<Point, Point> _originalToOffset;

            public PointOffset(Vector3d vector, bool invertedZ)
            {
                this.OffsetVector = vector;
                this.InvertedZ = invertedZ;
                _originalToOffset = new Dictionary<Point, Point>(Point.ExactPointEquality);
            }
            public Vector3d OffsetVector { get; }
            public bool InvertedZ { get; }

            public IEnumerable<Point> AdditionalPoints => Enumerable.Empty<Point>();

            /// <summary>
            /// Changes the coordinates of the passed point object itself, so every holder of that
            /// object sees the move.
            /// </summary>
            public void OffsetPoint(ref Point p)
            {
                p.X += OffsetVector.X;
                p.Y += OffsetVector.Y;
                p.Z += OffsetVector.Z;
                if (InvertedZ)
                    p.Z *= -1;
            }
            /// <summary>
            /// Leaves the input untouched and returns a moved copy; Dictionary.Add throws if an
            /// exactly equal point was already offset through this overload.
            /// </summary>
            public Point OffsetPoint(Point p)
            {
                var copy = p.DeepCopy();
                OffsetPoint(ref copy);
                _originalToOffset.Add(p, copy);
                return copy;
            }
            /// <summary>
            /// Negates before subtracting, the reverse of OffsetPoint. In the example, -8 becomes
            /// 8, then 5; subtracting first would give -11, then 11.
            /// </summary>
            public void UndoOffsetPoint(Point p)
            {
                if (InvertedZ)
                    p.Z *= -1;
                p.X -= OffsetVector.X;
                p.Y -= OffsetVector.Y;
                p.Z -= OffsetVector.Z;
            }
            /// <summary>
            /// Lazy: each input point is moved in place only when the result is enumerated, and the
            /// same objects are yielded.
            /// </summary>
            IEnumerable<Point> IPolyTransform.TransformInput(IList<Point> points)
            {
                foreach (var point in points)
                {
                    var p = point;
                    this.OffsetPoint(ref p);
                    yield return p;
                }
            }
            /// <summary>
            /// Passes UndoOffsetPoint to the index as its per-point transform, bringing output
            /// points back to input coordinates.
            /// </summary>
            SegmentIndex IPolyTransform.TransformOutput(SegmentIndex index)
            {
                return index.WithPointTransform(UndoOffsetPoint);
            }
            /// <summary>
            /// Moves the provider's points in place; nothing is recorded in the dictionary.
            /// </summary>
            public void TransformAngleProvider(IAngleProvider provider)
            {
                foreach (var point in provider.PointsToTransform)
                {
                    var p = point;
                    OffsetPoint(ref p);
                }
            }
            /// <summary>
            /// Undoes the move on a deep copy, so the given point keeps its offset coordinates.
            /// </summary>
            public Point GetOriginal(Point point)
            {
                var p = point.DeepCopy();
                UndoOffsetPoint(p);
                return p;
            }
        }
        public partial class PolySimplifier : IPolyTransform
		{
			private readonly HashSet<Point> _removedPoints;
            /// <summary>
            /// Ranges recorded by TransformInput and later read by DesimplifyPoints.
            /// </summary>
            private readonly List<OffsetEdgeReductionRange> _reducedEdges;
            private readonly double _deltaTolerance;

            public PolySimplifier(double deltaTolerance)
			{
				_deltaTolerance = deltaTolerance;
				_reducedEdges = new List<OffsetEdgeReductionRange>();
				_removedPoints = new HashSet<Point>(Point.ExactPointEquality);
			}

            public IReadOnlyList<OffsetEdgeReductionRange> ReducedEdges => _reducedEdges.AsReadOnly();
			/// <summary>
			/// Inner points of every range, followed by the range end points with duplicates
			/// removed by Distinct's default equality.
			/// </summary>
			public IEnumerable<Point> AdditionalPoints => 
				this._reducedEdges.SelectMany(r => r.ReducedPoints)
				.Concat(this._reducedEdges.SelectMany(r => new[] { r.StartPoint, r.EndPoint }).Distinct());

			/// <summary>
			/// Replaces the triangles touching each reduced range's straight edge with a
			/// triangulation of the chain through its inner points. Example: range A to D with
			/// inner B, C and one adjacent triangle A-D-E. Edges used once are A-D, D-E and E-A.
			/// Dropping A-D and adding A-B, B-C, C-D closes the loop A-B-C-D-E, which is
			/// retriangulated.
			/// </summary>
			private static SegmentIndex DesimplifyPoints(SegmentIndex index, IReadOnlyList<OffsetEdgeReductionRange> simplifications)
            {
                if (index == null)
                    throw new ArgumentNullException(nameof(index));
                if (simplifications == null)
                    throw new ArgumentNullException(nameof(simplifications));
                index.Triangles.ToEdgeLookup(Edge.TwoWayEquality);
                var newTriangles = index.Triangles.ToHashSet(Triangle.ExactTriangleEquality);
                // Only ranges with inner points take part; each has its ends snapped to the index
                // before becoming a key, and keys match edges in either direction.
                var edges = simplifications.Where(s => s.IsReduced)
                    .YieldForEach(r => GroupOpenEdges(index, r))
                    .ToDictionary(s => (IEdge)s, s => s, Edge.TwoWayEquality);
                Dictionary<IEdge, Triangle[]> adjacency = GetSurvivingTriangulations(index);
                var groups = new List<Triangle>();
                foreach (var reduced in edges)
                {
                    if (!adjacency.TryGetValue(reduced.Key, out var adjacent))
                        continue;
                    //Ziskat protejsi edge
                    var opposite = adjacent.ToEdgeLookup(Edge.TwoWayEquality).Where(e => e.Count() == 1).Select(e => e.Key)
                        .Where(e => !Edge.TwoWayEquality.Equals(e, reduced.Key))
                        .Concat<IEdge>(reduced.Value.Zip(reduced.Value.Skip(1), (a, b) => new Edge(a, b))).ToGraphs();
                    // The loop joins the outline of the adjacent triangles, meaning edges used by
                    // only one of them, with the chain through the range. Any result other than
                    // one closed graph leaves that range's triangles as they were.
                    if (opposite.Length != 1)
                        continue;
                    if (!opposite[0].IsLoop)
                        continue;
                    // Retriangulates the loop against the index's point lookup, then removes the
                    // old adjacent triangles from the kept set.
                    var newTriangulation = LineOffsetTriangulator.Triangulate(opposite[0].Root.GetAllEdges().ToList(), index.PointLookup);
                    newTriangles.ExceptWith(adjacent);
                    foreach (var triangle in newTriangulation)
                        groups.Add(triangle);
                }
                // Triangles that no range replaced are carried over.
                foreach (var triangle in newTriangles)
                    groups.Add(triangle);
                // Consecutive-point edges from every range, reduced or not.
                var polySimplifierGeometry = simplifications.SelectMany(r => r.ReducedPoints.Prepend(r.StartPoint).Append(r.EndPoint).ToEdges()).ToList();
                return index.WithTriangles(groups).WithSourceTranslation(GetSourceTranslation(simplifications), polySimplifierGeometry);
            }

            /// <summary>
            /// Puts the ends of a reduced range on the points of the index, so the range is keyed
            /// like the source edge whose triangles surround it.
            /// </summary>
            private static void GroupOpenEdges(SegmentIndex index, OffsetEdgeReductionRange range)
            {
                range.StartPoint = index.PointLookup.Snap(range.StartPoint);
                range.EndPoint = index.PointLookup.Snap(range.EndPoint);
            }

            /// <summary>
            /// Maps each reduced range's straight edge, matched in either direction, to its chain
            /// of edges through the inner points; two ranges with the same straight edge make
            /// ToDictionary throw.
            /// </summary>
            private static IDictionary<IEdge, IEdge[]> GetSourceTranslation(IEnumerable<OffsetEdgeReductionRange> reducedPoints)
            {
                return reducedPoints.Where(r => r.IsReduced).ToDictionary(r => (IEdge)r.AsEdge(), r => r.ReducedPoints.Prepend(r.StartPoint).Append(r.EndPoint).ToEdges().Cast<IEdge>().ToArray(), Edge.TwoWayEquality);
            }

            /// <summary>
            /// Each range yields its start point, then its own enumeration (start, inner points,
            /// end), then its end point. Ranges join _reducedEdges only as this result is
            /// enumerated.
            /// </summary>
            public IEnumerable<Point> TransformInput(IList<Point> points)
            {
                return SimplifyPoints(points.ToList(), _deltaTolerance)
                    .YieldForEach(t => _reducedEdges.Add(t))
                    .SelectMany(t => new[] { t.StartPoint }.Concat(t).Append(t.EndPoint));
            }
            /// <summary>
            /// Reconnection runs only for ReduceAndReconnect; other reduction modes return the
            /// index unchanged.
            /// </summary>
            public SegmentIndex TransformOutput(SegmentIndex index)
            {
                if (index.Options.Reduction != LineOffsetTriangulator.OffsetReduction.ReduceAndReconnect)
                    return index;
                return DesimplifyPoints(index, _reducedEdges);
            }
            public void TransformAngleProvider(IAngleProvider provider)
            {
                
            }
            /// <summary>
            /// Simplification drops points but moves none, so each point is its own original.
            /// </summary>
            public Point GetOriginal(Point point)
            {
                return point;
            }

            /// <summary>
            /// Straight edge from StartPoint to EndPoint standing in for the inner points between
            /// them; enumerating yields start, inner points, then end.
            /// </summary>
            public sealed class OffsetEdgeReductionRange : IEdge, IEnumerable<Point>
            {
                private readonly List<Point> _reducedPoints;

                public OffsetEdgeReductionRange(Point start, Point end, IEnumerable<Point> between) 
                {
                    this.StartPoint = start ?? throw new ArgumentNullException(nameof(start));
                    this.EndPoint = end ?? throw new ArgumentNullException(nameof(end));
                    // between is copied to a list, so later changes to the source sequence do not
                    // reach the range.
                    this._reducedPoints = between?.ToList() ?? throw new ArgumentNullException(nameof(between));
                }
                public OffsetEdgeReductionRange(Point start, Point end) : this(start, end, Enumerable.Empty<Point>())
                {
                    
                }

                /// <summary>
                /// Settable so GroupOpenEdges can replace the ends with snapped index points.
                /// </summary>
                public Point StartPoint
                {
                    get;
                    set;
                }
                public Point EndPoint
                {
                    get;
                    set;
                }
                public IEnumerable<Point> Points
                {
                    get
                    {
                        yield return StartPoint;
                        yield return EndPoint;
                    }
                }
                public IReadOnlyList<Point> ReducedPoints => this._reducedPoints.AsReadOnly();

                /// <summary>
                /// A range with no inner points acts as a plain edge and is skipped by reconnection
                /// and source translation.
                /// </summary>
                public bool IsReduced => ReducedPoints.Count > 0;

                /// <summary>
                /// Swaps only the two ends; the inner point list keeps its order.
                /// </summary>
                void IEdge.SwapPointObjects()
                {
                    var tmp = StartPoint;
                    StartPoint = EndPoint;
                    EndPoint = tmp;
                }
                public IEnumerator<Point> GetEnumerator()
                {
                    return this.ReducedPoints.Prepend(this.StartPoint).Append(this.EndPoint).GetEnumerator();
                }
                IEnumerator IEnumerable.GetEnumerator()
                {
                    return this.GetEnumerator();
                }
                /// <summary>
                /// Builds a new Edge from the current ends, leaving out the inner points;
                /// GetSourceTranslation uses it as the key.
                /// </summary>
                public Edge AsEdge()
                {
                    return new Edge(this.StartPoint, this.EndPoint);
                }
            }
        }
    }
}
