/*
 * Holds the settings for a parallel-horizon calculation and drives a
 * ParallelTriangulationFramework. PerformCalculation builds and runs the framework; after that,
 * PerformAddHorizon adds the resulting horizon. Before any calculation has run, PerformAddHorizon
 * does nothing or returns null.
 */
using solsaBex;
using bridaVik.DataStructures;
using zalroRia;
using evmeTro;

namespace bridaVik.FunctionCheck
{
    public class dgmFunctionHorizonCorrection
    {
        #region attributes
        public dgmHorizon CurrentDGM;
        public double ParallelOffset;
        public double SmallTriangleSidefactor;
        public ParallelTriangulationFramework ParallelTool = null;
        public bool Show3D;
        #endregion

        public void PerformAddHorizon()
        {
            if (ParallelTool == null)
                return;
            ParallelTool.PerformAddHorizon();
        }

        public isl_interface_dgmHorizon PerformAddHorizon(bool returnParallelDgm)
        {
            if (ParallelTool == null)
                return null;
            // The argument is not read; true is always passed on.
            return ParallelTool.PerformAddHorizon(true);
        }

        public void PerformCalculation()
        {
            PerformCalculation(dgmModuleUI._Instance.CurrentHorizon);
        }

        public void PerformCalculation(dgmHorizon dgm)
        {
            ParallelTool = new ParallelTriangulationFramework();
            ParallelTool.SetData(dgm.InternalTriangulation);
            ParallelTool.Show3D = Show3D;
            // Constraint edges are taken from the UI's current horizon, whatever dgm is passed in.
            // A vertex list of n points adds n − 1 edges between consecutive vertices, so 4
            // vertices give 3 edges, and lists with fewer than 2 vertices add none.
            foreach (constrainedTriangulationEdge ce in dgmModuleUI._Instance.CurrentHorizon.InternalTriangulation.InternalEdgeData.internalEdgeList)
            {
                for (int i = 1; i < ce.VertexList.Count; i++)
                {
                    InterfacePointBase P1 = ce.VertexList[i - 1];
                    InterfacePointBase P2 = ce.VertexList[i];
                    ParallelTool.AddEdge(P1, P2);
                }
            }
            // Both calls follow the SetData call and the edge loading above; Perform receives the
            // offset and the small-triangle factor.
            ParallelTool.StartPerforming();
            ParallelTool.Perform(ParallelOffset, SmallTriangleSidefactor);
        }
    }
}
