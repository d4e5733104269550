/*
 * Decides whether two triangles are equal by comparing their vertices in order, 1 with 1, 2 with 2
 * and 3 with 3, using a point comparer passed in by the caller.
 */
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.Collections.Generic;

namespace valtenia.VectorGeometry
{
    public class ExactTriangleEquality<TPointEquality> : IEqualityComparer<Triangle>
        where TPointEquality : System.Collections.IEqualityComparer, IEqualityComparer<Point>
    {
        protected readonly TPointEquality _pointEqual;

        public ExactTriangleEquality(TPointEquality equality) { _pointEqual = equality; }

        /// <summary>
        /// Two nulls are equal and one null is unequal. A triangle whose vertices are the same
        /// points in a different order is unequal.
        /// </summary>
        public bool Equals(Triangle x, Triangle y)
        {
            if (x == null && y == null) return true;
            if (x == null || y == null) return false;

            var equals = 
                _pointEqual.Equals(x.Vertex1, y.Vertex1)
             && _pointEqual.Equals(x.Vertex2, y.Vertex2)
             && _pointEqual.Equals(x.Vertex3, y.Vertex3);
            if (equals) return true;
            return false;
        }
        public int GetHashCode(Triangle obj)
        {
            // The comparer is cast to the non-generic interface for the tuple hash, which is why
            // TPointEquality must implement both comparer interfaces.
            return ValueTupleExtensions.GetHashCode(new ValueTuple<Point, Point, Point>(obj.Vertex1, obj.Vertex2, obj.Vertex3), (System.Collections.IEqualityComparer)_pointEqual);
        }
    }
}
