using System.Collections.Generic;
using valtenia.VectorGeometry;

namespace solvino.zalroRia
{
    /// <summary>
    /// Pairs of edges are equal when they hold the same two edges in either order; each edge is
    /// compared in either direction.
    /// </summary>
    public sealed class TupleIEdgeComparer : IEqualityComparer<(IEdge, IEdge)>
    {
        public static readonly TupleIEdgeComparer Default = new TupleIEdgeComparer();

        public bool Equals((IEdge, IEdge) x, (IEdge, IEdge) y)
        {
            return (Edge.TwoWayEquality.Equals(x.Item1, y.Item1) && Edge.TwoWayEquality.Equals(x.Item2, y.Item2))
                || (Edge.TwoWayEquality.Equals(x.Item1, y.Item2) && Edge.TwoWayEquality.Equals(x.Item2, y.Item1));
        }

        public int GetHashCode((IEdge, IEdge) obj)
        {
            return Edge.TwoWayEquality.GetHashCode(obj.Item1) ^ Edge.TwoWayEquality.GetHashCode(obj.Item2);
        }
    }
}
