using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;

namespace valtenia.ComputationalGeometry
{
    /// <summary>
    /// Delaunay triangulation of TriangulationPoints in plan view (Z is carried along), built by
    /// randomized incremental insertion with a history graph (DAG) for point location. The start
    /// triangle uses the highest point and two symbolic points far outside (superPoint1 to the lower
    /// right, superPoint2 to the upper left); their tests follow the lexicographic order of the points
    /// (Y, then X), so no large coordinates enter the arithmetic. Points that repeat an earlier point in
    /// X and Y are left out. The triangles hold the point objects of TriangulationPoints.
    /// </summary>
    public class DelaunayTriangulation2d
    {
        private PointSet _triangulationPoints = new PointSet();
        private Node _root;

        // Symbolic points; their coordinates are NaN, so no X/Y comparison ever matches them.
        private readonly Point _superPoint1 = new Point(double.NaN, double.NaN, double.NaN);
        private readonly Point _superPoint2 = new Point(double.NaN, double.NaN, double.NaN);

        /// <summary>
        /// Triangles of the current triangulation (may still hold nodes that were replaced; those have
        /// children and are skipped).
        /// </summary>
        internal List<Node> leafList = new List<Node>();

        public DelaunayTriangulation2d()
        {
        }

        public PointSet TriangulationPoints
        {
            get { return _triangulationPoints; }
            set { _triangulationPoints = value; }
        }

        /// <summary>
        /// Builds the triangulation; with doStandardRandomization the points are inserted in random
        /// order, else in the order of TriangulationPoints.
        /// </summary>
        public void Triangulate(bool doStandardRandomization = true)
        {
            leafList = new List<Node>();
            _root = null;
            if (_triangulationPoints == null || _triangulationPoints.Count == 0)
            {
                return;
            }
            if (!FloatingPointFilter.isInitialized)
            {
                FloatingPointFilter.Initialize();
            }
            List<Point> points = _triangulationPoints.Where(p => p != null).ToList();
            int highestIndex = 0;
            for (int i = 1; i < points.Count; i++)
            {
                if (IsHigher(points[i], points[highestIndex]))
                {
                    highestIndex = i;
                }
            }
            Point highest = points[highestIndex];
            points.RemoveAt(highestIndex);
            if (doStandardRandomization)
            {
                for (int i = points.Count - 1; i > 0; i--)
                {
                    int j = RandomGenerator.Next(i + 1);
                    Point hp = points[i];
                    points[i] = points[j];
                    points[j] = hp;
                }
            }
            // Counterclockwise: highest point, upper-left symbolic point, lower-right symbolic point.
            _root = new Node(new FastTriangle(highest, _superPoint2, _superPoint1));
            leafList.Add(_root);
            foreach (Point p in points)
            {
                InsertPoint(p);
            }
            leafList = leafList.Where(n => n.IsLeaf).ToList();
        }

        /// <summary>
        /// Triangles of the triangulation without the symbolic points, counterclockwise. The exact
        /// orientation tests decide what is a triangle: a sliver whose floating-point cross product
        /// comes out zero (a cut point a rounding error off the line through two others) is kept.
        /// </summary>
        public List<Triangle> GetTriangles()
        {
            List<Triangle> result = new List<Triangle>();
            foreach (Node node in leafList)
            {
                FastTriangle t = node.Triangle;
                if (!node.IsLeaf || IsSuper(t.Vertex1) || IsSuper(t.Vertex2) || IsSuper(t.Vertex3))
                {
                    continue;
                }
                result.Add(new Triangle(t.Vertex1, t.Vertex2, t.Vertex3, false));
            }
            return result;
        }

