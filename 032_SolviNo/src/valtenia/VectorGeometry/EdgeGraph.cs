using System;
using System.Collections.Generic;
using System.Linq;

namespace valtenia.VectorGeometry
{
    /// <summary>
    /// Connected set of edges as a graph: one EdgeNode per point (points matched exactly), linked by
    /// the edges. FromEdges splits a set of edges into its connected graphs.
    /// </summary>
    public class EdgeGraph
    {
        private readonly Dictionary<Point, EdgeNode> _nodes = new Dictionary<Point, EdgeNode>(Point.ExactPointEquality);
        private readonly Dictionary<Tuple<EdgeNode, EdgeNode>, Edge> _edges = new Dictionary<Tuple<EdgeNode, EdgeNode>, Edge>();

        private EdgeGraph() { }

        /// <summary>
        /// Point of the graph with the edges to its neighbours.
        /// </summary>
        public class EdgeNode
        {
            internal readonly List<Tuple<EdgeNode, Edge>> Links = new List<Tuple<EdgeNode, Edge>>();

            internal EdgeNode(Point point)
            {
                Point = point;
            }

            public Point Point { get; private set; }

            /// <summary>
            /// The first edge at this node.
            /// </summary>
            public Edge Value
            {
                get { return Links.Count == 0 ? null : Links[0].Item2; }
            }

            public int Degree
            {
                get { return Links.Count; }
            }

            public IEnumerable<EdgeNode> Neighbours
            {
                get { return Links.Select(l => l.Item1); }
            }

            /// <summary>
            /// All nodes reachable from this one, depth first, starting here (along a line or loop this
            /// is their order).
            /// </summary>
            public IEnumerable<EdgeNode> Traverse()
            {
                HashSet<EdgeNode> visited = new HashSet<EdgeNode>();
                Stack<EdgeNode> stack = new Stack<EdgeNode>();
                stack.Push(this);
                while (stack.Count > 0)
                {
                    EdgeNode node = stack.Pop();
                    if (!visited.Add(node))
                    {
                        continue;
                    }
                    yield return node;
                    for (int i = node.Links.Count - 1; i >= 0; i--)
                    {
                        if (!visited.Contains(node.Links[i].Item1))
                        {
                            stack.Push(node.Links[i].Item1);
                        }
                    }
                }
            }

            /// <summary>
            /// All edges reachable from this node, each once, in walking order and turned into the
            /// walking direction: along a line or loop they form a chain from this node.
            /// </summary>
            public IEnumerable<Edge> GetAllEdges()
            {
                HashSet<Edge> used = new HashSet<Edge>(ReferenceComparer.Instance);
                Stack<EdgeNode> stack = new Stack<EdgeNode>();
                stack.Push(this);
                HashSet<EdgeNode> seen = new HashSet<EdgeNode>();
                while (stack.Count > 0)
                {
                    EdgeNode node = stack.Pop();
                    seen.Add(node);
                    // Follow unused edges from here as far as they lead.
                    EdgeNode current = node;
                    while (true)
                    {
                        Tuple<EdgeNode, Edge> next = current.Links.FirstOrDefault(l => !used.Contains(l.Item2));
                        if (next == null)
                        {
                            break;
                        }
                        used.Add(next.Item2);
                        yield return Oriented(next.Item2, current.Point);
                        foreach (Tuple<EdgeNode, Edge> other in current.Links)
                        {
                            if (!used.Contains(other.Item2))
                            {
                                stack.Push(current);
                                break;
                            }
                        }
                        current = next.Item1;
                        seen.Add(current);
                    }
                }
            }

            private static Edge Oriented(Edge edge, Point from)
            {
                if (Point.ExactPointEquality.Equals(edge.StartPoint, from))
                {
                    return edge;
                }
                return new Edge(edge.EndPoint, edge.StartPoint);
            }
        }

        private sealed class ReferenceComparer : IEqualityComparer<Edge>
        {
            internal static readonly ReferenceComparer Instance = new ReferenceComparer();

