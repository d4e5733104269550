/*
 * Finds where the triangulations of several segments cut each other, and provides the flood fills,
 * angle providers and option types used by later stages. GetCuts first snaps every triangle corner
 * through a shared point tree and then indexes the triangulations in a bounds octree. It
 * intersects every triangle pair of each pair of triangulations whose bounding boxes collide, and
 * keeps the cuts that are long enough and not lying on a triangle edge. Those cuts go into one
 * container per triangle, and each container is finalized before the list is returned. The flood
 * fills walk from a seed edge across triangles, skipping black-listed edges. The dictionary
 * helpers re-add entries so that keys are hashed again after their points have moved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using drareTra;
using solsaBex;
using solvino.drareTra;
using fennoNor;
using fennoNor.garvotor_common;
using fennoNor.telnezo.Octree;

namespace solvino.zalroRia
{
    public static partial class LineOffsetTriangulator
    {
        #region Stage 1 - [A] Snap points, [B] Find cutting edges between all triangulations, [C] Create graphs from cutting edges
        /// <summary>
        /// Merges the extents of every triangle of every segment into one object, and computes the
        /// center only once all triangles have been added.
        /// </summary>
        private static GeometrieManager.GeoExtents3D GetGlobalExtentsFromSegmentTriangulations(IEnumerable<SegmentTriangulation> segments)
        {
            var extents = new GeometrieManager.GeoExtents3D();
            foreach (var segment in segments)
                foreach (var triangle in segment.Triangulation)
                    triangle.GetGeoExtents3D(extents);
            extents.CalcCenterPoint();
            return extents;
        }

        /// <summary>
        /// The tree's side length is the larger of width and height, so depth is not considered.
        /// For example, points spanning 10 by 4 with height -0.5 are first extended by 4 (0.5·8),
        /// and the side is the larger extended dimension.
        /// </summary>
        private static PointSnappingTree CreateOctreeFromPoints(IReadOnlyList<Point> points, double height, double pointSnappingDistance)
        {
            var global = points.GetExtents3D();

            // extend the octree's maximum border regarding the offset height
            global.ExtendByOffset(Math.Abs(height) * 8);
            return new PointSnappingTree(
                Math.Max(global.GetWidth(), global.GetHeight()),
                global.CenterPoint,
                pointSnappingDistance
            );
        }

        /// <summary>
        /// Tree around the points that snaps with the absolute epsilon in force.
        /// </summary>
        private static PointSnappingTree CreateOctreeFromPoints(IReadOnlyList<Point> points)
        {
            // A height of 0 adds no extension, so the tree fits the points exactly.
            return CreateOctreeFromPoints(points, 0d, Global.AbsoluteEpsilon);
        }

        /// <summary>
        /// Snapping must run first, so that the extents, the octree boxes and the intersections all
        /// use the snapped corners. Containers are created only for triangles that receive at least
        /// one accepted cut. Triangles without cuts therefore never appear in the result.
        /// </summary>
        private static List<SegmentCutContainer> GetCuts(IEnumerable<SegmentTriangulation> triangulations, PointSnappingTree pointLookup)
        {
            UnifyPointsBySnapping(triangulations, pointLookup);

            var global = GetGlobalExtentsFromSegmentTriangulations(triangulations);
            var o = new BoundsOctree<SegmentTriangulation>(
                (float)Math.Max(global.GetWidth(), global.GetHeight()), // initial size
                global.CenterPoint.ToOctreePoint(), // initial center
                0.2f, // min node size
                1.2f // extension factor
            );

            // add items to the octree
            foreach (var triangulation in triangulations.Where(s => s.Triangulation.Count > 0))
                o.Add(triangulation, triangulation.GetBoundingBox());

            // Rejects a cut that lies along an edge of either triangle. This happens when two
            // nearly touching triangles have almost opposite normals and their plane cut runs
            // along a shared border.
            static bool IsPlaneCutOverlappingWithSurroundingTriangle(Edge edge, Triangle t1, Triangle t2)
            {
                return t1.Edges.Any(e => e.IsOverlapping(edge)) || t2.Edges.Any(e => e.IsOverlapping(edge));
            }

            // Keyed by exact triangle equality, so a triangle that is cut by several others
            // collects all its cuts in a single container.
            var state = new
            {
                cutLookup = new Dictionary<Triangle, SegmentCutContainer>(Triangle.ExactTriangleEquality),
            };
            // Holds both orderings of every handled pair, so when the octree returns A for B after
            // B was found for A, the pair is skipped instead of being intersected twice.
            var foundPairs = new HashSet<(SegmentTriangulation T1, SegmentTriangulation T2)>();

            SegmentCutContainer AddOrGetCutContainer(SegmentTriangulation s, Triangle t)
            {
                if (state.cutLookup.TryGetValue(t, out var cutContainer))
                    return cutContainer;

                cutContainer = new SegmentCutContainer(s, t);
                state.cutLookup.Add(t, cutContainer);
                return cutContainer;
            }

            foreach (var triangulation in triangulations)
            {
                foreach (var collidingTriangulation in o.GetColliding(triangulation.GetBoundingBox()))
                {
                    // the bounding box of either triangulation might be overlapping, even if the items do not intersect
                    if (ReferenceEquals(triangulation, collidingTriangulation) || foundPairs.Contains((triangulation, collidingTriangulation)))
                        continue;

                    // add pair to prevent symmetric checks
                    var fromAdd = foundPairs.Add((triangulation, collidingTriangulation));
                    var toAdd = foundPairs.Add((collidingTriangulation, triangulation));

                    foreach (var f in triangulation.Triangulation)
                        foreach (var s in collidingTriangulation.Triangulation)
                        {
                            // The snapping distance serves as the absolute epsilon only for this
                            // intersection; the pop restores the previous epsilon before the next
                            // pair.
                            Global.PushEpsilon(pointLookup.SnappingDistance, Global.RelativeEpsilon, "");
                            var globalCut = f.Intersect3d_GARVOTOR(s, out var info);
                            Global.PopEpsilon();

                            // non-intersecting planes, or coplanar triangles
                            if (globalCut == null)
                                continue;

                            // snap points by reference to carry over that the cut's points are from the look-up tree
                            pointLookup.SnapPointsByRef(ref globalCut);

                            // ignored epsilon
                            if (globalCut.Length < pointLookup.SnappingDistance)
                                continue;

                            // if the triangles are close to touching each other, we might have two (almost) opposing normal vectors
                            // in this case, checking the plane cut edge to be overlapping with additional triangle edges is necessary
                            if (IsPlaneCutOverlappingWithSurroundingTriangle(globalCut, f, s))
                                continue;

                            // The intersection info is snapped as well, so its points match the
                            // tree's points just as the cut does.
                            pointLookup.SnapPoints(info);
                            // Orienting on the cross product of the two normals gives each cut a
                            // direction fixed by the triangle pair; swapping f and s would reverse
                            // it.
                            globalCut.OrientOnVector(Vector3d.Cross(f.NormalVector, s.NormalVector));

                            var cF = AddOrGetCutContainer(triangulation, f);
                            var cS = AddOrGetCutContainer(collidingTriangulation, s);
                            // The same cut is recorded on both triangles' containers together with
                            // the intersection info.
                            SegmentCutContainer.AddCutToPair(cF, cS, info, globalCut);
                        }
                }
            }

            var list = new List<SegmentCutContainer>(state.cutLookup.Count);
            foreach (var cutContainer in state.cutLookup.Values)
            {
                // Each container is finalized against the same point tree that produced its cut
                // points; the list order follows the dictionary's enumeration.
                cutContainer.FinalizeCuts(pointLookup);
                list.Add(cutContainer);
            }

            return list;
        }

        /// <summary>
        /// Passes each triangle to the tree's by-reference snapping, so corners within the snapping
        /// distance are unified before any intersection is computed.
        /// </summary>
        private static void UnifyPointsBySnapping(IEnumerable<SegmentTriangulation> segments, PointSnappingTree pointLookup)
        {
            foreach (var triangulation in segments)
            {
                // snap triangle corners
                for (var i = 0; i < triangulation.Triangulation.Count; i++)
                {
                    var t = triangulation.Triangulation[i];
                    pointLookup.SnapPointsByRef(ref t);
                }
            }
        }
        /// <summary>
        /// Wraps a single item into a one-element read-only list.
        /// </summary>
        private static IReadOnlyList<T> WrapReadOnlyList<T>(this T t) => new List<T> { t }.AsReadOnly();
        #endregion

        #region Stage 2 - [D] Find all "cut-graphs"
        /// <summary>
        /// Adapts a delegate to ICustomExport by forwarding each outline as one tuple. A null
        /// delegate makes every export a no-op.
        /// </summary>
        public sealed class DynamicExport : ICustomExport
        {
            private readonly Action<(IList<Point> points, int index, int overallCount, OutlineTypes outlineType)> _export;

            public DynamicExport(Action<(IList<Point> points, int index, int overallCount, OutlineTypes outlineType)> export)
            {
                this._export = export;
            }

            public void ExportOutline(IList<Point> points, int index, int overallCount, OutlineTypes outlineType)
            {
                _export?.Invoke((points, index, overallCount, outlineType));
            }
        }

        /// <summary>
        /// Each step looks up the triangle owning the current edge. It then moves to the first edge
        /// of that triangle that is neither the current edge, null nor black-listed. A triangle is
        /// yielded only after such a continuation is found, so the final triangle without an exit
        /// is not returned. The walk stops as soon as a triangle offers no admissible edge. Every
        /// reached edge's index edge must be a key of the dictionary, otherwise the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        private static IEnumerable<Triangle> FloodFill(Edge seed, HashSet<Edge> blackList, Dictionary<IEdge, Triangle> triangleLookup)
        {
            var current = seed;

            // since the triangle list is ordered by outline, we can start at the last-added triangle
            while (true)
            {
                var indicesOnTriangle = triangleLookup[current.GetOnlyIndexEdge()];
                var found = false;

                foreach (var edge in indicesOnTriangle.Edges)
                {
                    if (current == edge) // prevent immediate back-and-forth for closed loops
                        continue;

                    if (edge == null || blackList.Contains(edge))
                        continue;

                    // iterate onwards from here to find the true end
                    current = edge;
                    found = true;
                    break;
                }

                if (!found)
                    yield break;

                yield return indicesOnTriangle;
            }
        }

        /// <summary>
        /// Same walk as FloodFill, but several triangles may share an edge key. The candidates are
        /// tried in lookup order, and the first triangle that has an admissible next edge is
        /// yielded. The current edge is skipped only when it is the same reference, not merely an
        /// equal edge.
        /// </summary>
        private static IEnumerable<Triangle> NonOrderedFloodFill(Edge seed, HashSet<Edge> blackList, ILookup<IEdge, Triangle> triangleLookup)
        {
            var current = seed;
            while (true) // will stop when no next triangle has been found
            {
                var indexedEdge = current.GetOnlyIndexEdge();
                var indicesOnTriangle = triangleLookup[indexedEdge];
                Triangle found = null;

                foreach (var edge in indicesOnTriangle)
                {
                    foreach (var next in edge.Edges)
                    {
                        if (ReferenceEquals(current, next)) // prevent immediate back-and-forth for closed loops
                            continue;

                        if (next == null || blackList.Contains(next))
                            continue;

                        // iterate onwards from here to find the true end
                        current = next;
                        found = edge;
                        break;
                    }

                    if (found != null)
                        break;
                }

                if (found == null)
                    yield break;

                yield return found;
            }
        }

        /// <summary>
        /// Both global modes count as global; every other mode does not.
        /// </summary>
        private static bool IsGlobal(this OffsetMode mode) => mode == OffsetMode.Global || mode == OffsetMode.GlobalAbsolute;
        #endregion

        /// <summary>
        /// Gives every edge the same angle. ContainsKey is always true, there are no points to
        /// transform, and Update has nothing to rebuild.
        /// </summary>
        public sealed class FixedAngleProvider : IAngleProvider
        {
            private readonly Angle _angle;

            public FixedAngleProvider(Angle angle)
            {
                _angle = angle;
            }

            public Angle this[Edge e] => _angle;
            public IEnumerable<Point> PointsToTransform => Enumerable.Empty<Point>();
            public void Update() { }

            public bool ContainsKey(Edge e)
            {
                return true;
            }
        }

        // transform points/edge to a specific angle by lookup dictionary
        public sealed class AngleLookupProvider : IAngleProvider
        {
            /// <summary>
            /// Keys are deep copies of the given edges, so the caller's edge objects are not the
            /// keys.
            /// </summary>
            private readonly Dictionary<Edge, Angle> _dict;

            public AngleLookupProvider(IEnumerable<(Edge, Angle)> pairs)
            {
                // Order-invariant equality lets an edge match its reversed form. Two input edges
                // that are equal in either direction make ToDictionary throw ArgumentException.
                _dict = pairs.ToDictionary(p => p.Item1.DeepCopy(), p => p.Item2, new OrderInvariantEdgeEquality<Edge>());
            }

            /// <summary>
            /// Throws KeyNotFoundException for unknown edges, so callers must check ContainsKey
            /// first.
            /// </summary>
            public Angle this[Edge e] => _dict[e];
            /// <summary>
            /// Exposes the end points of all key edges, with duplicates removed by exact point
            /// equality.
            /// </summary>
            public IEnumerable<Point> PointsToTransform => _dict.Keys.SelectMany(k => k.Points).Distinct(Point.ExactPointEquality);

            public void Update()
            {
                // The backup holds the same key objects, so re-adding them computes each key's
                // hash from its current points. If two keys have become equal, Add throws.
                var backup = _dict.ToList();
                _dict.Clear();

                // the outline frame might be changing with every stage
                // hence, worked off points are not equal anymore to lookups afterwards
                // rebuild the dictionary to fix this issue
                foreach (var (k, v) in backup)
                {
                    _dict.Add(k, v);
                }
            }

            public bool ContainsKey(Edge e)
            {
                return _dict.ContainsKey(e);
            }
        }

        /// <summary>
        /// The default value, as used by OffsetOptions, has the enum's default handling and zero
        /// for threshold, radius and minimum length.
        /// </summary>
        public readonly struct NarrowAngleOptions
        {
            public NarrowAngleOptions(NarrowAngleHandling narrowAngleHandling, double angleTrehshold, double radius, double minLength)
            {
                AngleHandling = narrowAngleHandling;
                AngleThreshold = angleTrehshold;
                Radius = radius;
                MinSectionLength = minLength;
            }

            public NarrowAngleHandling AngleHandling { get; }
            public double AngleThreshold { get; }
            public double Radius { get; }
            public double MinSectionLength { get; }
        }

        public sealed partial class OffsetOptions : IOffsetOptions, ICommonOptions
        {
            public event ConnectionJoinedEventHandler ConnectionJoined;
            public event PeakReachedEventHandler PeakReached;
            public event TransformsCalculatedEventHandler OffsetCalculated;

            /// <summary>
            /// Only the three enums and the height are checked. The snapping distance, deltas and
            /// factors are taken as given; the inline comments give the reduction and
            /// self-intersection distances in metres.
            /// </summary>
            public OffsetOptions(
                HorizontalOffsetDirection direction,
                OffsetMode mode,
                double height,
                double pointSnappingDistance = 0.0001,
                OffsetReduction reduction = OffsetReduction.None,
                double pointReductionDelta = 0.1, // m
                double clippingFactor = 2.0,
                double selfIntersectionDistance = 0.001, // m
                bool showDebugger = false,
                bool ignoreDirtyConnections = false,
                NarrowAngleOptions narrowAngleOptions = default,
                bool createClosedTriangulation = false,
                bool createOutlines = false,
                ICustomExport customExport = null,
                IResultMeshValidator resultMeshValidator = null
            )
            {
                if (!Enum.IsDefined(typeof(HorizontalOffsetDirection), direction))
                    throw new ArgumentException(nameof(direction));

                if (!Enum.IsDefined(typeof(OffsetMode), mode))
                    throw new ArgumentException(nameof(mode));
                
                if (!Enum.IsDefined(typeof(OffsetReduction), reduction))
                    throw new ArgumentException(nameof(reduction));
                
                if (IsHeightInvalid(height))
                    throw new ArgumentException(nameof(height));
                
                Direction = direction;
                Mode = mode;
                Height = height;
                PointSnappingDistance = pointSnappingDistance;
                Reduction = reduction;
                PointReductionDelta = pointReductionDelta;
                ClippingFactor = clippingFactor;
                SelfIntersectionDistance = selfIntersectionDistance;
                ShowDebugger = showDebugger;
                IgnoreDirtyConnections = ignoreDirtyConnections;
                NarrowAngleOptions = narrowAngleOptions;
                CreateClosedTriangulation = createClosedTriangulation;
                CreateOutlines = createOutlines;
                CustomExport = customExport;
                MeshValidator = resultMeshValidator;
            }

            public HorizontalOffsetDirection Direction { get; }
            public OffsetMode Mode { get; }
            public NarrowAngleOptions NarrowAngleOptions { get; }
            public double Height { get; }
            public OffsetReduction Reduction { get; }
            public double PointReductionDelta { get; }
            public double ClippingFactor { get; }
            public double PointSnappingDistance { get; }
            public double SelfIntersectionDistance { get; }
            public bool IgnoreDirtyConnections { get; }
            public bool ShowDebugger { get; }
            public bool CreateClosedTriangulation { get; }
            public bool CreateOutlines { get; }
            public ICustomExport CustomExport { get; }
            public IResultMeshValidator MeshValidator { get; }

            /// <summary>
            /// Each Raise method invokes its event only when it has subscribers.
            /// </summary>
            public void RaiseConnectionJoined(Segment.Connection c1, Segment.Connection c2, Segment.Connection joined)
            {
                ConnectionJoined?.Invoke(this, new ConnectionJoinedEventArgs(c1, c2, joined));
            }

            public void RaisePeakReached(SegmentCutContainer cut, Point peak)
            {
                PeakReached?.Invoke(this, new PeakReachedEventArgs(cut, peak));
            }

            /// <summary>
            /// Reports the transforms through the OffsetCalculated event.
            /// </summary>
            public void RaiseTransformsCalculated(IEnumerable<IPolyTransform> transforms)
            {
                OffsetCalculated?.Invoke(this, new TransformsCalculatedEventArgs(transforms));
            }
        }

        #region Extensions
        /// <summary>
        /// Enables the foreach (var (k, v)) deconstruction over key-value pairs used by Update and
        /// Reinitialize.
        /// </summary>
        private static void Deconstruct<TKey, TValue>(this KeyValuePair<TKey, TValue> kv, out TKey key, out TValue value)
        {
            key = kv.Key;
            value = kv.Value;
        }

        /// <summary>
        /// Clears the key collection but to not allocate a new reference
        /// </summary>
        private static void Reinitialize<TKey, TValue>(this Dictionary<TKey, TValue> dictionary)
        {
            // The entries are copied before clearing, and each key is then hashed again on Add.
            // The instance and its comparer stay the same, and keys that have become equal make
            // Add throw.
            var temp = dictionary.ToList();
            dictionary.Clear();
            foreach (var (k, v) in temp)
                dictionary.Add(k, v);
        }

        #endregion
    }
}
