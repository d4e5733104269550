/*
 * A point that remembers the 3D point it was derived from and orders by X alone.
 */
using System;

namespace zalroRia
{
    public class triangulationPoint2D : TriangulationPoint, IComparable<triangulationPoint2D>
    {
        public TriangulationPoint originalPoint3D;
        public int SortIndex;

        public triangulationPoint2D(TriangulationPoint original)
        {
            originalPoint3D = original;
        }

        public int CompareTo(triangulationPoint2D other)
        {
            double value = X;
            // Equal X values compare as equal; a null other throws NullReferenceException.
            return value.CompareTo(other.X);
        }
    }
}