            public bool Equals(Edge x, Edge y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(Edge obj)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
            }
        }

        /// <summary>
        /// Connected graphs of the edges. Edges of zero length and repeats (either direction) are left
        /// out.
        /// </summary>
        public static EdgeGraph[] FromEdges(IEnumerable<IEdge> edges)
        {
            Dictionary<Point, EdgeNode> nodes = new Dictionary<Point, EdgeNode>(Point.ExactPointEquality);
            List<Tuple<EdgeNode, EdgeNode, Edge>> links = new List<Tuple<EdgeNode, EdgeNode, Edge>>();
            HashSet<IEdge> seen = new HashSet<IEdge>(Edge.TwoWayEquality);
            foreach (IEdge iedge in edges)
            {
                if (iedge == null || Point.ExactPointEquality.Equals(iedge.StartPoint, iedge.EndPoint) || !seen.Add(iedge))
                {
                    continue;
                }
                Edge edge = iedge as Edge ?? new Edge(iedge.StartPoint, iedge.EndPoint);
                EdgeNode a = GetNode(nodes, edge.StartPoint);
                EdgeNode b = GetNode(nodes, edge.EndPoint);
                a.Links.Add(Tuple.Create(b, edge));
                b.Links.Add(Tuple.Create(a, edge));
                links.Add(Tuple.Create(a, b, edge));
            }
            Dictionary<EdgeNode, EdgeGraph> graphOf = new Dictionary<EdgeNode, EdgeGraph>();
            List<EdgeGraph> result = new List<EdgeGraph>();
            foreach (EdgeNode node in nodes.Values)
            {
                if (graphOf.ContainsKey(node))
                {
                    continue;
                }
                EdgeGraph graph = new EdgeGraph();
                foreach (EdgeNode member in node.Traverse())
                {
                    graph._nodes[member.Point] = member;
                    graphOf[member] = graph;
                }
                result.Add(graph);
            }
            foreach (Tuple<EdgeNode, EdgeNode, Edge> link in links)
            {
                graphOf[link.Item1]._edges[Tuple.Create(link.Item1, link.Item2)] = link.Item3;
            }
            return result.ToArray();
        }

        private static EdgeNode GetNode(Dictionary<Point, EdgeNode> nodes, Point point)
        {
            EdgeNode node;
            if (!nodes.TryGetValue(point, out node))
            {
                node = new EdgeNode(point);
                nodes.Add(point, node);
            }
            return node;
        }

        /// <summary>
        /// The edges of the graph by their two nodes.
        /// </summary>
        public Dictionary<Tuple<EdgeNode, EdgeNode>, Edge> Edges
        {
            get { return _edges; }
        }

        /// <summary>
        /// Start node of traversals: the first loose end if there is one, else the first node.
        /// </summary>
        public EdgeNode Root
        {
            get { return GetStartingPoint(); }
        }

        public EdgeNode GetStartingPoint()
        {
            EdgeNode looseEnd = GetLooseEnds().FirstOrDefault();
            return looseEnd ?? _nodes.Values.FirstOrDefault();
        }

        /// <summary>
        /// Nodes with a single edge.
        /// </summary>
        public IEnumerable<EdgeNode> GetLooseEnds()
        {
            return _nodes.Values.Where(n => n.Degree == 1);
        }

        public IEnumerable<Edge> GetAllEdges()
        {
            return _edges.Values;
        }

        /// <summary>
        /// True when the edge (either direction) can be reached from the node.
        /// </summary>
        public bool ContainsConnection(EdgeNode node, IEdge edge)
        {
            return node.GetAllEdges().Any(e => Edge.TwoWayEquality.Equals(e, edge));
        }

        /// <summary>
        /// A single closed ring: every node has two edges.
        /// </summary>
        public bool IsLoop
        {
            get { return _nodes.Count > 2 && _nodes.Values.All(n => n.Degree == 2); }
        }

