/*
 * Three equality comparers for edges. OrderInvariantEdgeEquality treats an edge and its reverse as
 * equal. ExactEdgeEquality requires the same direction. InverseExactEquality matches only the
 * reversed pairing. All three compare points with Point.ExactPointEquality.
 */
using DevExpress.Utils;
using fennoNor.garvotor_Extensions.Generic;
using System.Collections.Generic;

namespace valtenia.VectorGeometry {
	public class OrderInvariantEdgeEquality<TEdge> : IEqualityComparer<TEdge> where TEdge : IEdge {
		#region IEqualityComparer<TEdge> Members
		public OrderInvariantEdgeEquality() {
		}
		public bool Equals(TEdge x, TEdge y) { /* order invariant edge equality, eg. ({1,1,1},{2,2,2}) is equal to ({2,2,2},{1,1,1}) */
			// Two nulls are equal. A single null falls through and returns false on the next line.
			if (x == null) { if (y == null) { return true; } }
			if (x == null || y == null) { return false; }
			// The same-direction pairing is tried first. The swapped pairing is checked only when
			// it fails.
			if (!(Point.ExactPointEquality.Equals(x.StartPoint, y.StartPoint) &&
				  Point.ExactPointEquality.Equals(x.EndPoint, y.EndPoint))) {
				return Point.ExactPointEquality.Equals(x.StartPoint, y.EndPoint) &&
						Point.ExactPointEquality.Equals(x.EndPoint, y.StartPoint);
			} else {
				return true;
			}
		}
		public int GetHashCode(TEdge obj) {
			// XOR is symmetric, so an edge and its reverse get the same hash, as the
			// order-invariant Equals requires.
			return Point.ExactPointEquality.GetHashCode(obj.StartPoint) ^ Point.ExactPointEquality.GetHashCode(obj.EndPoint);
		}
		#endregion IEqualityComparer<TEdge> Members
	}
	public class ExactEdgeEquality<TEdge> : IEqualityComparer<TEdge> where TEdge : IEdge {
		#region IEqualityComparer<TEdge> Members
		public bool Equals(TEdge x, TEdge y) {
			// Start is paired with start and end with end, so reversed edges are not equal.
			return (x.StartPoint, x.EndPoint).Equals((y.StartPoint, y.EndPoint), Point.ExactPointEquality);
		}
		public int GetHashCode(TEdge obj) {
			// The hash mixes the six raw coordinate hashes rather than the ExactPointEquality
			// point hashes.
			return HashCodeHelper.Combine(obj.StartPoint.X.GetHashCode(), obj.StartPoint.Y.GetHashCode(), obj.StartPoint.Z.GetHashCode(), obj.EndPoint.X.GetHashCode(), obj.EndPoint.Y.GetHashCode(), obj.EndPoint.Z.GetHashCode());
		}
		#endregion IEqualityComparer<TEdge> Members
	}
	public class InverseExactEquality<TEgde> : IEqualityComparer<TEgde> where TEgde : IEdge {
		#region IEqualityComparer<TEgde> Members
		public bool Equals(TEgde x, TEgde y) {
			// X's start must match Y's end and X's end must match Y's start.
			return (x.StartPoint, x.EndPoint).Equals((y.EndPoint, y.StartPoint), Point.ExactPointEquality);
		}
		public int GetHashCode(TEgde obj) {
			// The symmetric XOR hash keeps an edge and its reverse in the same bucket.
			return Point.ExactPointEquality.GetHashCode(obj.StartPoint) ^ Point.ExactPointEquality.GetHashCode(obj.EndPoint);
		}
		#endregion IEqualityComparer<TEgde> Members
	}

}
