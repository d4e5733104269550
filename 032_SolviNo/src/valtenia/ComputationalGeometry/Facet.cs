/*
 * Represents one triangular face with its three vertices, the three faces across its edges, a list
 * of vertices tied to it, and a validity flag that callers set. Neighbour slot i is the face
 * across the edge that leaves out vertex i+1. The HorizonEdge methods hand out each edge in the
 * face's vertex order together with the faces on both sides. Equality compares vertices in order,
 * and visibility from a vertex is the sign of Predicate.Orient3d_exact.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;

namespace valtenia.ComputationalGeometry
{
    class Facet
    {
        private Vertex _vertex1;
        private Vertex _vertex2;
        private Vertex _vertex3;
        /// <summary>
        /// The array always has three slots, which stay null until set; the six-argument
        /// constructor fills them in slot order.
        /// </summary>
        private Facet[] _neighbours = new Facet[3];
        /// <summary>
        /// Starts true; nothing in this class changes it.
        /// </summary>
        private bool _isValid = true;
        private List<Vertex> _pConflict = new List<Vertex>();


        internal Facet() { }

        internal Facet(Vertex vertex1, Vertex vertex2, Vertex vertex3)
        {
            _vertex1 = vertex1;
            _vertex2 = vertex2;
            _vertex3 = vertex3;
        }

        internal Facet(Vertex vertex1, Vertex vertex2, Vertex vertex3, Facet neighbour1,
            Facet neighbour2, Facet neighbour3)
        {
            _vertex1 = vertex1;
            _vertex2 = vertex2;
            _vertex3 = vertex3;
            _neighbours[0] = neighbour1;
            _neighbours[1] = neighbour2;
            _neighbours[2] = neighbour3;
        }

        internal bool IsValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }

        internal Vertex Vertex1
        {
            get { return _vertex1; }
            set { _vertex1 = value; }
        }

        internal Vertex Vertex2
        {
            get { return _vertex2; }
            set { _vertex2 = value; }
        }

        internal Vertex Vertex3
        {
            get {return _vertex3; }
            set { _vertex3 = value; }
        }

        internal Facet[] Neighbours
        {
            get { return _neighbours; }
            set { _neighbours = value; }
        }

        internal List<Vertex> ConflictVertices
        {
            get { return _pConflict; }
            set { _pConflict = value; }

        }

        /// <summary>
        /// XOR ignores order, so faces with the same three vertices in any order share a hash code,
        /// even though == tells them apart when the order differs.
        /// </summary>
        public override int GetHashCode()
        {
            return (_vertex1.GetHashCode()
            ^ _vertex2.GetHashCode()
            ^ _vertex3.GetHashCode());
        }

        public override bool Equals(object obj)
        {
            return (this == (Facet)obj);
        }

        public static bool operator == (Facet left, Facet right)
        {
            // The same reference, including two nulls, is equal and exactly one null is unequal.
            // The casts to object keep this check from calling the operator recursively.
            if (object.ReferenceEquals(left, right))
                return true;

            if (((object)left == null) || ((object)right == null))
                return false;

            // Return true if Vertices are equal;
            if (left._vertex1 != right._vertex1) return false;
            // The vertices are compared slot by slot with Vertex's != operator, so a rotated
            // vertex order counts as a different face.
            if (left._vertex2 != right._vertex2) return false;
            if (left._vertex3 != right._vertex3) return false;

            return true;
        }

        public static bool operator != (Facet left, Facet right)
        {
            return (!(left == right));
        }

        /// <summary>
        /// This is the edge from vertex2 to vertex3, opposite vertex1, paired with _neighbours[0].
        /// HorizonEdge2 and HorizonEdge3 follow the same pattern, so reordering the neighbours
        /// would change all three.
        /// </summary>
        internal HorizonEdge HorizonEdge1()
        {
            HorizonEdge edge = new HorizonEdge();
            edge.StartVertex = this._vertex2;
            edge.EndVertex = this._vertex3;
            edge.IncidentFacets[0] = this;
            edge.IncidentFacets[1] = this._neighbours[0];
            return edge;
        }

        internal HorizonEdge HorizonEdge2()
        {
            HorizonEdge edge = new HorizonEdge();
            edge.StartVertex = this._vertex3;
            edge.EndVertex = this._vertex1;
            edge.IncidentFacets[0] = this;
            edge.IncidentFacets[1] = this._neighbours[1];
            return edge;
        }

        internal HorizonEdge HorizonEdge3()
        {
            HorizonEdge edge = new HorizonEdge();
            edge.StartVertex = this._vertex1;
            edge.EndVertex = this._vertex2;
            edge.IncidentFacets[0] = this;
            edge.IncidentFacets[1] = this._neighbours[2];

            return edge;
        }

        internal bool IsVisibleFromVertex(Vertex vertex)
        {
            // Check if the facet is visible from a vertex

            double dblDet = Predicate.Orient3d_exact(_vertex1.Point, _vertex2.Point, _vertex3.Point, vertex.Point);

            // Only a strictly negative result counts as visible, so a vertex exactly on the face's
            // plane, giving zero, is not visible.
            return dblDet < 0;
        }

        internal Triangle ToTriangle()
        {
            return new Triangle(_vertex1.Point, _vertex2.Point, _vertex3.Point, false);
        }
    }
}