        /// <summary>
        /// Closed mesh of edges: no node has fewer than two edges.
        /// </summary>
        public bool IsNet
        {
            get { return _nodes.Count > 2 && _nodes.Values.All(n => n.Degree >= 2); }
        }

        /// <summary>
        /// A single open line: two loose ends, every other node with two edges.
        /// </summary>
        public bool IsLinear
        {
            get { return _nodes.Values.Count(n => n.Degree == 1) == 2 && _nodes.Values.All(n => n.Degree <= 2); }
        }

        /// <summary>
        /// Point sequences of the unbranched pieces: each runs between nodes that have not two edges
        /// (loose ends and branchings); a ring without such nodes gives one closed sequence.
        /// </summary>
        public IEnumerable<IReadOnlyList<Point>> GetLinearLines()
        {
            HashSet<Edge> used = new HashSet<Edge>(ReferenceComparer.Instance);
            List<IReadOnlyList<Point>> result = new List<IReadOnlyList<Point>>();
            IEnumerable<EdgeNode> starts = _nodes.Values.Where(n => n.Degree != 2).Concat(_nodes.Values);
            foreach (EdgeNode start in starts)
            {
                foreach (Tuple<EdgeNode, Edge> link in start.Links)
                {
                    if (used.Contains(link.Item2))
                    {
                        continue;
                    }
                    List<Point> line = new List<Point> { start.Point };
                    Tuple<EdgeNode, Edge> current = link;
                    while (current != null && used.Add(current.Item2))
                    {
                        EdgeNode node = current.Item1;
                        line.Add(node.Point);
                        current = node.Degree == 2 ? node.Links.FirstOrDefault(l => !used.Contains(l.Item2)) : null;
                    }
                    result.Add(line.AsReadOnly());
                }
            }
            return result;
        }

        /// <summary>
        /// For a single ring: the nodes with the lowest and the highest point (X, then Y, then Z) and
        /// the ring as a point sequence and as edges, starting and ending at min. False for any other
        /// graph.
        /// </summary>
        public bool TryGetTour(out IReadOnlyList<Point> tour, out IReadOnlyList<Edge> tourEdges, out EdgeNode min, out EdgeNode max)
        {
            tour = null;
            tourEdges = null;
            min = null;
            max = null;
            if (!IsLoop)
            {
                return false;
            }
            min = _nodes.Values.OrderBy(n => n.Point).First();
            max = _nodes.Values.OrderBy(n => n.Point).Last();
            List<Edge> edges = min.GetAllEdges().ToList();
            tourEdges = edges.AsReadOnly();
            List<Point> points = edges.Select(e => e.StartPoint).ToList();
            points.Add(edges[edges.Count - 1].EndPoint);
            tour = points.AsReadOnly();
            return true;
        }

        /// <summary>
        /// Splits the graph into its rings where rings touch at nodes (and the open pieces left over);
        /// a graph without branchings is returned as it is.
        /// </summary>
        public IEnumerable<EdgeGraph> ResolveAdjacentLoops()
        {
            if (_nodes.Values.All(n => n.Degree <= 2))
            {
                return new[] { this };
            }
            List<List<Edge>> pieces = new List<List<Edge>>();
            HashSet<Edge> used = new HashSet<Edge>(ReferenceComparer.Instance);
            foreach (EdgeNode start in _nodes.Values)
            {
                while (start.Links.Any(l => !used.Contains(l.Item2)))
                {
                    // Walk along unused edges; when the walk comes back to a node on it, the ring
                    // from there is cut out.
                    List<EdgeNode> path = new List<EdgeNode> { start };
                    List<Edge> pathEdges = new List<Edge>();
                    EdgeNode current = start;
                    while (true)
                    {
                        Tuple<EdgeNode, Edge> next = current.Links.FirstOrDefault(l => !used.Contains(l.Item2));
                        if (next == null)
                        {
                            pieces.Add(pathEdges);
                            break;
                        }
                        used.Add(next.Item2);
                        pathEdges.Add(next.Item2);
                        int index = path.IndexOf(next.Item1);
                        if (index >= 0)
                        {
                            pieces.Add(pathEdges.GetRange(index, pathEdges.Count - index));
                            path.RemoveRange(index + 1, path.Count - index - 1);
                            pathEdges.RemoveRange(index, pathEdges.Count - index);
                            current = path[path.Count - 1];
                            continue;
                        }
                        path.Add(next.Item1);
                        current = next.Item1;
                    }
                }
            }
            return pieces.Where(p => p.Count > 0).SelectMany(p => FromEdges(p)).ToList();
        }

