/*
 * Builds and keeps the state of an incremental 3D convex hull: a list of triangular facets linked
 * to their neighbours, and a list of vertices, each linked both ways to the facets it can see. The
 * constructor calls Initialize, which seeds the hull with a tetrahedron built from four points of
 * a shuffled copy of the input and fills those conflict links. For a chosen vertex, HorizonEdges
 * returns the closed loop of edges around the facets it sees. RemoveVertex then drops that vertex,
 * its visible facets and the links other vertices hold to those facets.
 */
using valtenia.VectorGeometry;
using System;
using System.Collections.Generic;

namespace valtenia.ComputationalGeometry
{
    internal class ConflictGraph
    {
        List<Vertex> _vertices;
        List<Facet> _currentHull;

        /// <summary>
        /// Initialize only appends to the two lists, so calling it again would add a second
        /// tetrahedron beside the first.
        /// </summary>
        internal ConflictGraph(PointSet pointSet)
        {
            _vertices = new List<Vertex>();
            _currentHull = new List<Facet>();
            Initialize(pointSet);
        }
        internal List<Facet> CurrentHull
        {
            get { return _currentHull; }
            set { _currentHull = value; }
        }
        internal List<Vertex> Vertices
        {
            get { return _vertices; }
            set { _vertices = value; }
        }

        internal Point Center
        {
            get
            {
                // Gathers the three corners of every hull facet's triangle into a new point set
                // and returns that set's Center.
                PointSet a = new PointSet();
                foreach (Facet f in _currentHull)
                {
                    Triangle t = f.ToTriangle();
                    int i = a.Add(t.Vertex1);
                    int j = a.Add(t.Vertex2);
                    int k = a.Add(t.Vertex3);
                }
                return a.Center;
            }
        }

        internal void Initialize(PointSet ps)
        {
            if (ps == null)
                throw new InvalidOperationException("The point set cannot be null.");
            if (ps.Count < 4)
                throw new ArgumentException("There are less than four points in the point set.");
            if (!FloatingPointFilter.isInitialized)
                FloatingPointFilter.Initialize();
            // The input set stays untouched, and the shuffle makes the choice of seed points
            // random.
            PointSet localPs = ps.DeepCopy();
            localPs.RandomPermute();
            Point c = localPs.Center;
            int[] indP = new int[4];
            indP[0] = 0;
            Point a = localPs[indP[0]];
            indP[1] = 1;
            Point b = localPs[indP[1]];
            // Moves b forward from index 1 until b differs from a and the 2D orientation of a, b
            // and the set's center c has magnitude at least 1e-7. Running past the last point
            // throws.
            while ((Math.Abs(Predicate.Orient2d_exact(a, b, c)) < 1e-07) | (b == a))
            {
                indP[1]++;
                if (indP[1] > localPs.Count - 1)
                    throw new ArithmeticException("All the points in the set are collinear.");
                b = localPs[indP[1]];
            }
            indP[2] = 1;
            Point d = localPs[indP[2]];
            // The scan restarts at index 1. Because the test is signed, only a d whose Orient3d
            // with a, b and c is at least 1e-6 is accepted, which fixes which side of the a-b-d
            // plane c lies on.
            while ((Predicate.Orient3d_exact(a, b, d, c) < 1e-06) | (d == a) | (d == b))
            {
                indP[2]++;
                if (indP[2] > localPs.Count - 1)
                    throw new ArithmeticException("The points in the set are in the same plane.");
                d = localPs[indP[2]];
            }
            indP[3] = 1;
            Point e = localPs[indP[3]];
            // Uses the same signed threshold, so e must lie on the same side of plane a, b, d as
            // the center c.
            while ((Predicate.Orient3d_exact(a, b, d, e) < 1e-06) | (e == a) | (e == b) | (e == d))
            {
                indP[3]++;
                if (indP[3] > localPs.Count - 1)
                    throw new ArithmeticException("The points in the set are in the same plane.");
                e = localPs[indP[3]];
            }
            List<int> list = new List<int>();
            list.AddRange(indP);
            // Removing the highest index first keeps the lower indices valid. With indices 0, 1, 5
            // and 7, the removal order is 7, 5, 1, 0.
            list.Sort();
            localPs.RemoveAt(list[3]);
            localPs.RemoveAt(list[2]);
            localPs.RemoveAt(list[1]);
            localPs.RemoveAt(list[0]);
            Vertex A = new Vertex(a);
            Vertex B = new Vertex(b);
            Vertex C = new Vertex(d);
            Vertex D = new Vertex(e);
            A.IsValid = true;
            B.IsValid = true;
            C.IsValid = true;
            D.IsValid = true;
            _currentHull.Add(new Facet(A, B, C));
            _currentHull.Add(new Facet(A, D, B));
            _currentHull.Add(new Facet(A, C, D));
            _currentHull.Add(new Facet(C, B, D));
            // Neighbours[k] is the facet across the edge that leaves out the facet's (k+1)th
            // vertex. For example, facet 0 (A,B,C) has Neighbours[0] = (C,B,D) across B–C.
            _currentHull[0].Neighbours[0] = _currentHull[3];
            _currentHull[0].Neighbours[1] = _currentHull[2];
            _currentHull[0].Neighbours[2] = _currentHull[1];
            _currentHull[1].Neighbours[0] = _currentHull[3];
            _currentHull[1].Neighbours[1] = _currentHull[0];
            _currentHull[1].Neighbours[2] = _currentHull[2];
            _currentHull[2].Neighbours[0] = _currentHull[3];
            _currentHull[2].Neighbours[1] = _currentHull[1];
            _currentHull[2].Neighbours[2] = _currentHull[0];
            _currentHull[3].Neighbours[0] = _currentHull[1];
            _currentHull[3].Neighbours[1] = _currentHull[2];
            _currentHull[3].Neighbours[2] = _currentHull[0];
            // The remaining points come first and the four seed vertices are appended last. Every
            // vertex is then tested against the four facets.
            for (int i = 0; i < localPs.Count; i++)
                _vertices.Add(new Vertex(localPs[i]));
            _vertices.Add(A);
            _vertices.Add(B);
            _vertices.Add(C);
            _vertices.Add(D);
            for (int i = 0; i < _vertices.Count; i++)
            {
                for (int j = 0; j < _currentHull.Count; j++)
                {
                    if (_currentHull[j].IsVisibleFromVertex(_vertices[i]))
                    {
                        // Visibility is recorded on both sides so that either the facet or the
                        // vertex can find the other.
                        _currentHull[j].ConflictVertices.Add(_vertices[i]);
                        _vertices[i].ConflictFacets.Add(_currentHull[j]);
                    }
                }
            }
        }

