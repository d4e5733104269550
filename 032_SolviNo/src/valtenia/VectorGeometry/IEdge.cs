using System.Collections.Generic;

namespace valtenia.VectorGeometry
{
	/// <summary>
	/// Defines the members of an edge.
	/// </summary>
	public interface IEdge
	{
		/// <summary>
		/// The start point of the edge.
		/// </summary>
		Point StartPoint { get; }
		/// <summary>
		/// The end point of the edge.
		/// </summary>
		Point EndPoint { get; }
		/// <summary>
		/// The start and points of the edge.
		/// </summary>
		IEnumerable<Point> Points { get; }
		/// <summary>
		/// switch start and end point in instance.
		/// </summary>
		void SwapPointObjects();
	}
}
