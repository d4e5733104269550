/*
 * Two comparers order edges by their start point alone or their end point alone, using Point's
 * CompareTo.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace valtenia.VectorGeometry {

	public class CompareStartpoint : IComparer<Edge> {
		int IComparer<Edge>.Compare(Edge left, Edge right) {
			return left.StartPoint.CompareTo(right.StartPoint);
		}
	}

	public class CompareEndpoint : IComparer<Edge> {

		int IComparer<Edge>.Compare(Edge left, Edge right) {
			return left.EndPoint.CompareTo(right.EndPoint);
		}
	}
}