        /// <summary>
        /// Clears every link to pr's visible facets, removes those facets from the hull and removes
        /// pr from the vertex list.
        /// </summary>
        internal void RemoveVertex(Vertex pr)
        {
            for (int i = 0; i < pr.ConflictFacets.Count; i++)
            {
                for (int j = (pr.ConflictFacets[i].ConflictVertices.Count - 1); j >= 0; j--)
                {
                    // pr's own list is skipped because the outer loop is iterating over it, and
                    // removing entries mid-loop would skip facets.
                    if (pr.ConflictFacets[i].ConflictVertices[j] != pr)
                        pr.ConflictFacets[i].ConflictVertices[j].ConflictFacets.Remove(pr.ConflictFacets[i]);
                }
            }
            // Only the hull list changes here. The removed facets keep their own conflict lists.
            for (int i = (pr.ConflictFacets.Count - 1); i >= 0; i--)
                _currentHull.Remove(pr.ConflictFacets[i]);
            _vertices.Remove(pr);
        }

        internal List<HorizonEdge> HorizonEdges(Vertex vertex)
        {
            List<HorizonEdge> horizSortedArray = new List<HorizonEdge>();
            for (int i = 0; i < vertex.ConflictFacets.Count; i++)
            {
                // Facets flagged invalid contribute no vertices or edges.
                if (vertex.ConflictFacets[i].IsValid)
                {
                    // These flags are reset for horizon endpoints further down. Corners lying
                    // strictly inside the visible region stay invalid.
                    vertex.ConflictFacets[i].Vertex1.IsValid = false;
                    vertex.ConflictFacets[i].Vertex2.IsValid = false;
                    vertex.ConflictFacets[i].Vertex3.IsValid = false;
                    // An edge is on the horizon when the neighbour across it is not visible from
                    // the vertex.
                    if (!vertex.ConflictFacets[i].Neighbours[0].IsVisibleFromVertex(vertex))
                        horizSortedArray.Add(vertex.ConflictFacets[i].HorizonEdge1());
                    if (!vertex.ConflictFacets[i].Neighbours[1].IsVisibleFromVertex(vertex))
                        horizSortedArray.Add(vertex.ConflictFacets[i].HorizonEdge2());
                    if (!vertex.ConflictFacets[i].Neighbours[2].IsVisibleFromVertex(vertex))
                        horizSortedArray.Add(vertex.ConflictFacets[i].HorizonEdge3());
                }
            }
            // Returns null when no visible facet produced a horizon edge.
            if (horizSortedArray.Count == 0)
                return null;
            List<HorizonEdge> horizEdges = new List<HorizonEdge>();
            int count = horizSortedArray.Count;
            horizEdges.Add(horizSortedArray[0]);
            horizSortedArray.RemoveAt(0);
            // Chains edges end to start. With edges P→Q, R→P and Q→R, it keeps P→Q, then finds
            // Q→R, then R→P. An edge that never matches is dropped.
            for (int i = 0; i < (count - 1); i++)
            {
                for (int j = horizSortedArray.Count - 1; j >= 0; j--)
                {
                    if (horizSortedArray[j].StartVertex == horizEdges[horizEdges.Count - 1].EndVertex)
                    {
                        horizEdges.Add(horizSortedArray[j]);
                        horizSortedArray.RemoveAt(j);
                        break;
                    }
                }
            }
            for (int i = 0; i < horizEdges.Count; i++)
            {
                horizEdges[i].StartVertex.IsValid = true;
                horizEdges[i].EndVertex.IsValid = true;
            }
            vertex.IsValid = true;
            return horizEdges;
        }

        /// <summary>
        /// Builds three new Vertex objects, keeping p1, p2, p3 when Orient3d against the inside
        /// point is positive and swapping the first two otherwise.
        /// </summary>
        private Facet counterclockwiseFacet(Point p1, Point p2, Point p3, Point inside)
        {
            Vertex V1 = new Vertex(p1);
            Vertex V2 = new Vertex(p2);
            Vertex V3 = new Vertex(p3);
            if (Predicate.Orient3d(p1, p2, p3, inside) > 0)
                return new Facet(V1, V2, V3);
            return new Facet(V2, V1, V3);
        }

    }

}
