/*
 * Orders edges by their start point's X, Y and Z, then by their end point's X, Y and Z, stopping
 * at the first coordinate that differs. Both edges go through SwapSort before anything is read, so
 * a sort using this comparer calls it on the edges every time it compares them.
 */
using fennoNor.garvotor_Extensions.Generic;

namespace valtenia.VectorGeometry {
    public class CompareStartEndPoints : System.Collections.Generic.IComparer<Edge> {
        int System.Collections.Generic.IComparer<Edge>.Compare(Edge left, Edge right) {
            // SwapSort acts on the caller's edge objects, not on copies, before any coordinate is
            // compared.
            left.SwapSort();
            right.SwapSort();
            if (left.StartPoint.X != right.StartPoint.X) {
                return left.StartPoint.X.CompareTo(right.StartPoint.X);
            }
            if (left.StartPoint.Y != right.StartPoint.Y) {
                return left.StartPoint.Y.CompareTo(right.StartPoint.Y);
            }
            if (left.StartPoint.Z != right.StartPoint.Z) {
                return left.StartPoint.Z.CompareTo(right.StartPoint.Z);
            }
            if (left.EndPoint.X != right.EndPoint.X) {
                return left.EndPoint.X.CompareTo(right.EndPoint.X);
            }
            if (left.EndPoint.Y != right.EndPoint.Y) {
                return left.EndPoint.Y.CompareTo(right.EndPoint.Y);
            }

            // If the first five coordinates all tie, the end point Z decides, and fully equal
            // edges return 0.
            return left.EndPoint.Z.CompareTo(right.EndPoint.Z);
        }
    }
}
