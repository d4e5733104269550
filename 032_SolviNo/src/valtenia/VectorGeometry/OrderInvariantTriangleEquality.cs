/*
 * Treats triangles as equal when their vertices match as a set, whatever their order, using exact
 * point equality.
 */
using System.Collections.Generic;
using System.Linq;

namespace valtenia.VectorGeometry
{
    public class OrderInvariantTriangleEquality : IEqualityComparer<Triangle>
    {
        protected readonly IEqualityComparer<Point> _pointEqual;

        public OrderInvariantTriangleEquality() { _pointEqual = Point.ExactPointEquality; }

        public bool Equals(Triangle x, Triangle y)
        {
            if (x == null && y == null) return true;
            if (x == null || y == null) return false;
            // True when no point of x is left without an equal point in y after Except.
            return x.Points.Except(y.Points, _pointEqual).Count() == 0;
        }
        public int GetHashCode(Triangle obj)
        {
            // XOR does not depend on operand order, so triangles with reordered vertices get the
            // same hash.
            return _pointEqual.GetHashCode(obj.Vertex1) ^ _pointEqual.GetHashCode(obj.Vertex2) ^ _pointEqual.GetHashCode(obj.Vertex3);
        }
    }
}
