/*
 * Supports cutting triangle meshes. CutResTriangle pairs a triangle with a cut orientation.
 * CutPolyline chains cut edges and exports them as a 3D polyline. CutEdge records an edge shared
 * by two triangle containers, together with its cut type. SeparateTriangles handles both
 * containers in turn. It sorts each container's sub-triangles into a positive volume, a negative
 * volume or a lost volume by orientation. Containers that are already tested are skipped, and
 * unsplit or plane-only containers go to an untouched set. Failures from both containers end up in
 * one list.
 */
using valtenia;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using zalroRia;
using drareTra;
using System;
using System.Collections.Generic;
using System.Linq;

namespace solvino.zalroRia.TriangleCutOperation
{
    using A = garvotor_snake_obf.FA_7B3A41856F80D2B0CDA6523C5EDF6380;

    public class CutResTriangle
    {
        public CutResTriangle(Triangle original)
        {
            InnerTriangle = original;
            // Orientation stays Undefined until the owning container sets it, and an Undefined
            // triangle is routed to the lost volume.
            Orientation = CutOrientation.Undefined;
        }

        public Triangle InnerTriangle { get; protected set; }

        public CutOrientation Orientation { get; set; }

        public void InvertOrientation()
        {
            Orientation = Orientation.Invert();
        }

        public override int GetHashCode()
        {
            // Hashing is order-invariant, so the same three vertices in any order give the same
            // hash.
            return Triangle.OrderInvariantTriangleEquality.GetHashCode(InnerTriangle);
        }
    }

    public class CutPolyline
    {
        private List<CutEdge> _edgeList = new List<CutEdge>();

        public CutPolyline()
        {
        }

        /// <summary>
        /// Each access wraps the list afresh; callers cannot modify it but do see edges added
        /// later.
        /// </summary>
        public IReadOnlyList<CutEdge> EdgeList { get { return _edgeList.AsReadOnly(); } }

        public bool IsClosed()
        {
            // The line counts as closed when the first edge's start equals the last edge's end; an
            // empty list throws here.
            return EdgeList[0].InnerEdge.StartPoint == EdgeList.Last().InnerEdge.EndPoint;
        }

        public void AddEdgeRange(IEnumerable<CutEdge> newEdgeList)
        {
            _edgeList.AddRange(newEdgeList);
        }

        public void ChangeOrientation()
        {
            // Reversing the list alone would leave each edge pointing the old way, so each edge's
            // points are swapped as well: A→B, B→C becomes C→B, B→A.
            _edgeList.Reverse();
            foreach (var edge in _edgeList)
            {
                edge.InnerEdge.SwapPointObjects();
            }
        }

        public GeoObjectPolyline3D GetResultline()
        {
            // Takes each edge's start point plus the last edge's end point, so n edges yield n+1
            // points; a closed line repeats its first point at the end.
            var newPoly = new GeoObjectPolyline3D();

            foreach (var edge in EdgeList)
            {
                newPoly.PL.Add(new GeoPoint3D(edge.InnerEdge.StartPoint));
            }
            newPoly.PL.Add(new GeoPoint3D(EdgeList.Last().InnerEdge.EndPoint));

            return newPoly;
        }
    }

    public class CutEdge : IEdge, IEquatable<CutEdge>
    {
        /// <summary>
        /// Values are powers of two so types can be combined; 4 is unused.
        /// </summary>
        [Flags]
        public enum CutType
        {
            Undefined = 0,
            Default = 1,
            EdgeOnPlane = 2,
            EdgeOnEdgePartial = 8,
            EdgeOnEdgeExact = 0x10,
            CoPlanar = 0x20,
            BorderRelevant = 0x40
        }

        public Edge.EdgeStatus Status = Edge.EdgeStatus.NotDefined;

        public CutEdge(Edge newEdge, CutTriangleContainer ctMain, CutTriangleContainer ctSecond, CutType type)
        {
            InnerEdge = newEdge;
            CutTriangleContainer1 = ctMain;
            CutTriangleContainer2 = ctSecond;
            Type = type;

            // A new edge starts valid; Invalid is only changed by callers.
            Invalid = false;
        }

        public bool Invalid { get; set; }

        public Edge InnerEdge { get; protected set; }

        public IEnumerable<Point> Points => InnerEdge.Points;

        public CutTriangleContainer CutTriangleContainer1 { get; protected set; }

        public CutTriangleContainer CutTriangleContainer2 { get; protected set; }

