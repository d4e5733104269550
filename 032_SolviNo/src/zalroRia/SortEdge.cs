/*
 * Wraps a triangulation neighbour edge so edges can be sorted by height difference, and pairs two
 * points for hole repair.
 */
using System;

namespace zalroRia
{
    public class SortEdge : IComparable<SortEdge>
    {
        public TriangulationNeighbourTool3D.NeighbourEdge innerEdge;
        private double diffZ;
        public SortEdge(TriangulationNeighbourTool3D.NeighbourEdge myEdge)
        {
            innerEdge = myEdge; 
            // Example: with start Z 3 and end Z 5, diffZ is 2.
            diffZ= Math.Abs(myEdge.StartPoint.Z-myEdge.EndPoint.Z);
        }
        public int CompareTo(SortEdge other)
        {
            // Ascending sort puts the flattest edges first.
            return this.diffZ.CompareTo(other.diffZ);
        }

    }
    public class holeRepair
    {
        public valtenia.VectorGeometry.Point firstPoint;
        public valtenia.VectorGeometry.Point SecondPoint;
        public holeRepair(valtenia.VectorGeometry.Point firstP, valtenia.VectorGeometry.Point SecondP)
        {
            firstPoint = firstP;
            SecondPoint = SecondP;
        }
    }
}