        /// <summary>
        /// Current triangles that have the point (same X and Y) as a vertex.
        /// </summary>
        internal List<Node> GetIncidentNodes(Point point)
        {
            List<Node> result = new List<Node>();
            Node start = Locate(point);
            if (start == null || !start.Triangle.HasVertexXY(point))
            {
                return result;
            }
            // Walks around the vertex from one triangle to the next over the neighbour links.
            Queue<Node> queue = new Queue<Node>();
            HashSet<Node> visited = new HashSet<Node> { start };
            queue.Enqueue(start);
            while (queue.Count > 0)
            {
                Node node = queue.Dequeue();
                result.Add(node);
                foreach (Node neighbor in node.Neighbors())
                {
                    if (neighbor != null && neighbor.IsLeaf && !visited.Contains(neighbor) && neighbor.Triangle.HasVertexXY(point))
                    {
                        visited.Add(neighbor);
                        queue.Enqueue(neighbor);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The vertex of second that is not a vertex of first.
        /// </summary>
        internal Point UncontainedPoint(FastTriangle first, FastTriangle second)
        {
            if (!HasVertex(first, second.Vertex1))
            {
                return second.Vertex1;
            }
            if (!HasVertex(first, second.Vertex2))
            {
                return second.Vertex2;
            }
            return second.Vertex3;
        }

        /// <summary>
        /// Points the neighbour's link across the edge it shares with newNode at newNode.
        /// </summary>
        internal void UpdateNeighbor(Node newNode, Node neighbor)
        {
            if (neighbor == null)
            {
                return;
            }
            FastTriangle t = neighbor.Triangle;
            if (!HasVertex(newNode.Triangle, t.Vertex1))
            {
                neighbor.Neighbor1 = newNode;
            }
            else if (!HasVertex(newNode.Triangle, t.Vertex2))
            {
                neighbor.Neighbor2 = newNode;
            }
            else if (!HasVertex(newNode.Triangle, t.Vertex3))
            {
                neighbor.Neighbor3 = newNode;
            }
        }

        /// <summary>
        /// Hangs newNode under the replaced triangles in the history graph.
        /// </summary>
        internal void AddNodeToDAG(Node newNode, Node parent1, Node parent2)
        {
            if (parent1 != null)
            {
                parent1.Children.Add(newNode);
            }
            if (parent2 != null && parent2 != parent1)
            {
                parent2.Children.Add(newNode);
            }
        }

        #region Insertion

        private void InsertPoint(Point point)
        {
            Node node = Locate(point);
            if (node == null)
            {
                return;
            }
            FastTriangle t = node.Triangle;
            if (SamePoint(t.Vertex1, point) || SamePoint(t.Vertex2, point) || SamePoint(t.Vertex3, point))
            {
                // A repeat of an existing point in X and Y is left out.
                return;
            }
            int o1 = Orientation(t.Vertex2, t.Vertex3, point);
            int o2 = Orientation(t.Vertex3, t.Vertex1, point);
            int o3 = Orientation(t.Vertex1, t.Vertex2, point);
            if (o1 == 0)
            {
                SplitOnEdge(node, 1, point);
            }
            else if (o2 == 0)
            {
                SplitOnEdge(node, 2, point);
            }
            else if (o3 == 0)
            {
                SplitOnEdge(node, 3, point);
            }
            else
            {
                SplitInside(node, point);
            }
        }

        /// <summary>
        /// Walks down the history graph to the current triangle that holds the point.
        /// </summary>
        private Node Locate(Point point)
        {
            Node node = _root;
            while (node != null && !node.IsLeaf)
            {
                Node next = null;
                foreach (Node child in node.Children)
                {
                    if (Contains(child.Triangle, point))
                    {
                        next = child;
                        break;
                    }
                }
                node = next;
            }
            return node;
        }

        private bool Contains(FastTriangle t, Point point)
        {
            return Orientation(t.Vertex1, t.Vertex2, point) >= 0
                && Orientation(t.Vertex2, t.Vertex3, point) >= 0
                && Orientation(t.Vertex3, t.Vertex1, point) >= 0;
        }

        private void SplitInside(Node node, Point point)
        {
            FastTriangle t = node.Triangle;
            Node n1 = new Node(new FastTriangle(point, t.Vertex2, t.Vertex3));
            Node n2 = new Node(new FastTriangle(point, t.Vertex3, t.Vertex1));
            Node n3 = new Node(new FastTriangle(point, t.Vertex1, t.Vertex2));
            n1.Neighbor1 = node.Neighbor1;
            n1.Neighbor2 = n2;
            n1.Neighbor3 = n3;
            n2.Neighbor1 = node.Neighbor2;
            n2.Neighbor2 = n3;
            n2.Neighbor3 = n1;
            n3.Neighbor1 = node.Neighbor3;
            n3.Neighbor2 = n1;
            n3.Neighbor3 = n2;
            foreach (Node n in new[] { n1, n2, n3 })
            {
                UpdateNeighbor(n, n.Neighbor1);
                AddNodeToDAG(n, node, null);
                leafList.Add(n);
            }
            Legalize(n1);
            Legalize(n2);
            Legalize(n3);
        }

        /// <summary>
        /// The point lies on the edge opposite vertex edgeIndex of the node: the node and its neighbour
        /// across that edge are each split in two.
        /// </summary>
        private void SplitOnEdge(Node node, int edgeIndex, Point point)
        {
            FastTriangle t = node.Triangle;
            Point apex = Vertex(t, edgeIndex);
            Point a = Vertex(t, edgeIndex % 3 + 1);
            Point b = Vertex(t, (edgeIndex + 1) % 3 + 1);
            Node neighbor = node.Neighbors()[edgeIndex - 1];
            // Two triangles of this side: (point, apex, a) and (point, b, apex).
            Node n1 = new Node(new FastTriangle(point, apex, a));
            Node n2 = new Node(new FastTriangle(point, b, apex));
            n1.Neighbor1 = NeighborAcross(node, apex, a);
            n2.Neighbor1 = NeighborAcross(node, b, apex);
            n1.Neighbor3 = n2;
            n2.Neighbor2 = n1;
            List<Node> created = new List<Node> { n1, n2 };
            AddNodeToDAG(n1, node, null);
            AddNodeToDAG(n2, node, null);
            if (neighbor != null)
            {
                Point otherApex = UncontainedPoint(t, neighbor.Triangle);
                // Two triangles of the other side: (point, a, otherApex) and (point, otherApex, b).
                Node n3 = new Node(new FastTriangle(point, a, otherApex));
                Node n4 = new Node(new FastTriangle(point, otherApex, b));
                n3.Neighbor1 = NeighborAcross(neighbor, a, otherApex);
                n4.Neighbor1 = NeighborAcross(neighbor, otherApex, b);
                n1.Neighbor2 = n3;
                n3.Neighbor3 = n1;
                n3.Neighbor2 = n4;
                n4.Neighbor3 = n3;
                n4.Neighbor2 = n2;
                n2.Neighbor3 = n4;
                AddNodeToDAG(n3, neighbor, null);
                AddNodeToDAG(n4, neighbor, null);
                created.Add(n3);
                created.Add(n4);
            }
            foreach (Node n in created)
            {
                UpdateNeighbor(n, n.Neighbor1);
                leafList.Add(n);
            }
            foreach (Node n in created)
            {
                Legalize(n);
            }
        }

        /// <summary>
        /// Vertex1 of the node is the new point; the edge opposite it (Edge1) is flipped when it is not
        /// locally Delaunay, and the two edges that then face the point are checked in turn.
        /// </summary>
        private void Legalize(Node node)
        {
            Stack<Node> stack = new Stack<Node>();
            stack.Push(node);
            while (stack.Count > 0)
            {
                Node current = stack.Pop();
                if (!current.IsLeaf)
                {
                    continue;
                }
                Node neighbor = current.Neighbor1;
                if (neighbor == null || !neighbor.IsLeaf)
                {
                    continue;
                }
                FastTriangle t = current.Triangle;
                Point point = t.Vertex1;
                Point a = t.Vertex2;
                Point b = t.Vertex3;
                Point other = UncontainedPoint(t, neighbor.Triangle);
                if (IsLegal(a, b, point, other))
                {
                    continue;
                }
                Node n1 = new Node(new FastTriangle(point, a, other));
                Node n2 = new Node(new FastTriangle(point, other, b));
                n1.Neighbor1 = NeighborAcross(neighbor, a, other);
                n1.Neighbor2 = n2;
                n1.Neighbor3 = current.Neighbor3;
                n2.Neighbor1 = NeighborAcross(neighbor, other, b);
                n2.Neighbor2 = current.Neighbor2;
                n2.Neighbor3 = n1;
                UpdateNeighbor(n1, n1.Neighbor1);
                UpdateNeighbor(n1, n1.Neighbor3);
                UpdateNeighbor(n2, n2.Neighbor1);
                UpdateNeighbor(n2, n2.Neighbor2);
                AddNodeToDAG(n1, current, neighbor);
                AddNodeToDAG(n2, current, neighbor);
                leafList.Add(n1);
                leafList.Add(n2);
                stack.Push(n1);
                stack.Push(n2);
            }
        }

        /// <summary>
        /// Edge a-b between the triangles (a, b, point) and (b, a, other) is legal when other is not
        /// inside the circle through a, b, point; with symbolic points it is legal when the four points
        /// do not form a convex quadrilateral, else the rule of the smaller index decides (real points
        /// 0, superPoint1 -1, superPoint2 -2).
        /// </summary>
        private bool IsLegal(Point a, Point b, Point point, Point other)
        {
            int ia = Index(a), ib = Index(b), ip = Index(point), io = Index(other);
            if (ia == 0 && ib == 0 && ip == 0 && io == 0)
            {
                // (point, a, b) runs counterclockwise.
                return Predicate.InCircle(point, a, b, other) <= 0.0;
            }
            // Only a convex quadrilateral can be flipped.
            if (Orientation(a, other, point) <= 0 || Orientation(other, b, point) <= 0)
            {
                return true;
            }
            return Math.Min(ip, io) < Math.Min(ia, ib);
        }

        #endregion

        #region Helpers

        private int Index(Point p)
        {
            if (ReferenceEquals(p, _superPoint1))
            {
                return -1;
            }
            if (ReferenceEquals(p, _superPoint2))
            {
                return -2;
            }
            return 0;
        }

        private bool IsSuper(Point p)
        {
            return ReferenceEquals(p, _superPoint1) || ReferenceEquals(p, _superPoint2);
        }

        /// <summary>
        /// Lexicographic order: higher Y, or the same Y and higher X.
        /// </summary>
        private static bool IsHigher(Point p, Point q)
        {
            return p.Y > q.Y || (p.Y == q.Y && p.X > q.X);
        }

        /// <summary>
        /// Sign of the orientation of the real point q against the directed line from a to b: 1 on the
        /// left, -1 on the right, 0 on the line; a and b may be symbolic points.
        /// </summary>
        private int Orientation(Point a, Point b, Point q)
        {
            bool superA = IsSuper(a);
            bool superB = IsSuper(b);
            if (!superA && !superB)
            {
                return Math.Sign(Predicate.Orient2d_exact(a, b, q));
            }
            if (superA && superB)
            {
                return ReferenceEquals(a, _superPoint2) ? 1 : -1;
            }
            if (SamePoint(superA ? b : a, q))
            {
                return 0;
            }
            if (superB)
            {
                bool higher = IsHigher(q, a);
                // Lower right point: left of a -> p-1 when q is higher than a; upper left point: when lower.
                return ReferenceEquals(b, _superPoint1) ? (higher ? 1 : -1) : (higher ? -1 : 1);
            }
            bool qHigher = IsHigher(q, b);
            return ReferenceEquals(a, _superPoint1) ? (qHigher ? -1 : 1) : (qHigher ? 1 : -1);
        }

        private bool SamePoint(Point p, Point q)
        {
            if (ReferenceEquals(p, q))
            {
                return true;
            }
            if (IsSuper(p) || IsSuper(q))
            {
                return false;
            }
            return p.X == q.X && p.Y == q.Y;
        }

        private bool HasVertex(FastTriangle t, Point p)
        {
            return SamePoint(t.Vertex1, p) || SamePoint(t.Vertex2, p) || SamePoint(t.Vertex3, p);
        }

        private static Point Vertex(FastTriangle t, int index)
        {
            switch (index)
            {
                case 1:
                    return t.Vertex1;
                case 2:
                    return t.Vertex2;
                default:
                    return t.Vertex3;
            }
        }

        /// <summary>
        /// The neighbour of the node across its edge p-q.
        /// </summary>
        private Node NeighborAcross(Node node, Point p, Point q)
        {
            FastTriangle t = node.Triangle;
            for (int i = 1; i <= 3; i++)
            {
                Point v = Vertex(t, i);
                if (!SamePoint(v, p) && !SamePoint(v, q))
                {
                    return node.Neighbors()[i - 1];
                }
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Data of a point insertion event.
        /// </summary>
        public class PointInsertionEventArg : EventArgs
        {
        }
    }
}