        public IEnumerable<CutTriangleContainer> CutRiangleContainers
        {
            get
            {
                yield return CutTriangleContainer1;
                yield return CutTriangleContainer2;
            }
        }

        public Point StartPoint => InnerEdge?.StartPoint;

        public Point EndPoint => InnerEdge?.EndPoint;

        public CutType Type { get; }

        public bool HasContainer(CutTriangleContainer container)
        {
            return container == CutTriangleContainer1 || container == CutTriangleContainer2;
        }

        public override string ToString()
        {
            return InnerEdge.ToString();
        }

        private bool SeparateTrianglesPart(CutTriangleContainer currentContainer, VolumeObject3D v1, VolumeObject3D v2, HashSet<Triangle> untouched, VolumeObject3D vLost, out List<CutResTriangle> failed)
        {
            // A container already tested has its triangles handled, so it contributes nothing
            // again and reports success.
            if (currentContainer.IsTested)
            {
                failed = new List<CutResTriangle>();
                return true;
            }

            if (currentContainer.SubTriangles.Count == 1)
            {
                // A single sub-triangle means the container was not split, so its triangle is kept
                // as untouched; the set ignores duplicates.
                var check = untouched.Add(currentContainer.SubTriangles[0].InnerTriangle);
                failed = new List<CutResTriangle>();
                return true;
            }

            // Cut edges are compared in either direction against on-plane edges. If all of them
            // lie on the plane, nothing was really cut, and every sub-triangle stays untouched.
            var plane_uncutted = !currentContainer.CutEdges.Except(currentContainer.EdgesOnPlane, Edge.TwoWayEquality).Any();
            if (plane_uncutted)
            {
                untouched.UnionWith(currentContainer.SubTriangles.Select(s => s.InnerTriangle));
                failed = new List<CutResTriangle>();
                return true;
            }
            // Orientation is assigned first, so the loop below can route each sub-triangle.
            // Triangles that could not be oriented are reported in failed.
            var success = currentContainer.SetTriangleOrientationOnCutline(out failed);

            foreach (var triangle in currentContainer.SubTriangles)
            {
                if (triangle.Orientation == CutOrientation.Positive)
                {
                    AddTri(v1, triangle);
                }
                else if (triangle.Orientation == CutOrientation.Negative)
                {
                    AddTri(v2, triangle);
                }
                else
                {
                    AddTri(vLost, triangle);
                }
            }
            return success;
        }

        public bool SeparateTriangles(VolumeObject3D v1, VolumeObject3D v2, VolumeObject3D v3, VolumeObject3D v4, VolumeObject3D vLost, HashSet<Triangle> untouched1, HashSet<Triangle> untouched2, out List<CutResTriangle> failed)
        {
            var success1 = SeparateTrianglesPart(CutTriangleContainer1, v1, v2, untouched1, vLost, out var failed1);
            var success2 = SeparateTrianglesPart(CutTriangleContainer2, v3, v4, untouched2, vLost, out var failed2);

            // The first failure list is reused and extended with the second.
            failed = failed1;
            failed.AddRange(failed2);

            // The result depends only on the failure count; the success flags of the two parts are
            // not used.
            return failed.Count == 0;
        }

        private void AddTri(VolumeObject3D v, CutResTriangle newNeighb)
        {
            if (newNeighb == null)
            {
                return;
            }

            var group = v._Container.GetStandardSolidgroup();
            var triangle = newNeighb.InnerTriangle;

            // Triangles that fail CheckIsValid are dropped silently. The others go into the
            // volume's standard solid group with a tolerance of 1e-09.
            if (!triangle.CheckIsValid())
            {
                return;
            }
            v._Container.AddTriangle(group, triangle.Vertex1, triangle.Vertex2, triangle.Vertex3, 1e-09);
        }

        public void SwapPointObjects()
        {
            InnerEdge.SwapPointObjects();
        }

        public override int GetHashCode()
        {
            // Only the edge geometry is hashed, which stays consistent with Equals because equal
            // CutEdges also need exactly equal edges.
            return Edge.ExactEdgeEquality.GetHashCode(this);
        }

        public bool Equals(CutEdge other)
        {
            if (other == null)
            {
                // A null argument throws instead of returning false.
                throw new ArgumentNullException(A.Get(27124));
            }
            if (Edge.ExactEdgeEquality.Equals(this, other))
            {
                // The containers must match in the same order, so swapped container pairs are not
                // equal.
                if (CutTriangleContainer1 == other.CutTriangleContainer1)
                {
                    return CutTriangleContainer2 == other.CutTriangleContainer2;
                }
            }
            return false;
        }
    }
}
