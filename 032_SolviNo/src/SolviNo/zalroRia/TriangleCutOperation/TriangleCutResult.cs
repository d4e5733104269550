using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using valtenia;
using valtenia.VectorGeometry;
using zalroRia;
using GeometrieManager;
using static solvino.zalroRia.LineOffsetTriangulator;
using JetBrains.Annotations;

namespace solvino.zalroRia.TriangleCutOperation
{
    /// <summary>
    /// Results of cutting mesh 1 against mesh 2. Members named with 1 and 2 come in pairs that
    /// SwapResults exchanges; intersection, union and the shared edge and point sets belong to
    /// neither side and are never swapped.
    /// </summary>
    public class TriangleCutResult
    {

        /// <summary>
        /// !! Remember to swap this too if you need to swap the results !!
        /// </summary>
        private VolumeObject3D _volumeObjectRest1;

        /// <summary>
        /// !! Remember to swap this too if you need to swap the results !!
        /// </summary>
        private VolumeObject3D _volumeObjectRest2;

        /// <summary>
        /// !!! Remember to swap this too if you need to swap the results !!!
        /// </summary>
        private IReadOnlyList<Triangle> _raw1With2;
        /// <summary>
        /// !!! Remember to swap this too if you need to swap the results !!!
        /// </summary>
        private IReadOnlyList<Triangle> _raw2With1;
        /// <summary>
        /// !!! Remember to swap this too if you need to swap the results !!!
        /// </summary>
        private IReadOnlyList<Triangle> _raw1Without2;
        /// <summary>
        /// !!! Remember to swap this too if you need to swap the results !!!
        /// </summary>
        private IReadOnlyList<Triangle> _raw2Without1;
        /// <summary>
        /// !!! Remember to swap this too if you need to swap the results !!!
        /// </summary>
        [NotNull]
        private HashSet<Triangle> _trianglesLeftFrom1;
        /// <summary>
        /// !!! Remember to swap this too if you need to swap the results !!!
        /// </summary>
        [NotNull]
        private HashSet<Triangle> _trianglesLeftFrom2;
        /// <summary>
        /// Snapping tree of cell size 1.0 around the given origin, treating points within 1e-8 as
        /// equal.
        /// </summary>
        [NotNull]
        public PointSnappingTree PointSnapping { get; }

        /// <summary>
        /// ShouldSwapResults only records the request; nothing here swaps, so the caller has to
        /// call SwapResults.
        /// </summary>
        public TriangleCutResult(Point snappingOrigin, bool shouldSwapResults)
        {
            PointSnapping = new PointSnappingTree(1.0, snappingOrigin, 1e-8);
            PolyLines = new List<GeoObjectPolyline3D>();
            CutPolyLines = new List<CutPolyline>();
            CutTriangleContainers = new List<CutTriangleContainer>();
            FailedTriangulationConstraints = new List<FailedTriangle>();
            RawEdges = new List<Edge>();
            AlignedEdges = new List<Edge>();
            TrianglesLeftFrom1 = new HashSet<Triangle>();
            TrianglesLeftFrom2 = new HashSet<Triangle>();
            FailedReassemblyTriangles = new List<Triangle>();
            // Edges on triangle edges compare in either direction, whereas partial-shared and
            // coplanar cuts need exact edge equality, so A-B and B-A count as two entries there.
            CutsOnTriangleEdges = new HashSet<Edge>(Edge.TwoWayEquality);
            CutsOnPartialSharedEgde = new HashSet<Edge>(Edge.ExactEdgeEquality);
            CutsOnCoPlanarTriangles = new HashSet<Edge>(Edge.ExactEdgeEquality);
            CutsOnTrianglePlane = new HashSet<CutEdge>(Edge.TwoWayEquality);
            // Coplanar triangles match whatever the order of their vertices, while the
            // border-point map needs an exact triangle match.
            CoplanarTriangles = new HashSet<Triangle>(Triangle.OrderInvariantTriangleEquality);
            AdditionalBorderPoints = new Dictionary<Triangle, HashSet<Point>>(Triangle.ExactTriangleEquality);
            ShouldSwapResults = shouldSwapResults;
        }

        public string Message { get; set; }

        [NotNull]
        public List<GeoObjectPolyline3D> PolyLines { get; private set; }

        [NotNull]
        public List<CutPolyline> CutPolyLines { get; private set; }

        [NotNull]
        public List<CutTriangleContainer> CutTriangleContainers { get; private set; }

        [NotNull]
        public List<FailedTriangle> FailedTriangulationConstraints { get; private set; }

        [NotNull]
        public List<Edge> RawEdges { get; private set; }

        [NotNull]
        public List<Edge> AlignedEdges { get; private set; }

        /// <summary>
        /// !!! Remember to swap this too if you need to swap the results !!!
        /// </summary>
        [NotNull]
        public HashSet<Triangle> TrianglesLeftFrom1
        {
            get => _trianglesLeftFrom1;
            private set => _trianglesLeftFrom1 = value;
        }
        /// <summary>
        /// !!! Remember to swap this too if you need to swap the results !!!
        /// </summary>
        [NotNull]
        public HashSet<Triangle> TrianglesLeftFrom2
        {
            get => _trianglesLeftFrom2;
            private set => _trianglesLeftFrom2 = value;
        }

