/*
 * Builds a Delaunay triangulation and then forces given edges (constraints) into it by flipping
 * the edges they cross. Triangulate first sorts the points and drops any constraint whose
 * endpoints are not in the point set. It then runs the base triangulation and inserts each
 * remaining constraint. GetInitialIntersectingEdges walks across the triangles from a constraint's
 * start point and collects the edges it crosses. InsertEdge then flips those edges until none
 * still crosses the constraint. Each flip replaces two triangles with two new ones in the base
 * class's neighbour links, DAG and leafList. A constraint that runs through a vertex is split
 * there, and the two pieces are queued as further constraints.
 */
using valtenia.VectorGeometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace valtenia.ComputationalGeometry
{
    public class ConstraintDelaunayTriangulation2d : DelaunayTriangulation2d
    {
        /// <summary>
        /// Holds the caller's constraints plus every piece split off during insertion, so this list
        /// grows each time Triangulate runs.
        /// </summary>
        public List<Edge> _constraints = new List<Edge>();
        /// <summary>
        /// Rebuilt on every Triangulate call with the constraints whose start or end point is not
        /// found in the point set.
        /// </summary>
        public List<Edge> _badConstraints = new List<Edge>();
        /// <summary>
        /// Collects constraints whose triangle walk hit a triangle with no crossable edge; it is
        /// never cleared here, so entries build up across runs.
        /// </summary>
        public List<Edge> _errorConstraints = new List<Edge>();
        public ConstraintDelaunayTriangulation2d()
        {
        }

        /// <summary>
        /// Adds an edge only if the list does not already contain it, so each erroneous constraint
        /// appears once.
        /// </summary>
        public void AddErrorConstraint(Edge erredge)
        {
            if (!_errorConstraints.Contains(erredge))
            {
                _errorConstraints.Add(erredge);
            }
        }

        /// <summary>
        /// Skips a piece the list already contains, so a split that comes up again is not queued
        /// twice.
        /// </summary>
        private void AddConstraintPiece(Edge piece)
        {
            if (!_constraints.Contains(piece))
            {
                _constraints.Add(piece);
            }
        }

        public List<Edge> Constraints
        {
            get
            {
                return _constraints;
            }
            set
            {
                _constraints = value;
            }
        }

        public List<Edge> BadConstraints
        {
            get
            {
                return _badConstraints;
            }
            set
            {
                _badConstraints = value;
            }
        }

        /// <summary>
        /// Hides the base overload so that a plain call runs the constrained version, with bad
        /// constraints recorded rather than thrown.
        /// </summary>
        public new void Triangulate( bool doStandardRandomization = true)
        {
            Triangulate(false, doStandardRandomization);
        }

        /// <summary>
        /// The order of steps matters: constraints are filtered against the points, the base
        /// triangulation is built, and only then is each constraint inserted into the finished
        /// mesh.
        /// </summary>
        public void Triangulate(bool throwOnBadConstraints, bool doStandardRandomization = true)
        {
            List<Edge> currentConstraints = new List<Edge>();
            _badConstraints = new List<Edge>();

            // Uses a sorted copy of the points so that each constraint endpoint can be found by
            // binary search rather than a linear scan.
            List<Point> sortedPoints = base.TriangulationPoints.ToList();
            // The sort and all the endpoint searches run between SuspendEpsilon and ResumeEpsilon.
            Global.SuspendEpsilon(0,0);
            sortedPoints.Sort();

            for (int i = 0; i < _constraints.Count; i++)
            {
                // CompareXY matches on X and Y only, so an endpoint counts as present even if its
                // Z differs from the stored point; a negative result means not found.
                int indexOfStartPoint = sortedPoints.BinarySearch(_constraints[i].StartPoint, new CompareXY());
                int indexOfEndPoint = sortedPoints.BinarySearch(_constraints[i].EndPoint, new CompareXY());
                if (indexOfStartPoint < 0 || indexOfEndPoint < 0) //One or both Points of the constraint don't exist in the Point-Set
                {
                    _badConstraints.Add(_constraints[i]);
                }
                else
                {
                    currentConstraints.Add(_constraints[i]);
                }
            }
            Global.ResumeEpsilon();
            // When throwing is requested, it happens before any triangulation work, so the mesh is
            // left as it was.
            if (throwOnBadConstraints)
            {
                if (_badConstraints.Count > 0)
                {
                    throw new Exception(_badConstraints.Count + " Constraints int the Constraint-Set have Point-Coordinate-Combinations that don't exist in the Point-Set!");
                }
            }

            base.Triangulate(doStandardRandomization);
            if (currentConstraints.Count == 0)
            {
                return;
            }
            // Pieces split off during insertion go into _constraints and are then queued on this
            // list, so this loop visits them as well.
            int firstPiece = _constraints.Count;
            for (int i = 0; i < currentConstraints.Count; i++)
            {
                try
                {
                    // An exception from one insertion is caught, so the remaining constraints and
                    // any queued pieces are still processed.
                    InsertEdge(currentConstraints[i]);
                }
                catch
                {

                }
                for (; firstPiece < _constraints.Count; firstPiece++)
                {
                    currentConstraints.Add(_constraints[firstPiece]);
                }
            }
            return;
        }

        private void InsertEdge(Edge constraint)
        {
            // An empty list means there is nothing to flip: the constraint is already an edge, it
            // was split into pieces, or no crossing edge was found at its start.
            List<Edge> intersectingEdges = GetInitialIntersectingEdges(constraint);
            if (intersectingEdges.Count == 0)
            {
                return;
            }
            do
            {
                // Picks a random crossing edge; for example, with 4 edges a draw of 0.999 gives
                // index 3, and a draw of exactly 1 would give 4, which the next check moves back
                // to 3.
                int randomIndex = (int)Math.Floor(RandomGenerator.NextDouble_0_1() * intersectingEdges.Count);
                if (randomIndex == intersectingEdges.Count)
                {
                    randomIndex--;
                }
                Edge currentEdge = intersectingEdges[randomIndex];

                //Get incident Nodes
                List<Node> incidentNodes = GetIncidentNodes(currentEdge.StartPoint);
                // Keeps only the triangles around the start point that also contain the edge's end
                // point; an inner edge is shared by exactly two triangles, and any other count
                // throws, which Triangulate catches.
                List<Node> edgeNodes = new List<Node>();
                for (int i = 0; i < incidentNodes.Count; i++)
                {
                    FastTriangle tri = incidentNodes[i].Triangle;
                    if (tri.HasVertexXY(currentEdge.StartPoint) && tri.HasVertexXY(currentEdge.EndPoint))
                    {
                        edgeNodes.Add(incidentNodes[i]);
                    }
                }
                if (edgeNodes.Count != 2)
                {
                    throw new Exception("Error occured!");
                }
                //Test if IsFlippable
                if (IsFlippable(edgeNodes[0], edgeNodes[1], currentEdge))
                {
                    // The new diagonal joins the two vertices opposite the old edge, and it must
                    // be read before Flip replaces the triangles.
                    Point n1 = UncontainedPoint(edgeNodes[0].Triangle, edgeNodes[1].Triangle);
                    Point n2 = UncontainedPoint(edgeNodes[1].Triangle, edgeNodes[0].Triangle);
                    Edge flippedEdge = new Edge(n1, n2);
                    Flip(edgeNodes[0], edgeNodes[1], currentEdge);
                    intersectingEdges.Remove(currentEdge);
                    // The new diagonal is queued only if it still crosses the constraint, so the
                    // loop ends once no crossed edge is left.
                    if (Predicate.IntersectsExact(flippedEdge, constraint) == 1)
                    {
                        intersectingEdges.Add(flippedEdge);
                    }
                }
            } while (intersectingEdges.Count > 0);
        }

        /// <summary>
        /// Works in two phases: it finds a triangle at the constraint's start with an edge the
        /// constraint crosses, then walks from triangle to triangle through crossed edges until it
        /// reaches one containing the end point.
        /// </summary>
        private List<Edge> GetInitialIntersectingEdges(Edge constraint)
        {
            List<Node> incidentNodes = GetIncidentNodes(constraint.StartPoint);
            Node startNode = null;

            for (int i = 0; i < incidentNodes.Count; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    Edge currentEdge = incidentNodes[i].Triangle.GetEdge(j + 1);
                    // The checks run in a fixed order: a crossing (result 1) first, then an edge
                    // that touches the end point, then result 0.
                    double predicate = Predicate.IntersectsExact(currentEdge, constraint);
                    if (predicate == 1)
                    {
                        startNode = incidentNodes[i];
                        break;
                    }
                    else if (HasVertexXY(currentEdge, constraint.EndPoint))
                    {
                        // A triangle at the start point has an edge ending at the constraint's end
                        // point, so the code returns no edges and inserts nothing more.
                        return new List<Edge>();
                    }
                    else if (predicate == 0)
                    {
                        // Splits the constraint at whichever endpoint of this edge lies closer to
                        // it in XY, and the two pieces are inserted later from _constraints.
                        if (DistanceXY(currentEdge.StartPoint, constraint) < DistanceXY(currentEdge.EndPoint, constraint))
                        {
                            AddConstraintPiece(new Edge(constraint.StartPoint, currentEdge.StartPoint));
                            AddConstraintPiece(new Edge(currentEdge.StartPoint, constraint.EndPoint));
                        }
                        else
                        {
                            AddConstraintPiece(new Edge(constraint.StartPoint, currentEdge.EndPoint));
                            AddConstraintPiece(new Edge(currentEdge.EndPoint, constraint.EndPoint));
                        }
                        return new List<Edge>();
                    }
                }
                if (startNode != null)
                {
                    break;
                }
            }
            if (startNode == null)
            {
                return new List<Edge>();
            }
            List<Edge> intersectingEdges = new List<Edge>();
            // Each step leaves the current triangle through a crossed edge and records it; the
            // walk stops once the triangle has the constraint's end point as a vertex.
            while (!startNode.Triangle.HasVertexXY(constraint.EndPoint))
            {
                bool edgeFound = false;
                for (int i = 0; i < 3; i++)
                {
                    Edge currentEdge = startNode.Triangle.GetEdge(i + 1);
                    if (intersectingEdges.Count > 0)
                    {
                        // Skips the edge the walk just came through, since the constraint crosses
                        // it too and taking it would step back into the previous triangle.
                        if (currentEdge == intersectingEdges[intersectingEdges.Count - 1])
                        {
                            continue;
                        }
                    }
                    double predicate = Predicate.IntersectsExact(currentEdge, constraint);
                    if (predicate == 1)
                    {
                        intersectingEdges.Add(currentEdge);
                        startNode = GetNeighbourOverEdge(startNode, currentEdge);
                        edgeFound = true;
                        break;
                    }
                    else if (predicate == 0)
                    {
                        // Same XY split as in the first phase, applied when the walk reaches an
                        // edge with result 0.
                        if (DistanceXY(currentEdge.StartPoint, constraint) < DistanceXY(currentEdge.EndPoint, constraint))
                        {
                            AddConstraintPiece(new Edge(constraint.StartPoint, currentEdge.StartPoint));
                            AddConstraintPiece(new Edge(currentEdge.StartPoint, constraint.EndPoint));
                        }
                        else
                        {
                            AddConstraintPiece(new Edge(constraint.StartPoint, currentEdge.EndPoint));
                            AddConstraintPiece(new Edge(currentEdge.EndPoint, constraint.EndPoint));
                        }
                        return new List<Edge>();
                    }
                }
                // A triangle with no crossable edge ends the walk; the constraint is recorded as
                // an error and the edges found so far are still returned for flipping.
                if (!edgeFound)
                {
                    AddErrorConstraint(constraint);
                    return intersectingEdges;
                }
            }
            return intersectingEdges;
        }

        /// <summary>
        /// Replaces two triangles that share commonEdge with two triangles that share the opposite
        /// diagonal, each keeping one endpoint of the old edge.
        /// </summary>
        private void Flip(Node node, Node neighbor, Edge commonEdge)
        {
            Point node1Point = UncontainedPoint(node.Triangle, neighbor.Triangle);
            Point node2Point = UncontainedPoint(neighbor.Triangle, node.Triangle);
            Node newNode1 = new Node(new FastTriangle(commonEdge.StartPoint, node1Point, node2Point));
            Node newNode2 = new Node(new FastTriangle(commonEdge.EndPoint, node1Point, node2Point));
            // Both new triangles are put in counter-clockwise order first, because which outside
            // neighbours are assigned below depends on where node2Point ends up.
            MakeCounterClockwise(ref newNode1);
            MakeCounterClockwise(ref newNode2);
            //Set common Neighbor
            newNode1.Neighbor1 = newNode2;
            newNode2.Neighbor1 = newNode1;
            //Set Outside Neighbors
            if (newNode1.Triangle.Vertex2 == node2Point)
            {
                // Each outside neighbour is read from the old triangle's Neighbors array at the
                // 1-based index of the given old-edge endpoint, minus one.
                newNode1.Neighbor2 = neighbor.Neighbors()[neighbor.Triangle.IndexOfVertex(commonEdge.EndPoint) - 1];
                newNode1.Neighbor3 = node.Neighbors()[node.Triangle.IndexOfVertex(commonEdge.EndPoint) - 1];
                newNode2.Neighbor2 = node.Neighbors()[node.Triangle.IndexOfVertex(commonEdge.StartPoint) - 1];
                newNode2.Neighbor3 = neighbor.Neighbors()[neighbor.Triangle.IndexOfVertex(commonEdge.StartPoint) - 1];
            }
            else
            {
                newNode1.Neighbor2 = node.Neighbors()[node.Triangle.IndexOfVertex(commonEdge.EndPoint) - 1];
                newNode1.Neighbor3 = neighbor.Neighbors()[neighbor.Triangle.IndexOfVertex(commonEdge.EndPoint) - 1];
                newNode2.Neighbor2 = neighbor.Neighbors()[neighbor.Triangle.IndexOfVertex(commonEdge.StartPoint) - 1];
                newNode2.Neighbor3 = node.Neighbors()[node.Triangle.IndexOfVertex(commonEdge.StartPoint) - 1];
            }
            // Updates the outside neighbours' links to point at the new triangles.
            UpdateNeighbor(newNode1, newNode1.Neighbor2);
            UpdateNeighbor(newNode1, newNode1.Neighbor3);
            UpdateNeighbor(newNode2, newNode2.Neighbor2);
            UpdateNeighbor(newNode2, newNode2.Neighbor3);
            //Add to DAG
            AddNodeToDAG(newNode1, node, neighbor);
            AddNodeToDAG(newNode2, node, neighbor);
            //Add to LeafList
            leafList.Add(newNode1);
            leafList.Add(newNode2);
        }

        /// <summary>
        /// The flip is allowed only when the old edge's endpoints lie strictly on opposite sides of
        /// the line through the two opposite vertices, that is, when the quadrilateral is strictly
        /// convex.
        /// </summary>
        private bool IsFlippable(Node node, Node neighbor, Edge commonEdge)
        {
            Point node1Point = UncontainedPoint(node.Triangle, neighbor.Triangle);
            Point node2Point = UncontainedPoint(neighbor.Triangle, node.Triangle);
            double o1 = Predicate.Orient2d_exact(node1Point, node2Point, commonEdge.StartPoint);
            double o2 = Predicate.Orient2d_exact(node1Point, node2Point, commonEdge.EndPoint);
            // A zero orientation means three of the four points are collinear, and flipping would
            // produce a flat triangle.
            if (o1 == 0 || o2 == 0)
            {
                return false;
            }
            if (Math.Sign(o1) == Math.Sign(o2))
            {
                return false;
            }
            return true;
        }

        private void MakeCounterClockwise(ref Node node)
        {
            FastTriangle tri = node.Triangle;
            //Make orientation counterclockwise
            if (Predicate.Orient2d_exact(tri.Vertex1, tri.Vertex2, tri.Vertex3) == 0)
            {
                throw new Exception("Error occured!");
            }
            // Negative orientation means clockwise order, and swapping Vertex2 and Vertex3
            // reverses it.
            if (Predicate.Orient2d_exact(tri.Vertex1, tri.Vertex2, tri.Vertex3) < 0)
            {
                Point hp = tri.Vertex3;
                node.Triangle.Vertex3 = tri.Vertex2;
                node.Triangle.Vertex2 = hp;
            }
        }

        /// <summary>
        /// Checks Neighbor1, then Neighbor2, then Neighbor3, returning the first one whose triangle
        /// has edge e, and throws if none does.
        /// </summary>
        private Node GetNeighbourOverEdge(Node n, Edge e)
        {
            if (n.Neighbor1.Triangle.Edge1() == e)
            {
                return n.Neighbor1;
            }
            else if (n.Neighbor1.Triangle.Edge2() == e)
            {
                return n.Neighbor1;
            }
            else if (n.Neighbor1.Triangle.Edge3() == e)
            {
                return n.Neighbor1;
            }
            else if (n.Neighbor2.Triangle.Edge1() == e)
            {
                return n.Neighbor2;
            }
            else if (n.Neighbor2.Triangle.Edge2() == e)
            {
                return n.Neighbor2;
            }
            else if (n.Neighbor2.Triangle.Edge3() == e)
            {
                return n.Neighbor2;
            }
            else if (n.Neighbor3.Triangle.Edge1() == e)
            {
                return n.Neighbor3;
            }
            else if (n.Neighbor3.Triangle.Edge2() == e)
            {
                return n.Neighbor3;
            }
            else if (n.Neighbor3.Triangle.Edge3() == e)
            {
                return n.Neighbor3;
            }
            else
            {
                throw new Exception("Error occured!");
            }
        }

        /// <summary>
        /// Compares only X and Y exactly, so a point that differs only in Z still counts as a
        /// vertex.
        /// </summary>
        private bool HasVertexXY(Edge e, Point p)
        {
            if (e.StartPoint.X == p.X && e.StartPoint.Y == p.Y)
            {
                return true;
            }
            if (e.EndPoint.X == p.X && e.EndPoint.Y == p.Y)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets Z to 0 on the point and both edge endpoints, so the result is the distance that
        /// DistanceTo gives in the XY plane.
        /// </summary>
        private double DistanceXY(Point p, Edge e)
        {
            Point queryPoint = new Point(p.X, p.Y, 0);
            Point left = new Point(e.StartPoint.X, e.StartPoint.Y, 0);
            Point right = new Point(e.EndPoint.X, e.EndPoint.Y, 0);
            Edge xyEdge = new Edge(left, right);
            return queryPoint.DistanceTo(xyEdge);
        }

        public bool AddPointToCurrentTriangulation(Point vertexToInsert)
        {
            throw new NotImplementedException();
        }

        public void RasterizeCurrentTriangulation(PointSet raster, double defaultZ)
        {
            throw new NotImplementedException();
        }

        public void RasterizeCurrentTriangulation(double xSpacing, double ySpacing)
        {
            throw new NotImplementedException();
        }

        public void GenerateRaster(double xSpacing, double ySpacing)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Orders points by X and then by Y, ignoring Z, so two points that differ only in Z
        /// compare as equal.
        /// </summary>
        private class CompareXY : System.Collections.Generic.IComparer<Point>
        {

            public int Compare(Point left, Point right)
            {
                if (left.X != right.X)
                    return left.X.CompareTo(right.X);
                return left.Y.CompareTo(right.Y);
            }
        }
    }
}
