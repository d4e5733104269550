/*
 * Builds a 2D constrained Delaunay triangulation from every point of one point cloud and keeps the
 * resulting mesh in TC. SetPointCloud must be called before the tool runs, since ToolFunction
 * reads that cloud directly. Points are gathered box by box, passed through
 * RemoveMultiplePoints2d, triangulated, and each resulting triangle is copied into the mesh's
 * standard solid group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.ComputationalGeometry;
using valtenia.VectorGeometry;
using GeometrieManager;
using renreTra.DataStructures;
using renreTra.MemoryFile;
using zalroRia;

namespace renreTra.Functions
{
    public class ToolTriangulatePointcloud: ToolBaseClass
    {
        private ISinglePointCloud m_pointCLoud;
        public Cloud_Triangulation TC;

        public ToolTriangulatePointcloud()
        {
        }

        public void SetPointCloud(ISinglePointCloud pc)
        {
            m_pointCLoud = pc;
        }

        protected override void ToolFunction()
        {
            valtenia.VectorGeometry.PointSet ps = new valtenia.VectorGeometry.PointSet();
            renreTra.MemoryFile.IteratorCloudBoxBase bortit = m_pointCLoud.InternalCloudHeader.CreateCloudBoxIterator();
            // The outer loop walks the cloud's boxes and the inner loop walks each box's points,
            // so all points of the cloud end up in one set.
            while (!(bortit.IsEndOfIteration()))
            {
                renreTra.MemoryFile.IteratorCloudPointBase pit = bortit.CreateCloudPointIterator();

                while (!(pit.IsEndOfIteration()))
                {
                    ps.Add(new Point(pit.X, pit.Y, pit.Z));

                    int iRet = pit.StepNext(1);
                }

                int iRett = bortit.StepNext(1);
            }
            ps.RemoveMultiplePoints2d();

            valtenia.ComputationalGeometry.ConstraintDelaunayTriangulation2d cdt = new
                valtenia.ComputationalGeometry.ConstraintDelaunayTriangulation2d();

            cdt.TriangulationPoints = ps;
            cdt.Triangulate(true);

            List<Triangle> triangulationList = cdt.GetTriangles();

            Cloud_Triangulation myTinMesh = new Cloud_Triangulation();
            TriangleGroup solidGroup = myTinMesh.TriangulationContainer.GetStandardSolidgroup();

            foreach (Triangle tri in triangulationList)
            {
                Triangle myTri = (Triangle)tri;
                bool success = myTinMesh.TriangulationContainer.AddTriangle(solidGroup, myTri.Vertex1, myTri.Vertex2, myTri.Vertex3,
                    1e-09);
            }

            // TC is replaced only after the whole mesh is built; the message then shows the number
            // of triangles.
            this.TC = myTinMesh;
            var drgmb = garvotorMessageBox.ShowMessage(global::StringTable.Get(11836) + triangulationList.Count,
                null);
        }
    }
}