        [NotNull]
        public List<Triangle> FailedReassemblyTriangles { get; private set; }

        [NotNull]
        public HashSet<Edge> CutsOnTriangleEdges { get; private set; }

        [NotNull]
        public HashSet<Edge> CutsOnPartialSharedEgde { get; private set; }

        [NotNull]
        public HashSet<Edge> CutsOnCoPlanarTriangles { get; private set; }

        [NotNull]
        public HashSet<CutEdge> CutsOnTrianglePlane { get; private set; }

        [NotNull]
        public HashSet<Triangle> CoplanarTriangles { get; private set; }

        [NotNull]
        public Dictionary<Triangle, HashSet<Point>> AdditionalBorderPoints { get; private set; }

        [CanBeNull]
        public VolumeObject3D VolumeObjectIntersect { get; set; }

        [CanBeNull]
        public VolumeObject3D VolumeObjectUnion { get; set; }

        /// <summary>
        /// !! Remember to swap this too if you need to swap the results !!
        /// </summary>
        [CanBeNull]
        public VolumeObject3D VolumeObjectRest1
        {
            get => _volumeObjectRest1;
            set => _volumeObjectRest1 = value;
        }

        /// <summary>
        /// !! Remember to swap this too if you need to swap the results !!
        /// </summary>
        [CanBeNull]
        public VolumeObject3D VolumeObjectRest2
        {
            get => _volumeObjectRest2;
            set => _volumeObjectRest2 = value;
        }

        /// <summary>
        /// !!! Remember to swap this too if you need to swap the results !!!
        /// </summary>
        [CanBeNull]
        public IReadOnlyList<Triangle> Raw1With2
        {
            get => _raw1With2;
            set => _raw1With2 = value;
        }
        /// <summary>
        /// !!! Remember to swap this too if you need to swap the results !!!
        /// </summary>
        [CanBeNull]
        public IReadOnlyList<Triangle> Raw2With1
        {
            get => _raw2With1;
            set => _raw2With1 = value;
        }
        /// <summary>
        /// !!! Remember to swap this too if you need to swap the results !!!
        /// </summary>
        [CanBeNull]
        public IReadOnlyList<Triangle> Raw1Without2
        {
            get => _raw1Without2;
            set => _raw1Without2 = value;
        }
        /// <summary>
        /// !!! Remember to swap this too if you need to swap the results !!!
        /// </summary>
        [CanBeNull]
        public IReadOnlyList<Triangle> Raw2Without1
        {
            get => _raw2Without1;
            set => _raw2Without1 = value;
        }

        public bool ShouldSwapResults { get; }
        public bool IsSwapped { get; private set; }

        /// <summary>
        /// Exchanges every sided pair through its backing field and toggles IsSwapped, so calling
        /// it twice brings back the starting state. Any new sided member has to be added here too.
        /// </summary>
        public void SwapResults()
        {
            Swap(ref _raw1With2, ref _raw2With1);
            Swap(ref _raw1Without2, ref _raw2Without1);
            Swap(ref _trianglesLeftFrom1, ref _trianglesLeftFrom2);
            Swap(ref _volumeObjectRest1, ref _volumeObjectRest2);
            IsSwapped = !IsSwapped;
        }

        /// <summary>
        /// Always yields four entries in a fixed order: rest 1, rest 2, intersection, union; any of
        /// them may be null.
        /// </summary>
        [NotNull, ItemCanBeNull]
        private IEnumerable<VolumeObject3D> Results
        {
            get
            {
                yield return VolumeObjectRest1;
                yield return VolumeObjectRest2;
                yield return VolumeObjectIntersect;
                yield return VolumeObjectUnion;
            }
        }

        [NotNull]
        public IEnumerable<VolumeObject3D> GetDefinedResults()
        {
            // Results not computed stay null and are left out here, so the sequence may hold
            // anything from zero to four volumes.
            return Results.Where(v => v != null);
        }

        internal static void Swap<T>(ref T a, ref T b)
        {
            T tmp = a;
            a = b;
            b = tmp;
        }


        public sealed class FailedTriangle
        {
            public FailedTriangle(int id, [NotNull] IEnumerable<IEdge> borderEdges,
                [NotNull] IEnumerable<(IEdge edge, Triangle borderTriangle)> innerEdges)
            {
                ID = id;
                // Both lists are copied here, so later changes to the caller's sequences do not
                // reach this record; a null argument throws.
                BorderEdges = borderEdges?.ToList() ?? throw new ArgumentNullException();
                InnerEdges = innerEdges?.ToList() ?? throw new ArgumentNullException();
            }

            public List<IEdge> BorderEdges { get; }
            public List<(IEdge edge, Triangle borderTriangle)> InnerEdges { get; }
            public int ID { get; }
        }
    }
}
