/*
 * Holds, per source edge, the segments, triangulations and cut containers produced for an offset
 * line. It also holds the source line itself, a point snapping tree and the triangle set, with
 * edge keys compared through Edge.TwoWayEquality. The public constructor groups the inputs into
 * four dictionaries, the fourth holding only triangulations whose edge has no cut container, and
 * exposes each one through an indexer. Every With method builds a fresh instance through the
 * private copy constructor and changes only that copy: it remaps edges to a new source line, moves
 * all points, or swaps the triangles. GetTriangulation reads the stored pieces back as one
 * triangle array.
 */
using solsaBex;
using fennoNor;
using fennoNor.garvotor_customComparer;
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;

namespace solvino.zalroRia
{
    public static partial class LineOffsetTriangulator
    {
        public sealed partial class SegmentIndex
        {
            public PointSnappingTree PointLookup { get; private set; }
            public IReadOnlyList<IPolyTransform> Transformations { get; }
            public OffsetOptions Options { get; }
            /// <summary>
            /// Wraps the internal list, which WithSourceTranslation refills on the copy it returns
            /// before the caller ever sees it.
            /// </summary>
            public IReadOnlyList<IEdge> CurrentSourceLine => _currentSourceLine.AsReadOnly();
            public IReadOnlyList<Triangle> Triangles { get; private set; }
            public SegmentIndex(IEnumerable<IEdge> srcLine, IEnumerable<Segment> segments,
                 IEnumerable<SegmentTriangulation> segmentTriangulations,
                 IEnumerable<SegmentCutContainer> segmentCutContainers, PointSnappingTree pointLookup,
                 IEnumerable<Triangle> triangles, IReadOnlyList<IPolyTransform> transformations, OffsetOptions options)
            {
                _currentSourceLine = srcLine.ToList();
                // ToDictionary throws if two segments have original edges equal under
                // Edge.TwoWayEquality, so each original edge must appear only once; the same holds
                // for the triangulations below.
                _segments = segments.ToDictionary(s => (IEdge)s.OriginalEdge, s => (IReadOnlyList<Segment>)s.WrapReadOnlyList(),
                    Edge.TwoWayEquality);
                _segmentTriangulations = segmentTriangulations.ToDictionary(s => (IEdge)s.Segment.OriginalEdge,
                    s => (IReadOnlyList<SegmentTriangulation>)s.WrapReadOnlyList(),
                    Edge.TwoWayEquality);
                // Cut containers are grouped first, so one edge may own any number of them.
                _segmentCutContainers = segmentCutContainers
                    .GroupBy(s => (IEdge)s.SegmentTriangulation.Segment.OriginalEdge)
                    .ToDictionary(group => group.Key, group => (IReadOnlyList<SegmentCutContainer>)group.ToList().AsReadOnly(),
                        Edge.TwoWayEquality);
                // Example: triangulations for edges e1 and e2 with cut containers only on e1 leave
                // just e2 in this dictionary.
                _uncutTriangulations = _segmentTriangulations.Where(kv => !_segmentCutContainers.ContainsKey(kv.Key))
                    .ToDictionary(kv => kv.Key, kv => kv.Value, Edge.TwoWayEquality);
                Triangles = triangles.ToList().AsReadOnly();
                PointLookup = pointLookup;
                Transformations = transformations;
                Options = options;
                Segments = new Indexer<IEdge, IReadOnlyList<Segment>>(_segments);
                SegmentTriangulations =
                    new Indexer<IEdge, IReadOnlyList<SegmentTriangulation>>(_segmentTriangulations);
                SegmentCutContainers =
                    new Indexer<IEdge, IReadOnlyList<SegmentCutContainer>>(_segmentCutContainers);
                UncutTriangulations =
                    new Indexer<IEdge, IReadOnlyList<SegmentTriangulation>>(_uncutTriangulations);
            }
            // a constructor to make copies of the segment index, so it is easy to reset since this one is immutable
            SegmentIndex(SegmentIndex old)
            {
                // Each dictionary is copied together with its comparer, so the copy keeps the same
                // edge matching and changes to the copy's dictionaries leave old's untouched.
                _segmentCutContainers = new Dictionary<IEdge, IReadOnlyList<SegmentCutContainer>>(old._segmentCutContainers,
                    old._segmentCutContainers.Comparer);
                _segments = new Dictionary<IEdge, IReadOnlyList<Segment>>(old._segments, old._segments.Comparer);
                _segmentTriangulations = new Dictionary<IEdge, IReadOnlyList<SegmentTriangulation>>(
                    old._segmentTriangulations, old._segmentTriangulations.Comparer);
                _uncutTriangulations = new Dictionary<IEdge, IReadOnlyList<SegmentTriangulation>>(
                    old._uncutTriangulations, old._uncutTriangulations.Comparer);
                _currentSourceLine = old.CurrentSourceLine.ToList();
                // A new tree with the old tree's size, position and minimal node size, filled with
                // the old tree's points, so rebuilding or adding to the copy's tree does not touch
                // the old tree.
                PointLookup = new PointSnappingTree(old.PointLookup.InitialWorldSize,
                    old.PointLookup.WorldPosition, old.PointLookup.MinimalNodeSize);
                var allPoints = old.PointLookup.GetAll();
                PointLookup.AddRange(allPoints);                
                // Triangles, transformations and options are shared with old by reference.
                Triangles = old.Triangles;
                Transformations = old.Transformations;
                Options = old.Options;
                Segments = new Indexer<IEdge, IReadOnlyList<Segment>>(_segments);
                SegmentTriangulations =
                    new Indexer<IEdge, IReadOnlyList<SegmentTriangulation>>(_segmentTriangulations);
                SegmentCutContainers =
                    new Indexer<IEdge, IReadOnlyList<SegmentCutContainer>>(_segmentCutContainers);
                UncutTriangulations =
                    new Indexer<IEdge, IReadOnlyList<SegmentTriangulation>>(_uncutTriangulations);
            }
            public Triangle[] GetTriangulation(IEdge key)
            {
                // Only triangulations decide whether the key exists; an edge that has segments but
                // no triangulation still throws.
                if (!SegmentTriangulations.TryGet(key, out var st))
                {
                    throw new KeyNotFoundException(key.ToString());
                }

                if (!SegmentCutContainers.TryGet(key, out var scc))
                {
                    return st.SelectMany(s => s.Triangulation).ToArray();
                }

                // Example: triangulation A,B,C with one cut container whose RelevantTriangle is B
                // and whose SubTriangles are B1,B2 yields A,C,B1,B2. Except also drops repeated
                // triangles from the uncut part.
                var cutTriangles = scc.Select(c => c.RelevantTriangle).ToHashSet(Triangle.ExactTriangleEquality);
                return st.SelectMany(s => s.Triangulation).Except(cutTriangles, Triangle.ExactTriangleEquality)
                    .Concat(scc.SelectMany(c => c.SubTriangles)).ToArray();
            }
            /// <summary>
            /// Transform all stored segment and triangulation dependencies to represent the same dependencies but with different source edges
            /// </summary>
            /// <param name="oldToNewTranslation">all edges present in this collection that have changed. The value can be an empty array if the old edge no longer exist</param>
            /// <param name="wholeSrc">the new source line</param>
            public SegmentIndex WithSourceTranslation(IDictionary<IEdge, IEdge[]> oldToNewTranslation, IEnumerable<IEdge> wholeSrc)
            {
                if (oldToNewTranslation == null)
                    throw new ArgumentNullException(nameof(oldToNewTranslation));
                var replacement = new SegmentIndex(this);
                replacement._currentSourceLine.Clear();
                replacement._currentSourceLine.AddRange(wholeSrc);
                // Keys are removed from every copied dictionary below, whether they map to new
                // edges or to an empty array, so an empty array simply drops the old edge's data.
                var replacees = oldToNewTranslation.Keys.ToHashSet(Edge.TwoWayEquality);
                var tmpSegments = CopyWithout(_segments, replacees);
                var tmpTriangulations = CopyWithout(_segmentTriangulations, replacees);
                var tmpPlainTriangulations = CopyWithout(_uncutTriangulations, replacees);
                var tmpCuts = CopyWithout(_segmentCutContainers, replacees);
                // Lookups use this instance's indexers, which still hold the pre-translation data,
                // while all writes go to the temporary copies.
                foreach (var (key, values) in oldToNewTranslation)
                {
                    var hadCut = SegmentCutContainers.TryGet(key, out var currCuts);
                    var hadPlainTriangulation = UncutTriangulations.TryGet(key, out var currPlainTriangulations);
                    // An old edge lacking either segments or triangulations carries nothing over
                    // to its new edges.
                    if (Segments.TryGet(key, out var currSegments) && SegmentTriangulations.TryGet(key, out var currTriangulations))
                    {
                        foreach (var v in values)
                        {
                            // Null targets are skipped; the single-edge overload turns a null
                            // value into a one-element array holding null.
                            if (v is null) { continue; }
                            // Cut and uncut entries are carried over only when the old edge had
                            // them.
                            if (currCuts != null) 
                                tmpCuts.AddRangeToList(v, currCuts);
                            if (currPlainTriangulations != null)
                                tmpPlainTriangulations.AddRangeToList(v, currPlainTriangulations);
                            tmpSegments.AddRangeToList(v, currSegments);
                            tmpTriangulations.AddRangeToList(v, currTriangulations);
                        }
                    }
                }
                // The dictionaries filled by the copy constructor are emptied, so only the rebuilt
                // temporary contents end up in the replacement.
                replacement.ClearDictionaries();
                // add them back to the index
                Describe(tmpCuts, replacement._segmentCutContainers);
                Describe(tmpSegments, replacement._segments);
                Describe(tmpTriangulations, replacement._segmentTriangulations);
                Describe(tmpPlainTriangulations, replacement._uncutTriangulations);

                return replacement;
            }
            /// <summary>
            /// Each new edge becomes a one-element array, for example e1→f1 becomes e1→[f1].
            /// </summary>
            public SegmentIndex WithSourceTranslation(IDictionary<IEdge, IEdge> oldToNewTranslation, IEnumerable<IEdge> wholeSrc) =>
                WithSourceTranslation(oldToNewTranslation.ToDictionary(kv => kv.Key, kv => new[] { kv.Value }), wholeSrc);
            /// <summary>
            /// Called only on a replacement, after its points have been moved in place.
            /// </summary>
            void ReinitializeDicitionaries()
            {
                _segmentCutContainers.Reinitialize();
                _segments.Reinitialize();
                _segmentTriangulations.Reinitialize();
                _uncutTriangulations.Reinitialize();
            }
            /// <summary>
            /// Used by WithSourceTranslation on the replacement before it is refilled; this
            /// instance's own dictionaries are never cleared.
            /// </summary>
            void ClearDictionaries()
            {
                _segmentCutContainers.Clear();
                _segments.Clear();
                _segmentTriangulations.Clear();
                _uncutTriangulations.Clear();
            }
            public SegmentIndex WithPointTransform(Action<Point> transform)
            {
                if (transform == null) { throw new ArgumentNullException(nameof(transform)); }
                var replacement = new SegmentIndex(this);
                // Points from the tree and from each transformation's AdditionalPoints are
                // deduplicated by reference, so a point object shared by both is transformed once,
                // not twice.
                var allTransformPoints =
                    replacement.PointLookup.GetAll().Concat(Transformations.SelectMany(t => t.AdditionalPoints))
                        .Distinct(SelectorEqualityComparer.Create<Point, Point>(p => p, object.ReferenceEquals, p => p.GetHashCode()))
                        .ToList();
                foreach (var p in allTransformPoints)
                {
                    // The transform returns nothing, so it has to change each point in place.
                    transform(p);
                }
                // The tree is rebuilt after the move, from the copy's tree and the first moved
                // point, which is null when there are no points.
                replacement.PointLookup = new PointSnappingTree(replacement.PointLookup, allTransformPoints.FirstOrDefault());
                replacement.PointLookup.AddRange(allTransformPoints);
                replacement.ReinitializeDicitionaries();
                return replacement;
            }
            public SegmentIndex WithTriangles(IEnumerable<Triangle> triangles)
            {
                // The object initializer can reach the private setter here; the triangles are
                // materialized, so later changes to the passed sequence do not reach the index.
                return new SegmentIndex(this) { Triangles = triangles.ToList().AsReadOnly() };
            }
            /// <summary>
            /// Indexers over the four dictionaries, created in both constructors.
            /// </summary>
            public IIndexer<IEdge, IReadOnlyList<Segment>> Segments { get; }
            public IIndexer<IEdge, IReadOnlyList<SegmentTriangulation>> SegmentTriangulations { get; }
            public IIndexer<IEdge, IReadOnlyList<SegmentCutContainer>> SegmentCutContainers { get; }
            public IIndexer<IEdge, IReadOnlyList<SegmentTriangulation>> UncutTriangulations { get; }
            /// <summary>
            /// Filters out the ignored keys and turns each read-only list into a new mutable List
            /// so values can be appended, keeping the source dictionary's comparer.
            /// </summary>
            internal static Dictionary<TKey, List<TValue>> CopyWithout<TKey, TValue>(Dictionary<TKey, IReadOnlyList<TValue>> dict, HashSet<TKey> ignored) => dict.Where(pair => !ignored.Contains(pair.Key))
                    .ToDictionary(pair => pair.Key, pair => pair.Value.ToList(), dict.Comparer);
        }
    }
}
