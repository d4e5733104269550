/*
 * Represents an edge between two Vertex objects together with a two-slot array of incident Facet
 * objects. Equality is undirected: two edges are equal when their endpoints match in either order,
 * compared with Vertex's own ==. The hash XORs the endpoint hashes, which is symmetric, so
 * reversed edges hash alike and can be found in hashed collections.
 */
namespace valtenia.ComputationalGeometry
{
    internal class HorizonEdge
    {
        private Vertex _startVertex;
        private Vertex _endVertex;
        /// <summary>
        /// Two slots, both starting null, one for each facet that meets at this edge.
        /// </summary>
        private Facet[] _incidentFacets = new Facet[2];

        internal HorizonEdge() { }
        internal HorizonEdge(Vertex startVertex, Vertex endVertex)
        {
            _startVertex = startVertex;
            _endVertex = endVertex;
        }
        internal Vertex StartVertex { get { return _startVertex; } set { _startVertex = value; } }
        internal Vertex EndVertex { get { return _endVertex; } set { _endVertex = value; } }
        internal Facet[] IncidentFacets { get { return _incidentFacets; } set { _incidentFacets = value; } }
    public override int GetHashCode()
    {
        int h1 = _startVertex.GetHashCode();
        int h2 = _endVertex.GetHashCode();

        return h1 ^ h2;

    }
    public override bool Equals(object obj)
    {
        // The cast throws InvalidCastException for objects of any other type; a null argument
        // casts and then compares unequal to this.
        return (this == (HorizonEdge)obj);
    }
    public static bool operator ==(HorizonEdge left, HorizonEdge right)
    {

        // ReferenceEquals and the object casts below keep these checks from recursing into this
        // operator, and they make two nulls equal and one null unequal.
        if (ReferenceEquals(left, right))
        {
            return true;
        }

        if ((object)left == null || (object)right == null)
        {
            return false;
        }

        if ((left._startVertex == right._startVertex) & (left._endVertex == right._endVertex))
        {
            return true;
        }
        else if ((left._startVertex == right._endVertex) & (left._endVertex == right._startVertex))
        {
            return true;
        }

        return false;
    }
    public static bool operator !=(HorizonEdge left, HorizonEdge right)
    {
        return !(left == right);
    }
    }
}
