/*
 * Turns collected horizon data into triangulations. Perform creates one CalculationHorizon per
 * horizon, and that constructor does all the work. It sizes search data from the extents of every
 * edge point padded by 1.0, then inserts each polyline segment as an edge. After triangulating, it
 * removes triangles outside each Outline edge's 2D polyline. AddTriangulationToVolume later hands
 * every result's triangles to a volume.
 */
using bridaVik.DataStructures;
using zalroRia;
using System.Collections.Generic;

namespace bridaVik.FunctionInterfaces
{
    public class triangulationCreationTool : solsaBex.isl_interface_dgmFunctionTriangulationCreationTool
    {
        class CalculationHorizon
        {
            public triangulationCreationData.singleHorizonData CreationHorizon;
            public dgmHorizon ResultHorizon;
            public CalculationHorizon(triangulationCreationData.singleHorizonData original)
            {
                CreationHorizon = original;
                ResultHorizon = new dgmHorizon();
                // The extents cover the points of all edges of this horizon, whatever their type,
                // so search data is sized from the full input before any edge is inserted.
                GeometrieManager.GeoExtents ext = new GeometrieManager.GeoExtents();
                foreach (triangulationCreationData.creationEdge e in original.creationEdgeList)
                {
                    foreach (GeometrieManager.GeoPoint3D p in e.EdgePolyline.PL)
                    {
                        ext.ExtendByPoint(p);
                    }
                }
                ext.ExtendByOffset(1.0);
                ResultHorizon.IF_CreateSearchData(ext);
                foreach (triangulationCreationData.creationEdge e in original.creationEdgeList)
                {

                    // A polyline with n points gives n-1 segments. For example, 4 points give
                    // segments 0-1, 1-2 and 2-3, and 0 or 1 points give none. No closing segment
                    // is added unless the last point repeats the first.
                    for (int i = 1; i < e.EdgePolyline.PL.Count; i++)
                    {
                        GeometrieManager.GeoPoint3D pa = e.EdgePolyline.PL[i - 1];
                        GeometrieManager.GeoPoint3D pe = e.EdgePolyline.PL[i];
                        constrainedTriangulationEdge h = ResultHorizon.AddEdgeWithPointControl(pa, pe);
                    }
                }
                ResultHorizon.PerformTriangulation();
                // Trimming must follow PerformTriangulation because it works on the finished
                // InternalTriangulation. Each Outline edge trims in turn, so several outlines each
                // cut away their own outside area.
                foreach (triangulationCreationData.creationEdge e in original.creationEdgeList)
                {
                    if (e.EdgeType == solsaBex.isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef.Outline)
                    {
                        TriangulationRepairTool.RemoveOutsidePolyline(ResultHorizon.InternalTriangulation, e.EdgePolyline.Create2DPolyline());
                    }
                }

            }

        }

        triangulationCreationData CreationData;
        /// <summary>
        /// Perform appends to this list and never clears it, so a second Perform call adds its
        /// results next to the earlier ones, and AddTriangulationToVolume adds all of them.
        /// </summary>
        List<CalculationHorizon> TriangulationResultList = new List<CalculationHorizon>();
        public triangulationCreationTool()
        {
        }
        public bool Perform(triangulationCreationData data)
        {
            CreationData = data;

            foreach (triangulationCreationData.singleHorizonData horizon in CreationData.CreationHorizonList)
            {
                CalculationHorizon ch = new CalculationHorizon(horizon);
                this.TriangulationResultList.Add(ch);
            }

            // The result is always true; exceptions thrown while building a horizon propagate to
            // the caller.
            return true;
        }
        public void AddTriangulationToVolume(VolumeObject3D volume)
        {
            foreach (CalculationHorizon ch in TriangulationResultList)
            {
                volume.AddTriangles(ch.ResultHorizon.InternalTriangulation);
            }
        }

        public bool IF_Perform(solsaBex.isl_interface_dgmFunctionTriangulationCreationData data)
        {
            return this.Perform((triangulationCreationData)(data));
        }

        public void IF_AddTriangulationToVolume(solsaBex.garvotor_interface_volumeObject3D vol)
        {
            this.AddTriangulationToVolume((VolumeObject3D)vol);
        }
    }
}
