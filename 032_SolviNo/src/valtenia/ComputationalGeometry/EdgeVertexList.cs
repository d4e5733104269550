using System.Collections.Generic;
using valtenia.VectorGeometry;

namespace valtenia.ComputationalGeometry
{
    /// <summary>
    /// Maps each point to the edges that meet at it, ordered by the dictionary's default comparer
    /// for Point.
    /// </summary>
    class EdgeVertexList : SortedDictionary<Point, List<Edge>>
    {
        public EdgeVertexList()
            : base()
        {
        }


        /// <summary>
        /// Adds the edge to the edge lists of its start point and its end point
        /// </summary>
        /// <param name="edge">Edge to add</param>
        public void Add(Edge edge)
        {
            // The same Edge object goes into both lists. New keys are stored through DeepCopy, not
            // as the edge's own point. An edge that starts and ends at one point is listed twice
            // under that point.
            if (ContainsKey(edge.StartPoint))
                this[edge.StartPoint].Add(edge);
            else
            {
                List<Edge> tempEdge = new List<Edge>();
                tempEdge.Add(edge);
                // Add start point
                Add(edge.StartPoint.DeepCopy(),tempEdge);
            }

            if (ContainsKey(edge.EndPoint))
                this[edge.EndPoint].Add(edge);
            else
            {
                List<Edge> tempEdge = new List<Edge>();
                tempEdge.Add(edge);
                // Add end point
                Add(edge.EndPoint.DeepCopy(), tempEdge);
            }

        }
    }
}