        /// <summary>
        /// A* search from start to destination with the edge cost jumpDistance and the estimate
        /// heuristicDistance; path holds the nodes from start on. When the destination cannot be
        /// reached (e.g. it is in another graph), the path leads to the reached node with the smallest
        /// estimate to it.
        /// </summary>
        public (double cost, IReadOnlyList<EdgeNode> path) AStarNodes(EdgeNode start, EdgeNode destination, Func<EdgeNode, EdgeNode, double> jumpDistance, Func<EdgeNode, EdgeNode, double> heuristicDistance)
        {
            Dictionary<EdgeNode, double> cost = new Dictionary<EdgeNode, double> { { start, 0.0 } };
            Dictionary<EdgeNode, EdgeNode> cameFrom = new Dictionary<EdgeNode, EdgeNode>();
            HashSet<EdgeNode> closed = new HashSet<EdgeNode>();
            SortedSet<Tuple<double, int, EdgeNode>> open = new SortedSet<Tuple<double, int, EdgeNode>>(
                Comparer<Tuple<double, int, EdgeNode>>.Create((a, b) => a.Item1 != b.Item1 ? a.Item1.CompareTo(b.Item1) : a.Item2.CompareTo(b.Item2)));
            int counter = 0;
            open.Add(Tuple.Create(heuristicDistance(start, destination), counter++, start));
            EdgeNode best = start;
            double bestEstimate = heuristicDistance(start, destination);
            while (open.Count > 0)
            {
                Tuple<double, int, EdgeNode> first = open.Min;
                open.Remove(first);
                EdgeNode node = first.Item3;
                if (!closed.Add(node))
                {
                    continue;
                }
                double estimate = heuristicDistance(node, destination);
                if (estimate < bestEstimate)
                {
                    bestEstimate = estimate;
                    best = node;
                }
                if (node == destination)
                {
                    best = node;
                    break;
                }
                foreach (EdgeNode neighbour in node.Neighbours)
                {
                    if (closed.Contains(neighbour))
                    {
                        continue;
                    }
                    double newCost = cost[node] + jumpDistance(node, neighbour);
                    double oldCost;
                    if (!cost.TryGetValue(neighbour, out oldCost) || newCost < oldCost)
                    {
                        cost[neighbour] = newCost;
                        cameFrom[neighbour] = node;
                        open.Add(Tuple.Create(newCost + heuristicDistance(neighbour, destination), counter++, neighbour));
                    }
                }
            }
            List<EdgeNode> path = new List<EdgeNode> { best };
            EdgeNode previous;
            while (cameFrom.TryGetValue(path[path.Count - 1], out previous))
            {
                path.Add(previous);
            }
            path.Reverse();
            return (cost[best], path.AsReadOnly());
        }

        /// <summary>
        /// As AStarNodes, with the points of the path.
        /// </summary>
        public (double cost, IReadOnlyList<Point> path) AStar(EdgeNode start, EdgeNode destination, Func<EdgeNode, EdgeNode, double> jumpDistance, Func<EdgeNode, EdgeNode, double> heuristicDistance)
        {
            (double cost, IReadOnlyList<EdgeNode> path) result = AStarNodes(start, destination, jumpDistance, heuristicDistance);
            return (result.cost, result.path.Select(n => n.Point).ToList().AsReadOnly());
        }
    }
}
