/*
 * Holds the option types, event arguments and helper classes used by the line offset triangulator.
 * OffsetOptions.WithHeight and LevelOptions.ToOffsetOptions both build a new OffsetOptions that
 * copies every other setting and replaces only the height. RoundOutline is an IPolyTransform:
 * TransformInput records a deep copy of the source line. Its TransformOutput overloads then use
 * _pointToOriginal to map triangle corners and source-line edges back to original points, dropping
 * results that collapse. RoundInnerOutline walks each run of three consecutive points and builds
 * the effective point list that replaces the input line.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using valtenia.VectorGeometry;

using solvino.drareTra;

using drareTra;

using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.telnezo.Octree;
using fennoNor.telnezo.Octree.Data;

#endregion

namespace solvino.zalroRia
{

    public static partial class LineOffsetTriangulator
    {
        public sealed partial class OffsetOptions : IOffsetOptions
        {
            #region events
            public delegate void ConnectionJoinedEventHandler(Object sender, ConnectionJoinedEventArgs args);

            /// <summary>
            /// Carries the two connections that were joined and the connection that resulted from
            /// joining them.
            /// </summary>
            public sealed class ConnectionJoinedEventArgs : EventArgs
            {
                public Segment.Connection Connection1 { get; }
                public Segment.Connection Connection2 { get; }
                public Segment.Connection Join { get; }

                public ConnectionJoinedEventArgs(Segment.Connection connection1, Segment.Connection connection2, Segment.Connection join)
                {
                    this.Connection1 = connection1;
                    this.Connection2 = connection2;
                    this.Join = join;
                }
            }

            public delegate void PeakReachedEventHandler(Object sender, PeakReachedEventArgs args);

            /// <summary>
            /// Carries the cut container in which a peak was found, together with the peak point.
            /// </summary>
            public sealed class PeakReachedEventArgs : EventArgs
            {
                public SegmentCutContainer Cut { get; }
                public Point Peak { get; }

                public PeakReachedEventArgs(SegmentCutContainer cut, Point peak)
                {
                    this.Cut = cut;
                    this.Peak = peak;
                }
            }

            public delegate void TransformsCalculatedEventHandler(Object sender, TransformsCalculatedEventArgs args);
            /// <summary>
            /// Carries the ordered list of transforms applied to the input, so that result points
            /// can be mapped back through them.
            /// </summary>
            public sealed class TransformsCalculatedEventArgs : EventArgs
            {
                public IReadOnlyList<IPolyTransform> Transformations { get; }
                public TransformsCalculatedEventArgs(IEnumerable<IPolyTransform> transformations)
                {
                    this.Transformations = transformations.AsReadOnly();
                }
                /// <summary>
                /// Applies each transform's GetOriginal from the last list entry back to the first,
                /// undoing them in reverse. For a RoundOutline, GetOriginal returns the point
                /// itself when no original is recorded, so untouched points pass through unchanged.
                /// </summary>
                public Point UnTransform(Point p)
                {
                    using (var e = this.Transformations.Reverse().GetEnumerator())
                    {
                        while (e.MoveNext())
                        {
                            IPolyTransform t = e.Current;
                            p = t.GetOriginal(p);
                            // Once a transform yields null there is nothing left to map, so the
                            // loop stops and null is returned to the caller.
                            if (p is null)
                            {
                                break;
                            }
                        }
                    }
                    return p;
                }
            }
            #endregion
            /// <summary>
            /// Returns a new options object that differs only in height; this instance is not
            /// changed. Zero and negative heights are accepted, only non-finite values are
            /// rejected.
            /// </summary>
            public OffsetOptions WithHeight(Double newHeight)
            {
                if (IsHeightInvalid(newHeight))
                {
                    throw new ArgumentException("newHeight is wrong");
                }
                return new OffsetOptions(
                    this.Direction,
                    mode: this.Mode,
                    newHeight,
                    this.PointSnappingDistance,
                    this.Reduction,
                    this.PointReductionDelta,
                    this.ClippingFactor,
                    this.SelfIntersectionDistance,
                    this.ShowDebugger,
                    this.IgnoreDirtyConnections,
                    this.NarrowAngleOptions,
                    this.CreateClosedTriangulation,
                    this.CreateOutlines,
                    this.CustomExport,
                    this.MeshValidator
                );
            }

            /// <summary>
            /// True for NaN, positive infinity and negative infinity.
            /// </summary>
            private static Boolean IsHeightInvalid(Double height) => Double.IsNaN(height) || Double.IsInfinity(height);
        }

        /// <summary>
        /// Options for an offset whose height is not given directly but taken from the
        /// triangulation points when ToOffsetOptions is called.
        /// </summary>
        public readonly struct LevelOptions : ICommonOptions
        {
            public LevelOptions(
                HorizontalOffsetDirection direction,
                Double pointSnappingDistance = .0001f,
                OffsetReduction reduction = OffsetReduction.None,
                Double pointReductionDelta = .1,
                Double clippingFactor = 2f,
                Double selfIntersectionDistance = .01,
                Boolean showDebugger = true,
                Boolean ignoreDirtyConnections = false,
                NarrowAngleOptions narrowAngleOptions = default(NarrowAngleOptions),
                Boolean createClosedTriangulation = false,
                Boolean createOutlines = false,
                ICustomExport customExport = null,
                IResultMeshValidator meshValidator = null
            )
            {
                // Enum.IsDefined rejects values cast from numbers that match no declared member,
                // for example (HorizontalOffsetDirection)99.
                if (!Enum.IsDefined(typeof(HorizontalOffsetDirection), direction))
                {
                    throw new ArgumentException("direction");
                }
                if (!Enum.IsDefined(typeof(OffsetReduction), reduction))
                {
                    throw new ArgumentException("reduction");
                }
                this.Direction = direction;
                this.PointSnappingDistance = pointSnappingDistance;
                this.Reduction = reduction;
                this.PointReductionDelta = pointReductionDelta;
                this.ClippingFactor = clippingFactor;
                this.SelfIntersectionDistance = selfIntersectionDistance;
                this.ShowDebugger = showDebugger;
                this.IgnoreDirtyConnections = ignoreDirtyConnections;
                this.NarrowAngleOptions = narrowAngleOptions;
                this.CreateClosedTriangulation = createClosedTriangulation;
                this.CreateOutlines = createOutlines;
                this.CustomExport = customExport;
                this.MeshValidator = meshValidator;
            }

            public HorizontalOffsetDirection Direction { get; }
            public OffsetReduction Reduction { get; }
            public NarrowAngleOptions NarrowAngleOptions { get; }
            public Double PointReductionDelta { get; }
            public Double PointSnappingDistance { get; }
            public Double SelfIntersectionDistance { get; }
            public Boolean IgnoreDirtyConnections { get; }
            public Boolean ShowDebugger { get; }

            public Boolean CreateClosedTriangulation { get; }
            public Boolean CreateOutlines { get; }

            public Double ClippingFactor { get; }
            public ICustomExport CustomExport { get; }
            public IResultMeshValidator MeshValidator { get; }

            /// <summary>
            /// Builds absolute-mode options whose height is the largest Z among the points; for
            /// example, Z values 1.5, 3.0 and 2.2 give a height of 3.0. A null sequence throws
            /// ArgumentNullException through the null-coalescing throw.
            /// </summary>
            public OffsetOptions ToOffsetOptions(IEnumerable<Point> triangulationPoints) => new OffsetOptions(
                this.Direction,
                mode: OffsetMode.GlobalAbsolute,
                triangulationPoints?.Max(p => p.Z) ?? throw new ArgumentNullException(),
                this.PointSnappingDistance,
                this.Reduction,
                this.PointReductionDelta,
                this.ClippingFactor,
                this.SelfIntersectionDistance,
                this.ShowDebugger,
                this.IgnoreDirtyConnections,
                this.NarrowAngleOptions,
                this.CreateClosedTriangulation,
                this.CreateOutlines,
                this.CustomExport,
                this.MeshValidator
            );
        }

        /// <summary>
        /// A mutable snapshot of intermediate results from one triangulation run. The parameterless
        /// constructor leaves every property null, and the properties can be filled in later.
        /// </summary>
        private sealed class DebugInfo
        {
            public DebugInfo(
                IReadOnlyList<Edge> original,
                IReadOnlyList<Edge> transformed,
                Segment[] segments,
                List<SegmentTriangulation> triangulations,
                List<Triangle> triangles,
                List<SegmentCutContainer> cuts,
                List<Triangle> res,
                PointSnappingTree pointLookup,
                OffsetOptions options,
                PointOffset offset,
                BoundingBox boundingBox,
                IReadOnlyList<Point> otherPoints,
                IReadOnlyList<PolySimplifier.OffsetEdgeReductionRange> simplifiedSrc = null,
                List<Triangle> desimplified = null
            )
            {
                this.Original = original;
                this.Transformed = transformed;
                this.SimplifiedSrc = simplifiedSrc;
                this.Segments = segments;
                this.Triangulations = triangulations;
                this.Triangles = triangles;
                this.Cuts = cuts;
                this.Res = res;
                this.Desimplified = desimplified;
                this.PointLookup = pointLookup;
                this.Options = options;
                this.Offset = offset;
                this.BoundingBox = boundingBox;
                this.OtherPoints = otherPoints;
            }

            public DebugInfo() { }

            public IReadOnlyList<Edge> Original { get; set; }
            public IReadOnlyList<Edge> Transformed { get; set; }
            public IReadOnlyList<PolySimplifier.OffsetEdgeReductionRange> SimplifiedSrc { get; set; }
            public Segment[] Segments { get; set; }
            public List<SegmentTriangulation> Triangulations { get; set; }
            public List<Triangle> Triangles { get; set; }
            public List<SegmentCutContainer> Cuts { get; set; }
            public List<Triangle> Res { get; set; }
            public List<Triangle> Desimplified { get; set; }
            public PointSnappingTree PointLookup { get; set; }
            public OffsetOptions Options { get; set; }
            public PointOffset Offset { get; set; }
            public BoundingBox BoundingBox { get; set; }

            public IReadOnlyList<Point> OtherPoints { get; set; }
        }

        /// <summary>
        /// A read-only lookup over a dictionary. It keeps a reference to the dictionary rather than
        /// a copy, so later changes to that dictionary show through. Enumeration yields values
        /// only, not keys.
        /// </summary>
        private sealed class Indexer<TKey, TValue> : IIndexer<TKey, TValue>
        {
            public Indexer(Dictionary<TKey, TValue> dict)
            {
                if (dict is null)
                {
                    throw new ArgumentNullException(nameof(dict));
                }
                this._dict = dict;
            }

            private readonly Dictionary<TKey, TValue> _dict;

            public IEqualityComparer<TKey> Comparer => this._dict.Comparer;

            /// <summary>
            /// A missing key throws KeyNotFoundException from the dictionary; use TryGet to probe
            /// instead.
            /// </summary>
            public TValue this[TKey e] => this._dict[e];

            public Boolean ContainsKey(TKey key) => this._dict.ContainsKey(key);

            public IEnumerator<TValue> GetEnumerator() => this._dict.Values.GetEnumerator();

            public Boolean TryGet(TKey key, out TValue value) => this._dict.TryGetValue(key, out value);

            public override String ToString() => $"Lookup: {this._dict.Count} items";

            IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
        }

        /// <summary>
        /// Base for transforms that replace sharp outline corners with rounded point runs.
        /// TransformOutput maps any generated point found in _pointToOriginal back to its original,
        /// and GetOriginal does the same for a single point.
        /// </summary>
        private abstract class RoundOutline : IPolyTransform
        {
            public RoundOutline(Double angleThreshold, Double radius, Double minLength, HorizontalOffsetDirection dir)
            {
                this._angleThreshold = angleThreshold;
                this._radius = radius;
                this._minLength = minLength;
                this._dir = dir;
                this._effectivePoints = new List<Point>();
                // Both maps use exact point equality, so a point is found only when its
                // coordinates match exactly.
                this._originalToRound = new Dictionary<Point, RoundPoint>(Point.ExactPointEquality);
                this._pointToOriginal = new Dictionary<Point, Point>(Point.ExactPointEquality);
                this._srcLine = new List<Point>();
            }

            protected readonly Double _angleThreshold;
            protected readonly Double _radius;
            protected readonly Double _minLength;
            protected readonly HorizontalOffsetDirection _dir;
            protected readonly List<Point> _effectivePoints;
            protected readonly Dictionary<Point, RoundPoint> _originalToRound;
            protected readonly Dictionary<Point, Point> _pointToOriginal;
            private readonly List<Point> _srcLine;

            public IReadOnlyList<Point> EffectivePoints => this._effectivePoints.AsReadOnly();
            /// <summary>
            /// Builds a new list on every access.
            /// </summary>
            public IReadOnlyList<RoundPoint> RoundPoints => this._originalToRound.Values.ToList().AsReadOnly();

            /// <summary>
            /// Yields the original corner point of each rounded corner.
            /// </summary>
            public virtual IEnumerable<Point> AdditionalPoints => this.RoundPoints.SelectMany(r => new[] { r.Original });

            public Point GetOriginal(Point point) => this._pointToOriginal.TryGetValue(point, out Point original) ? original : point;

            /// <summary>
            /// Stores deep copies of the points in _srcLine, so later changes to the caller's
            /// points do not alter the stored line. The input is returned unchanged.
            /// </summary>
            public virtual IEnumerable<Point> TransformInput(IList<Point> points)
            {
                this._srcLine.Clear();
                this._srcLine.AddRange(points.Select(p => p.DeepCopy()));
                return points;
            }

            /// <summary>
            /// Replaces each corner that is a generated point with its original, writing into t
            /// itself. Example: corners a and b both map to original P while c is unmapped; the
            /// triangle would collapse onto the edge P–c, so null is returned. If all three corners
            /// map to the same point, the triangle is instead caught by the CheckIsValid test
            /// below.
            /// </summary>
            protected virtual Triangle TransformOutput(Triangle t)
            {
                var idxs = Enumerable.Range(0, 3).Where(i => this._pointToOriginal.ContainsKey(t[i])).ToList();
                var transformed = idxs.Select(i => this._pointToOriginal[t[i]]).ToList();
                // No corner was generated, so the triangle is returned as it is.
                if (idxs.Count == 0) { return t; }
                if (idxs.Count == 2)
                {
                    if (transformed.Distinct(Point.ExactPointEquality).Count() == 1)
                    {
                        return null;
                    }
                }
                for (Int32 i = 0; i < idxs.Count; i++)
                {
                    t[idxs[i]] = transformed[i];
                }
                if (!t.CheckIsValid())
                {
                    return null;
                }
                return t;
            }

            public virtual SegmentIndex TransformOutput(SegmentIndex index)
            {
                if (index is null)
                {
                    throw new ArgumentNullException(nameof(index));
                }
                // OfType<Triangle> removes the nulls returned for triangles that collapsed.
                var newTriangles = index.Triangles.Select(this.TransformOutput).OfType<Triangle>().ToList();
                // Maps the current source line's points back to originals and rebuilds its edges.
                // It then removes zero-length edges, which arise where both ends of an edge map to
                // the same original.
                var curSrc = index.CurrentSourceLine.ToPointSequence().Select(p => !this._pointToOriginal.TryGetValue(p, out Point original) ? p : original).ToEdges().Where(e => e.Length > 0);
                return index.WithTriangles(newTriangles).WithSourceTranslation(this.GetSourceLineTranslation(index.CurrentSourceLine), curSrc);
            }

            /// <summary>
            /// Maps each source edge that touches a rounded point to its counterpart between
            /// original points. Example: with round points r1 and r2 of original P, edge r1–r2 maps
            /// to null and edge r2–Q maps to P–Q. Edges touching no round point are left out of the
            /// map.
            /// </summary>
            private IDictionary<IEdge, IEdge> GetSourceLineTranslation(IEnumerable<IEdge> currentSrcLine)
            {
                var newCurt = new Dictionary<IEdge, IEdge>(Edge.TwoWayEquality);
                // Flattens every round point of every corner into a lookup to its original.
                // ToDictionary throws if the same point appears in two corners.
                var roundSrc = this.RoundPoints.Select(r => r.Round.Select(p => new KeyValuePair<Point, Point>(p, r.Original))).SelectMany(kv => kv).ToDictionary(kv => kv.Key, kv => kv.Value, Point.ExactPointEquality);
                foreach (var item in currentSrcLine)
                {
                    if (!roundSrc.ContainsKey(item.StartPoint) && !roundSrc.ContainsKey(item.EndPoint)) { continue; }
                    Point first = roundSrc.TryGetValue(item.StartPoint, out var cache) ? cache : item.StartPoint;
                    Point second = roundSrc.TryGetValue(item.EndPoint, out cache) ? cache : item.EndPoint;
                    if (Point.ExactPointEquality.Equals(first, second))
                    {
                        // Both ends belong to the same corner, so the edge disappears; null marks
                        // that removal.
                        newCurt.Add(item, null);
                    }
                    else
                    {
                        // Add throws if the source line holds the same edge twice, in either
                        // direction, because the map uses two-way equality.
                        newCurt.Add(item, new Edge(first, second));
                    }
                }
                return newCurt;
            }

            /// <summary>
            /// Leaves the provider unchanged.
            /// </summary>
            public void TransformAngleProvider(IAngleProvider provider)
            {
            }

            #region RoundPoint
            /// <summary>
            /// Describes one rounded corner: the original corner point, the pivot and projection
            /// edge used for it, and the generated points that replace it.
            /// </summary>
            public sealed class RoundPoint
            {
                public RoundPoint(Point original, Point pivotPoint, Edge projectionEdge, IEnumerable<Point> round)
                {
                    this.Original = original;
                    this.PivotPoint = pivotPoint;
                    this.ProjectionEdge = projectionEdge;
                    // ToList copies the sequence, so the caller's enumerable is read only once
                    // here.
                    this.Round = round.ToList().AsReadOnly();
                }

                public Point Original { get; }
                public IReadOnlyList<Point> Round { get; }
                public Point PivotPoint { get; }
                public Edge ProjectionEdge { get; }
            }
            #endregion
        }

        private sealed partial class RoundInnerOutline : RoundOutline
        {
            public RoundInnerOutline(Double angleThreshold, Double radius, Double minLength, HorizontalOffsetDirection dir) : base(angleThreshold, radius, minLength, dir)
            {
            }

            /// <summary>
            /// Rounds inner corners and returns the effective point list instead of the input
            /// points.
            /// </summary>
            public override IEnumerable<Point> TransformInput(IList<Point> points)
            {
                if (points is null)
                {
                    throw new ArgumentNullException(nameof(points));
                }
                base.TransformInput(points);
                // The angle each chord of length _minLength covers on a circle of radius _radius.
                // For example, minLength 1 and radius 1 give 2·asin(0.5) = π/3, about 1.047
                // radians. If _minLength exceeds twice the radius, Asin gets an argument above 1
                // and returns NaN.
                Double anglePerSection = 2 * Math.Asin(this._minLength / 2 / this._radius);
                // A line counts as closed only when its first and last points are exactly equal.
                // First() throws on an empty list.
                Boolean isClosed = Point.ExactPointEquality.Equals(points.First(), points.Last());
                // Visits every corner that has points on both sides, as the triple (i, i+1, i+2).
                // With fewer than three points the loop does not run.
                for (Int32 i = 0; i < points.Count - 2; i++)
                {
                    Int32 i1 = i + 1;
                    Int32 i2 = i + 2;

                    this.CalculateRounded(points[i], points[i1], points[i2], anglePerSection);
                }
                if (isClosed)
                {
                    // The closing point is shared by the first and last positions, so its corner
                    // uses the second-to-last point and points[1], skipping index 0. For the
                    // square A,B,C,D,A this is the triple D,A,B, after the loop has handled ABC,
                    // BCD and CDA.
                    this.CalculateRounded(points[points.Count - 2], points[points.Count - 1], points[1], anglePerSection);
                    // Repeats the first effective point so that the result stays closed.
                    this._effectivePoints.Add(this._effectivePoints.First());
                }
                else
                {
                    // An open line's end points have no corner, so they are kept as they are at
                    // both ends.
                    this._effectivePoints.Insert(0, points.First());
                    this._effectivePoints.Add(points.Last());
                }

                return this._effectivePoints.AsReadOnly();
            }
        }
    }
}
