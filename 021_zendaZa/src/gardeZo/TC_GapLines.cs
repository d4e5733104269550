using System.Collections.Generic;
using torvaRel;
using solsaBex;
using static lorlaZa.graphicDataSourceModule;
using caltaBex;
using ixderen;

namespace gardeZo
{
    public static class TC_GapLines
    {
        static CommonDataLineGroupInternal linegroupSource = null;
        static List<sideEdge> edgeList = new List<sideEdge>();



        public static void setData(CommonDataLineGroupInternal linegroup)
        {
            linegroupSource = linegroup;
            // edgeList is emptied only here, and creatGapLines appends to it on each run.
            edgeList.Clear();
        }

        public static void creatGapLines(string groupName)
        {
            CommonDataLineGroupInternal newSource = new CommonDataLineGroupInternal();

            newSource.Name = groupName;

            // The new group joins the project while still empty and is filled with lines below.
            projectManagermentInterface._Instance.CurrentMasterProject.LineSource.AddLineGroup(newSource);

            baseModuleInterface._Instance.graphicConnection.StartProgressBar("Lückenliniengenerator" , null, null , null);

            foreach (CommonDataNamedLine line in linegroupSource.LineList)
            {
                // A line with n vertices gives n-1 segments; a line with fewer than two vertices
                // gives none.
                for (int i = 1; i < line.VertexList.Count; i++)
                {
                    sideEdge addLine = new sideEdge(line.VertexList[i - 1], line.VertexList[i]);
                    edgeList.Add(addLine);
                }
            }


            // Every pair is compared, so the work grows with the square of the edge count.
            for (int i = 0; i < edgeList.Count; i++)
            {
                for (int j = 0; j < edgeList.Count; j++)
                {
                    // Once an edge is marked double it no longer marks others, so of each repeated
                    // set only the first edge in list order survives.
                    if (i != j && !edgeList[i].isDouble)
                    {
                        // Points closer than 0.002 units are treated as equal; exactly 0.002
                        // counts as different.
                        if (GeometrieManager.GeoTool.Get().PointDistance(edgeList[i].startPoint , edgeList[j].startPoint) < 0.002)
                        {
                            if (GeometrieManager.GeoTool.Get().PointDistance(edgeList[i].endPoint , edgeList[j].endPoint) < 0.002)
                            {
                                edgeList[j].isDouble = true;
                                continue;
                            }
                        }

                        // A segment with swapped ends, start matching end and end matching start,
                        // also counts as a repeat.
                        if (GeometrieManager.GeoTool.Get().PointDistance(edgeList[i].endPoint, edgeList[j].startPoint) < 0.002)
                        {
                            if (GeometrieManager.GeoTool.Get().PointDistance(edgeList[i].startPoint, edgeList[j].endPoint) < 0.002)
                            {
                                edgeList[j].isDouble = true;
                            }
                        }
                    }
                }
            }

            int count = 1;

            foreach (sideEdge edge in edgeList)
            {
                if (!edge.isDouble)
                {
                    CommonDataNamedLine lineInternal = new CommonDataNamedLine();
                    // Names run and so on, counting only kept segments.
                    lineInternal.Name = "A-"+count.ToString();
                    var testPointStart3 = lineInternal.AddNamedPoint(edge.startPoint);
                    var testPointEnd3 = lineInternal.AddNamedPoint(edge.endPoint);
                    newSource.LineList.Add(lineInternal);
                    count++;
                }
            }
            baseModuleInterface._Instance.graphicConnection.StopProgressBar();
            // The group starts empty, so this count equals the number of kept segments.
            System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage(newSource.LineList.Count.ToString() + " Lückenlinien wurden erstellt!", null);
            newSource.GetDrawDataBuffer().Redraw();
            projectManagermentUI._Instance.CallReloadLinegroup();
            torvaRel.CommonDataLineTool.UpdateProjectDataNodes();
        }
    }

        public class sideEdge
        {
            public torvaRel.CommonDataLineVertex startPoint;
            public torvaRel.CommonDataLineVertex endPoint;

            public bool isDouble;

            public sideEdge(torvaRel.CommonDataLineVertex sP, torvaRel.CommonDataLineVertex eP)
            {
                startPoint = sP;
                endPoint = eP;
            }

        }
    
}
