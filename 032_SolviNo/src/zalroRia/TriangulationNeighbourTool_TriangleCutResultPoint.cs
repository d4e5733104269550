/*
 * Holds one intersection found by PerformCutWithLine: the 3D cut point and its 3D distance from
 * the start of the cut line. CompareTo orders by ascending distance, so sorting a result list
 * yields points in order along the line.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using System;

namespace zalroRia
{
    public partial class TriangulationNeighbourTool : TriangulationCalculationContextEmbeddedTool, garvotor_interface_triangulationNeighbourTool
    {
        public class TriangleCutResultPoint : IComparable<TriangleCutResultPoint>
        {
            public double Distance = 0;
            public GeoPoint3D CutPoint = new GeoPoint3D();
            public TriangleCutResultPoint() { }

            /// <summary>
            /// Equal distances compare as 0, and List.Sort may then leave those points in any
            /// order.
            /// </summary>
            public int CompareTo(TriangleCutResultPoint other)
            {
                if (this.Distance > other.Distance)
                {
                    return 1;
                }
                else if (this.Distance < other.Distance)
                {
                    return -1;
                }
                return 0;
            }
        }
    }
}
