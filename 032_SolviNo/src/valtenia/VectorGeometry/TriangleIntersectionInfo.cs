/*
 * Works out where two triangles meet. Each triangle's plane is intersected with the other
 * triangle, and the collinear overlap of the two resulting segments becomes Cut. For each triangle
 * there is a three-slot array indexed by edge. If the overlap is longer than 0.0001 and lies on an
 * edge, that edge's slot gets the whole segment. If not, edges whose intersection point matches an
 * overlap endpoint get a single-point entry. Create returns null when either plane cut or the
 * overlap is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace valtenia.VectorGeometry
{
    public sealed class TriangleIntersectionInfo
    {
        /// <summary>
        /// Slot i belongs to edge i of the first triangle. A null slot means no contact was
        /// recorded for that edge.
        /// </summary>
        private readonly EdgeIntersectionInfo[] _edgeIntersectionsTriangle1;
        private readonly EdgeIntersectionInfo[] _edgeIntersectionsTriangle2;
        private readonly Edge _cut;

        /// <summary>
        /// Only Create builds instances. Both arrays start with every slot null.
        /// </summary>
        private TriangleIntersectionInfo(Edge edge)
        {
            if (edge == null) throw new ArgumentNullException("edge");
            _cut = edge;
            _edgeIntersectionsTriangle1 = new EdgeIntersectionInfo[3];
            _edgeIntersectionsTriangle2 = new EdgeIntersectionInfo[3];
        }

        public Edge Cut { get { return _cut; } }

        /// <summary>
        /// Index 0 gives the first triangle and 1 the second; any other index throws. The live
        /// array is returned, not a copy.
        /// </summary>
        public EdgeIntersectionInfo[] this[int triangleIndex]
        {
            get
            {
                if (triangleIndex < 0 || triangleIndex > 1) { throw new ArgumentOutOfRangeException(triangleIndex.ToString()); }
                if (triangleIndex == 0) { return _edgeIntersectionsTriangle1; }
                return _edgeIntersectionsTriangle2;
            }
        }

        public EdgeIntersectionInfo[] FromT1 { get { return _edgeIntersectionsTriangle1; } }
        public EdgeIntersectionInfo[] FromT2 { get { return _edgeIntersectionsTriangle2; } }

        public static TriangleIntersectionInfo Create(Triangle t1, Triangle t2)
        {
            if (t1 == null) { throw new ArgumentNullException("t1"); }
            if (t2 == null) { throw new ArgumentNullException("t2"); }

            // Does my plane cut through the other triangles plane?
            Point[] intersections1;
            // Slot i of intersections1 is later paired with edge i of t2, and slot i of
            // intersections2 with edge i of t1.
            var planeCut1_2 = t1.GetPlane().Intersect3d(t2, out intersections1);

            Point[] intersections2;
            var planeCut2_1 = t2.GetPlane().Intersect3d(t1, out intersections2);

            // Both triangles lie very close to each other => Overlap
            if (planeCut1_2 == null || planeCut2_1 == null) { return null; }

            Edge.OverlapResult overlapA; // Which points were used for the overlap.
            // The overlap is the segment shared by both plane cuts, and it becomes Cut.
            var overlap = planeCut1_2.CollinearOverlap_GARVOTOR(planeCut2_1, out overlapA);

            // User points are in the same line, but does not actually overlap.
            if (overlap == null) return null;

            var intersects = new TriangleIntersectionInfo(overlap);

            // This is called only between the push at 147 and the pop at 173, so every comparison
            // runs inside that epsilon scope.
            Func<Point, Point, bool> pointEqual = (a,b) => a.Equals(b);

            var anyT1Edge = false;
            var anyT2Edge = false;
            // Only a segment longer than 0.0001 is tested for lying on an edge. A shorter overlap
            // leaves both flags false, so both triangles fall through to the point checks below.
            if (overlap.Length > 0.0001)
            {
                // Push and pop must stay paired so that the 0.0001 tolerance applies only to the
                // Contains tests.
                Global.PushEpsilon(0.0001, 0, "DistanceDependentTriangleInvariantEquality");
                // When no edge matches, FirstOrDefault yields a default tuple with a null Edge and
                // Index 0. The null checks below rely on this.
                var t1Intersections = t1.Edges.Select((Edge, Index) => (Edge: Edge, Index: Index))
                    .FirstOrDefault(t => t.Edge.Contains(overlap));
                var t2Intersections = t2.Edges.Select((Edge, Index) => (Edge: Edge, Index: Index))
                    .FirstOrDefault(t => t.Edge.Contains(overlap));
                Global.PopEpsilon();
                if (t1Intersections.Edge != null)
                {
                    intersects.FromT1[t1Intersections.Index] = new EdgeIntersectionInfo(t1Intersections.Edge, 
                        overlap.StartPoint, 
                        overlap.EndPoint);
                    anyT1Edge = true;
                }
                if (t2Intersections.Edge != null)
                {
                    intersects.FromT2[t2Intersections.Index] = new EdgeIntersectionInfo(t2Intersections.Edge,
                        overlap.StartPoint,
                        overlap.EndPoint);
                    anyT2Edge = true;
                }
            }

            // Both triangles have defined an edge that is in the overlap region.
            if (anyT1Edge && anyT2Edge) return intersects;

            Global.PushEpsilon(0.0001, 0, "DistanceDependentTriangleInvariantEquality");
            // Check for Points.
            for (int i = 0; i < 3; i++)
            {
                // A triangle that got no edge segment records single points instead. An edge gets
                // an entry only when its paired intersection point equals one of the overlap's
                // endpoints.
                if (!anyT1Edge)
                {
                    if (intersections2[i] != null)
                    {
                        if (pointEqual(overlap.StartPoint, intersections2[i]) || pointEqual(overlap.EndPoint, intersections2[i]))
                        {
                            intersects._edgeIntersectionsTriangle1[i] = new EdgeIntersectionInfo(t1.Edges.ElementAt(i), intersections2[i]);
                        }
                    }
                }

                if (!anyT2Edge)
                {
                    if (intersections1[i] != null)
                    {
                        if (pointEqual(overlap.StartPoint, intersections1[i]) || pointEqual(overlap.EndPoint, intersections1[i]))
                        {
                            intersects._edgeIntersectionsTriangle2[i] = new EdgeIntersectionInfo(t2.Edges.ElementAt(i), intersections1[i]);
                        }
                    }
                }
            }
            Global.PopEpsilon();
            return intersects;
        }

        /// <summary>
        /// Holds an edge plus one or two points. A null second point means the contact is a single
        /// point.
        /// </summary>
        public sealed class EdgeIntersectionInfo
        {
            private readonly Point _p1;
            private readonly Point _p2;
            private readonly Edge _onEdge;

            public EdgeIntersectionInfo(Edge onEdge, Point p1, Point p2 = null)
            {
                _onEdge = onEdge ?? throw new ArgumentNullException(nameof(onEdge));
                _p1 = p1 ?? throw new ArgumentNullException(nameof(p1));
                _p2 = p2;
            }

            /// <summary>
            /// Yields p1, then p2 only when it is set, so callers get one point or two.
            /// </summary>
            public IEnumerable<Point> Points
            {
                get
                {
                    yield return _p1;
                    if (_p2 != null) yield return _p2;
                }
            }

            public Edge OnEdge { get { return _onEdge; } }
        }
    }
}
