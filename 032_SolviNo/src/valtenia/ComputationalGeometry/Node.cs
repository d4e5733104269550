using System.Collections.Generic;

namespace valtenia.ComputationalGeometry
{
    /// <summary>
    /// Triangle of the Delaunay triangulation's history graph (DAG). Neighbor1 lies across the edge
    /// opposite Vertex1 (FastTriangle.Edge1), Neighbor2 across Edge2, Neighbor3 across Edge3; null on
    /// the outer border. Children are the triangles that replaced this one; a node without children is a
    /// triangle of the current triangulation.
    /// </summary>
    internal class Node
    {
        private FastTriangle _triangle;
        private List<Node> _children;

        internal Node(FastTriangle triangle)
        {
            _triangle = triangle;
        }

        internal FastTriangle Triangle
        {
            get { return _triangle; }
            set { _triangle = value; }
        }

        internal Node Neighbor1 { get; set; }
        internal Node Neighbor2 { get; set; }
        internal Node Neighbor3 { get; set; }

        internal List<Node> Children
        {
            get
            {
                if (_children == null)
                {
                    _children = new List<Node>();
                }
                return _children;
            }
        }

        internal bool IsLeaf
        {
            get { return _children == null || _children.Count == 0; }
        }

        /// <summary>
        /// Neighbor1, Neighbor2, Neighbor3; index i belongs to vertex i + 1.
        /// </summary>
        internal Node[] Neighbors()
        {
            return new Node[] { Neighbor1, Neighbor2, Neighbor3 };
        }
    }
}
