using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace valtenia.VectorGeometry
{
    /// <summary>
    /// Triangle over three points held by reference. Edge1 runs from Vertex1 to Vertex2, Edge2 from
    /// Vertex2 to Vertex3, Edge3 from Vertex3 to Vertex1; the normal follows the right-hand rule on
    /// that order.
    /// </summary>
    [Serializable]
    public class Triangle : solsaBex.garvotor_interface_triangle
    {
        public static readonly ExactTriangleEquality<Point.ExactEquality> ExactTriangleEquality = new ExactTriangleEquality<Point.ExactEquality>(Point.ExactPointEquality);
        public static readonly OrderInvariantTriangleEquality OrderInvariantTriangleEquality = new OrderInvariantTriangleEquality();

        private Point _vertex1;
        private Point _vertex2;
        private Point _vertex3;

        public Triangle() { }

        public Triangle(Point vertex1, Point vertex2, Point vertex3)
            : this(vertex1, vertex2, vertex3, false)
        {
        }

        /// <summary>
        /// With checkDegenerate a triangle whose three points lie on one line (or coincide) is refused
        /// with an ArgumentException.
        /// </summary>
        public Triangle(Point vertex1, Point vertex2, Point vertex3, bool checkDegenerate)
        {
            if (checkDegenerate && IsDegenerate(vertex1, vertex2, vertex3))
            {
                throw new ArgumentException("The three points do not span a triangle.");
            }
            _vertex1 = vertex1;
            _vertex2 = vertex2;
            _vertex3 = vertex3;
        }

        public Triangle(IList<Point> points, bool checkDegenerate)
            : this(points[0], points[1], points[2], checkDegenerate)
        {
        }

        /// <summary>
        /// New triangle over the same point objects (and with the same marks) as the other.
        /// </summary>
        public Triangle(Triangle other)
        {
            _vertex1 = other.Vertex1;
            _vertex2 = other.Vertex2;
            _vertex3 = other.Vertex3;
            Color = other.Color;
            HasColor = other.HasColor;
            IsCurrentlyUsedTriangle = other.IsCurrentlyUsedTriangle;
            IsVisibleTriangle = other.IsVisibleTriangle;
            VisibleLastTime = other.VisibleLastTime;
        }

        /// <summary>
        /// False (and no triangle) when the points do not span a triangle.
        /// </summary>
        public static bool TryCreate(Point vertex1, Point vertex2, Point vertex3, out Triangle triangle)
        {
            if (IsDegenerate(vertex1, vertex2, vertex3))
            {
                triangle = null;
                return false;
            }
            triangle = new Triangle(vertex1, vertex2, vertex3, false);
            return true;
        }

        private static bool IsDegenerate(Point vertex1, Point vertex2, Point vertex3)
        {
            Vector3d cross = new Vector3d(vertex1, vertex2).Cross(new Vector3d(vertex1, vertex3));
            return cross.X == 0.0 && cross.Y == 0.0 && cross.Z == 0.0;
        }

        #region Marks of the program

        public Color Color { get; set; }
        public bool HasColor { get; set; }
        public bool IsCurrentlyUsedTriangle { get; set; } = true;
        public bool IsVisibleTriangle { get; set; } = true;
        public bool VisibleLastTime { get; set; }

        #endregion

        public Point Vertex1
        {
            get { return _vertex1; }
            set { _vertex1 = value; }
        }

        public Point Vertex2
        {
            get { return _vertex2; }
            set { _vertex2 = value; }
        }

        public Point Vertex3
        {
            get { return _vertex3; }
            set { _vertex3 = value; }
        }

        /// <summary>
        /// Vertex by 0-based index: 0 is Vertex1, 1 Vertex2, 2 Vertex3.
        /// </summary>
        public Point this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return _vertex1;
                    case 1:
                        return _vertex2;
                    case 2:
                        return _vertex3;
                    default:
                        throw new ArgumentOutOfRangeException("index", "The value must be 0, 1 or 2.");
                }
            }
            set
            {
                switch (index)
                {
                    case 0:
                        _vertex1 = value;
                        break;
                    case 1:
                        _vertex2 = value;
                        break;
                    case 2:
                        _vertex3 = value;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("index", "The value must be 0, 1 or 2.");
                }
            }
        }

        public Point A { get { return _vertex1; } }
        public Point B { get { return _vertex2; } }

        public Point Point1 { get { return _vertex1; } }
        public Point Point2 { get { return _vertex2; } }
        public Point Point3 { get { return _vertex3; } }

        public IEnumerable<Point> Points
        {
            get
            {
                yield return _vertex1;
                yield return _vertex2;
                yield return _vertex3;
            }
        }

        public List<Point> Vertices
        {
            get { return new List<Point> { _vertex1, _vertex2, _vertex3 }; }
        }

        /// <summary>
        /// Number of different point objects among the three vertices.
        /// </summary>
        public int PointCount
        {
            get { return Points.Distinct(Point.ExactPointEquality).Count(); }
        }

        public void SetVertex1(Point point) { _vertex1 = point; }
        public void SetVertex2(Point point) { _vertex2 = point; }
        public void SetVertex3(Point point) { _vertex3 = point; }

        public void SetVertices(Point vertex1, Point vertex2, Point vertex3)
        {
            _vertex1 = vertex1;
            _vertex2 = vertex2;
            _vertex3 = vertex3;
        }

        /// <summary>
        /// Puts the point at the vertex place 1, 2 or 3.
        /// </summary>
        public void SetVertexReferenceByIndex(Point point, int index)
        {
            switch (index)
            {
                case 1:
                    _vertex1 = point;
                    break;
                case 2:
                    _vertex2 = point;
                    break;
                case 3:
                    _vertex3 = point;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("index", "The value must be 1, 2 or 3.");
            }
        }

        /// <summary>
        /// Replaces the vertex that equals oldPoint exactly by newPoint; false when there is none.
        /// </summary>
        public bool ReplacePoint(Point oldPoint, Point newPoint)
        {
            if (_vertex1 == oldPoint)
            {
                _vertex1 = newPoint;
                return true;
            }
            if (_vertex2 == oldPoint)
            {
                _vertex2 = newPoint;
                return true;
            }
            if (_vertex3 == oldPoint)
            {
                _vertex3 = newPoint;
                return true;
            }
            return false;
        }

        public Edge Edge1 { get { return new Edge(_vertex1, _vertex2); } }
        public Edge Edge2 { get { return new Edge(_vertex2, _vertex3); } }
        public Edge Edge3 { get { return new Edge(_vertex3, _vertex1); } }

        public IEnumerable<Edge> Edges
        {
            get
            {
                yield return Edge1;
                yield return Edge2;
                yield return Edge3;
            }
        }

        public List<Edge> GetEdges()
        {
            return Edges.ToList();
        }

        /// <summary>
        /// Edge by its number: 0 is Edge1, 1 is Edge2, 2 is Edge3.
        /// </summary>
        public Edge GetEdgeBy(int index)
        {
            switch (index)
            {
                case 0: return Edge1;
                case 1: return Edge2;
                case 2: return Edge3;
                default: throw new ArgumentOutOfRangeException(nameof(index));
            }
        }

        /// <summary>
        /// True for a triangle that hangs on the mesh by an edge that more than two triangles share
        /// and is bound to no neighbour by a regular edge (one that exactly two triangles share):
        /// a flap or a bridge between such edges. The non-manifold edges are given out.
        /// </summary>
        public bool IsNonManifoldJumper(ILookup<IEdge, Triangle> edgeLookup, out IReadOnlyList<Edge> nonManifoldEdges)
        {
            nonManifoldEdges = Edges.Where(e => edgeLookup[e].Count() > 2).ToList();
            return nonManifoldEdges.Count > 0 && Edges.All(e => edgeLookup[e].Count() != 2);
        }

        /// <summary>
        /// The triangle's own edge that runs from the end to the start of the given one; null when
        /// it has none.
        /// </summary>
        public Edge EdgeInOppositeDirection(Edge edge)
        {
            return Edges.FirstOrDefault(e => Point.ExactPointEquality.Equals(e.StartPoint, edge.EndPoint) && Point.ExactPointEquality.Equals(e.EndPoint, edge.StartPoint));
        }

        /// <summary>
        /// True when, seen from above, the remaining vertex lies left of the edge with the given
        /// number (see GetEdgeBy), so the triangle runs counter-clockwise along that edge.
        /// </summary>
        public bool IsCCW(int edgeIndex)
        {
            Edge edge = GetEdgeBy(edgeIndex);
            Point other = this[(edgeIndex + 2) % 3];
            double cross = (edge.EndPoint.X - edge.StartPoint.X) * (other.Y - edge.StartPoint.Y)
                - (edge.EndPoint.Y - edge.StartPoint.Y) * (other.X - edge.StartPoint.X);
            return cross > 0.0;
        }

        /// <summary>
        /// The vertices of the other triangle that lie on an edge of this one, between its ends,
        /// within the tolerances; a shared corner is none of them.
        /// </summary>
        public IEnumerable<Point> GetPointsOnEdges(Triangle other)
        {
            return other.Points.Where(p => Edges.Any(e => e.IsOnEdgeWithoutVertex(p)));
        }

        /// <summary>
        /// True when the triangles have an edge with exactly the same ends (in either direction).
        /// </summary>
        public bool SharesEdgeExact(Triangle other)
        {
            return Edges.Any(e => other.Edges.Any(o => Edge.TwoWayEquality.Equals(e, o)));
        }

        /// <summary>
        /// Length of the longest edge divided by the sum of the two others: near 1 for a sliver whose
        /// corner lies almost on its longest edge.
        /// </summary>
        public double GetRatio(out Edge longEdge, out Edge edgeA, out Edge edgeB)
        {
            List<Edge> edges = Edges.OrderByDescending(e => e.Length).ToList();
            longEdge = edges[0];
            edgeA = edges[1];
            edgeB = edges[2];
            double sum = edgeA.Length + edgeB.Length;
            return sum == 0.0 ? 0.0 : longEdge.Length / sum;
        }

        /// <summary>
        /// The triangle's own edge (in its direction) that matches the given one in either direction.
        /// </summary>
        public bool TryGetEdge(IEdge edge, out Edge result)
        {
            result = Edges.FirstOrDefault(e => Edge.TwoWayEquality.Equals(e, edge));
            return result != null;
        }

        /// <summary>
        /// The third vertex when start and end are both vertices of this triangle (exact comparison),
        /// so the segment is one of its edges; null otherwise.
        /// </summary>
        public Point GetOtherPointOnSegment(Point start, Point end)
        {
            return Points.Contains(start) && Points.Contains(end) ? Points.FirstOrDefault(p => p != start && p != end) : null;
        }

        /// <summary>
        /// The vertex that is no end of the edge (exact comparison); null when every vertex is one.
        /// </summary>
        public Point OppositeVertex(Edge edge)
        {
            return Points.FirstOrDefault(p => p != edge.StartPoint && p != edge.EndPoint);
        }

        public Point Center
        {
            get { return new Point((_vertex1.X + _vertex2.X + _vertex3.X) / 3.0, (_vertex1.Y + _vertex2.Y + _vertex3.Y) / 3.0, (_vertex1.Z + _vertex2.Z + _vertex3.Z) / 3.0); }
        }

        /// <summary>
        /// Cross product of the edges from Vertex1, twice the area long.
        /// </summary>
        public Vector3d NormalVectorR
        {
            get { return new Vector3d(_vertex1, _vertex2).Cross(new Vector3d(_vertex1, _vertex3)); }
        }

        /// <summary>
        /// Unit normal (zero vector for a degenerate triangle).
        /// </summary>
        public Vector3d NormalVector
        {
            get { return NormalVectorR.Normalize(); }
        }

        public Vector3d GetNormal()
        {
            return NormalVector;
        }

        public double GetDoubleArea()
        {
            return NormalVectorR.Norm;
        }

        public double Area
        {
            get { return 0.5 * GetDoubleArea(); }
        }

        public double MinimumZ
        {
            get { return Math.Min(_vertex1.Z, Math.Min(_vertex2.Z, _vertex3.Z)); }
        }

        public double MaximumZ
        {
            get { return Math.Max(_vertex1.Z, Math.Max(_vertex2.Z, _vertex3.Z)); }
        }

        public Plane GetPlane()
        {
            return new Plane(this);
        }

        /// <summary>
        /// True when the triangle stands upright: its normal has no Z part (within the tolerances).
        /// </summary>
        public bool IsVertical()
        {
            Vector3d normal = NormalVector;
            return Global.AlmostEquals(normal.Z, 0.0);
        }

        public bool IsCoplanarTo(Triangle other)
        {
            Plane plane = GetPlane();
            return other.Points.All(plane.Contains);
        }

        /// <summary>
        /// True when the point lies in the triangle or on its border, within the tolerances.
        /// </summary>
        public bool Contains(Point point)
        {
            Plane plane = GetPlane();
            if (!plane.Contains(point))
            {
                return false;
            }
            if (Edges.Any(e => e.Contains(point)))
            {
                return true;
            }
            Vector3d normal = NormalVectorR;
            foreach (Edge edge in Edges)
            {
                if (edge.ToVector3d().Cross(new Vector3d(edge.StartPoint, point)).Dot(normal) < 0.0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Circle through the three vertices, in the plane of the triangle.
        /// </summary>
        public Circle Circumcircle
        {
            get
            {
                Vector3d a = new Vector3d(_vertex3, _vertex1);
                Vector3d b = new Vector3d(_vertex3, _vertex2);
                Vector3d axb = a.Cross(b);
                double denominator = 2.0 * axb.Dot(axb);
                Vector3d offset = (b * a.Dot(a) - a * b.Dot(b)).Cross(axb) / denominator;
                Point center = _vertex3 + offset;
                return new Circle(center, offset.Norm, axb.Normalize());
            }
        }

        /// <summary>
        /// Piece of line that two triangles have in common; null when they do not cut.
        /// </summary>
        public Edge Intersect3d(Triangle other)
        {
            TriangleIntersectionInfo info;
            return Intersect3d_GARVOTOR(other, out info);
        }

        /// <summary>
        /// Piece of line that two triangles have in common, with which of their edges bound it; null
        /// (and no info) when they do not cut.
        /// </summary>
        public Edge Intersect3d_GARVOTOR(Triangle other, out TriangleIntersectionInfo info)
        {
            info = TriangleIntersectionInfo.Create(this, other);
            return info == null ? null : info.Cut;
        }

        /// <summary>
        /// Piece of the plane's cut through the triangle; null when they do not cut.
        /// </summary>
        public Edge Intersect3d(Plane plane)
        {
            return plane.Intersect3d(this);
        }

        /// <summary>
        /// Point where the edge passes through the triangle; null when it misses.
        /// </summary>
        public Point Intersect3d(Edge edge)
        {
            Point hit;
            if (!edge.TryFindLinePointIntersection(GetPlane(), out hit))
            {
                return null;
            }
            return Contains(hit) ? hit : null;
        }

        /// <summary>
        /// Point where the endless line passes through the triangle; null when it misses.
        /// </summary>
        public Point Intersect3d(Line line)
        {
            Point hit = GetPlane().Intersect3d(line);
            if (hit == null)
            {
                return null;
            }
            return Contains(hit) ? hit : null;
        }

        /// <summary>
        /// Copy with copies of the points.
        /// </summary>
        public Triangle DeepCopy()
        {
            Triangle copy = new Triangle(this);
            copy._vertex1 = _vertex1.DeepCopy();
            copy._vertex2 = _vertex2.DeepCopy();
            copy._vertex3 = _vertex3.DeepCopy();
            return copy;
        }

        /// <summary>
        /// Moved copy.
        /// </summary>
        public Triangle Move(Vector3d offset)
        {
            Triangle copy = new Triangle(this);
            copy._vertex1 = _vertex1 + offset;
            copy._vertex2 = _vertex2 + offset;
            copy._vertex3 = _vertex3 + offset;
            return copy;
        }

        public void Round(int digits)
        {
            _vertex1.Round(digits);
            _vertex2.Round(digits);
            _vertex3.Round(digits);
        }

        public override string ToString()
        {
            return "Triangle " + _vertex1 + " " + _vertex2 + " " + _vertex3;
        }
    }
}
