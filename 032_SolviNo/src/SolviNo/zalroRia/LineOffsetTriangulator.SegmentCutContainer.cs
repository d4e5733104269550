using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using drareTra;

namespace solvino.zalroRia
{
    public static partial class LineOffsetTriangulator
    {
        /// <summary>
        /// Collects the cuts that the triangles of other segment triangulations make through one
        /// triangle of a segment triangulation, and replaces that triangle by its pieces along them.
        /// </summary>
        public sealed class SegmentCutContainer
        {
            private readonly List<Edge> _cutsWithOthers = new List<Edge>();
            private IReadOnlyList<Edge> _cuts = Array.Empty<Edge>();
            private PointSnappingTree _pointLookup;
            private Triangle[] _subTriangles;

            public SegmentCutContainer(SegmentTriangulation segmentTriangulation, Triangle relevantTriangle)
            {
                SegmentTriangulation = segmentTriangulation ?? throw new ArgumentNullException(nameof(segmentTriangulation));
                RelevantTriangle = relevantTriangle ?? throw new ArgumentNullException(nameof(relevantTriangle));
            }

            public SegmentTriangulation SegmentTriangulation { get; }

            /// <summary>
            /// The triangle that is cut; it is replaced by SubTriangles.
            /// </summary>
            public Triangle RelevantTriangle { get; }

            /// <summary>
            /// The cut edges as found with the triangles of other segments.
            /// </summary>
            public IReadOnlyList<Edge> CutsWithOthers => _cutsWithOthers.AsReadOnly();

            /// <summary>
            /// The cut edges split where they cross each other; empty until FinalizeCuts.
            /// </summary>
            public IReadOnlyList<Edge> Cuts => _cuts;

            public IReadOnlyList<Triangle> SubTriangles => SubdivideTriangulation(_pointLookup).ToArray();

            /// <summary>
            /// The cut lies in both triangles, so both containers get it.
            /// </summary>
            public static void AddCutToPair(SegmentCutContainer first, SegmentCutContainer second, TriangleIntersectionInfo info, Edge cut)
            {
                first._cutsWithOthers.Add(cut);
                second._cutsWithOthers.Add(cut);
            }

            /// <summary>
            /// Called once all cuts are added: cuts that cross inside the triangle are split at the
            /// crossing (a point of the snapping tree), so the subdivision gets constraints that do
            /// not cross.
            /// </summary>
            public void FinalizeCuts(PointSnappingTree pointLookup)
            {
                _pointLookup = pointLookup;
                _subTriangles = null;
                var distinct = _cutsWithOthers.Distinct(Edge.TwoWayEquality).ToList();
                var cuts = new List<Edge>();
                foreach (Edge cut in distinct)
                {
                    var crossings = distinct.Where(other => !ReferenceEquals(other, cut))
                        .Select(other => cut.Intersect3d(other))
                        .Where(p => p != null && cut.IsOnEdgeWithoutVertex(p))
                        .Select(p => pointLookup.GetOrAdd(p, true))
                        .Distinct(Point.ExactPointEquality)
                        .OrderBy(p => p.DistanceTo(cut.StartPoint))
                        .ToList();
                    cuts.AddRange(drareTra.EdgeExtensions.ToEdges(crossings.Prepend(cut.StartPoint).Append(cut.EndPoint).ToList()));
                }
                _cuts = cuts.AsReadOnly();
            }

            /// <summary>
            /// Triangulates the cut triangle with the cuts as inner edges; cut ends on a side of
            /// the triangle split that side. The pieces face the way the triangle faces. If the
            /// triangulation gives nothing, the triangle stays whole.
            /// </summary>
            public IEnumerable<Triangle> SubdivideTriangulation(PointSnappingTree pointLookup)
            {
                if (_subTriangles != null)
                    return _subTriangles;

                var cutPoints = _cuts.SelectMany(c => c.Points).Distinct(Point.ExactPointEquality).ToList();
                var border = new List<Edge>();
                foreach (Edge side in RelevantTriangle.Edges)
                {
                    var onSide = cutPoints.Where(side.IsOnEdgeWithoutVertex).OrderBy(p => p.DistanceTo(side.StartPoint)).ToList();
                    border.AddRange(drareTra.EdgeExtensions.ToEdges(onSide.Prepend(side.StartPoint).Append(side.EndPoint).ToList()));
                }

                var normal = RelevantTriangle.NormalVector;
                var pieces = Triangulate(border, pointLookup, _cuts, plane: RelevantTriangle.GetPlane());
                foreach (Triangle piece in pieces)
                {
                    if (piece.NormalVector.Dot(normal) < 0)
                        piece.InvertNormalVectorByVertexSwitching();
                }

                _subTriangles = pieces.Length > 0 ? pieces : new[] { RelevantTriangle };
                return _subTriangles;
            }
        }
    }
}
