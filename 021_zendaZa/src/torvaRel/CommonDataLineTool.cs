/*
 * Feeds named lines into a triangulation tool as outline or hole contours, and rebuilds the
 * project's line-group nodes in the data tree. The 2D variant flattens each arc to the height of
 * its end vertex, while the 3D variant lets the polyline carry heights from start to end vertex.
 * Each contour call opens and closes one outline or hole on the tool. RefreshNodeData keeps the
 * user's visibility of each group by matching the old child nodes to the new groups through
 * InternalObject. UpdateProjectDataNodes runs that refresh and then asks the base module, if
 * present, to refresh all nodes.
 */
using GeometrieManager;
using System;
using valtenia.VectorGeometry;
using ixderen;
using ixderen.LineDataFunctions;
using System.Collections.Generic;
using caldero;
using solsaBex;
using ralvelin;
using System.Windows;
using lorlaZa;
using talneRa;
using System.Linq;
using zendaZa;
using dalnoRix;
using caltaBex;
using System.Xml.Serialization;
using System.IO;
using Google.Protobuf;


namespace torvaRel
{
    public static class CommonDataLineTool
    {
        /// <summary>
        /// Returns false without touching the tool when the line has fewer than three vertices;
        /// otherwise it opens a hole or outline, adds the points and closes it again.
        /// </summary>
        public static bool AddTriangulationData(zalroRia.TriangulationTool tool, CommonDataNamedLine line, bool addarc, bool isSubContour = false)
        {
            if (line.VertexList.Count < 3)
            {
                return false;
            }
            if (isSubContour)
            {
                tool.StartHole();
            }
            else
            {
                tool.StartOutline();
            }
            // Walks consecutive vertex pairs (i-1, i); on straight segments the start vertex is
            // added only for the first pair, so shared vertices are not added twice.
            int i = 1;
            while (i < line.VertexList.Count)
            {
                CommonDataLineVertex cv1 = line.VertexList[i - 1];
                CommonDataLineVertex cv2 = line.VertexList[i];
                // The radius stored on a segment's start vertex describes the segment to the next
                // vertex; below 0.0001 it counts as straight, and addarc false turns every arc
                // into its chord.
                if (Math.Abs(cv1.Radius) < 0.0001 || !addarc)
                {
                    if (i == 1)
                    {
                        tool.AddPoint(cv1);
                    }
                    tool.AddPoint(cv2);
                }
                else
                {
                    GeoArc arc = new GeoArc();
                    arc.Create(cv1.X, cv1.Y, cv2.X, cv2.Y, cv1.Radius);
                    GeoObjectPolyline pl = new GeoObjectPolyline();
                    bool ok = pl.AddArc(arc, 5);
                    // Every polyline point gets cv2.Z, so the flattened arc lies at the end
                    // vertex's height.
                    foreach (GeoPoint p in pl.PL)
                    {
                        tool.AddPoint(p.X, p.Y, cv2.Z);
                    }
                }
                i++;
            }
            if (isSubContour)
            {
                tool.StopHole();
            }
            else
            {
                tool.StopOutline();
            }
            return true;
        }

        /// <summary>
        /// Unlike the 2D variant there is no minimum vertex count: an outline or hole is always
        /// opened and closed, and the result is true only if at least one segment was processed,
        /// i.e. the line has two or more vertices.
        /// </summary>
        public static bool AddTriangulationData3D(zalroRia.TriangulationTool tool, CommonDataNamedLine line, bool addarc, bool isSubContour = false)
        {
            bool result = false;
            if (!isSubContour)
            {
                tool.StartOutline();
            }
            else
            {
                tool.StartHole();
            }
            int i = 1;
            while (i < line.VertexList.Count)
            {
                CommonDataLineVertex cv1 = line.VertexList[i - 1];
                CommonDataLineVertex cv2 = line.VertexList[i];
                if (Math.Abs(cv1.Radius) < 0.0001 || !addarc)
                {
                    if (i == 1)
                    {
                        tool.AddPoint(cv1);
                    }
                    tool.AddPoint(cv2);
                }
                else
                {
                    GeoArc arc = new GeoArc();
                    bool ok = arc.Create(cv1.X, cv1.Y, cv2.X, cv2.Y, cv1.Radius);
                    GeoObjectPolyline3D pl = new GeoObjectPolyline3D();
                    // Both end heights go into the 3D polyline, so each arc point takes its Z from
                    // the polyline instead of one fixed height.
                    ok = pl.AddArc(arc, cv1.Z, cv2.Z, 5, 0.02,false,false);
                    foreach (GeoPoint3D p in pl.PL)
                    {
                        tool.AddPoint(p.X, p.Y, p.Z);
                    }
                }
                result = true;
                i++;
            }
            if (!isSubContour)
            {
                tool.StopOutline();
            }
            else
            {
                tool.StopHole();
            }
            return result;
        }

        public static void RefreshNodeData()
        {
            // Leaves the tree untouched when there is no manager instance, current project, node
            // data or root node.
            if (projectManagermentInterface._Instance?.CurrentMasterProject?.ProjectNodeData?.ProjectRootNode is not { } root)
            {
                return;
            }
            // Old child nodes are kept here so their IsVisible flags can be carried over to the
            // rebuilt children.
            List<CommonDataObjectNode> formerVisibles = new List<CommonDataObjectNode>();

            //get line data
            CommonDataObjectNode lines = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("CommonDataLineSource");
            lines.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled;
            lines.InternalObject = projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            if (lines.GetSubObjectList().Count > 0)
            {
                formerVisibles.AddRange(lines.GetSubObjectList());
            }
            // The child list is cleared in place, which is why it was copied into formerVisibles
            // first.
            lines.GetSubObjectList().Clear();
            foreach (CommonDataLineGroupInternal group in projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
            {
                CommonDataObjectNode n2 = new CommonDataObjectNode();
                n2.DisplayType = "LineGroup";
                n2.DisplayName = group.Name;
                n2.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled;
                n2.InternalObject = group;
                // Visibility starts from the group's IsActive flag and is overridden by the first
                // former node whose InternalObject is == this group.
                n2.IsVisible = group.IsActive;
                foreach (CommonDataObjectNode node in formerVisibles)
                {
                    if (node.InternalObject == n2.InternalObject)
                    {
                        n2.IsVisible = node.IsVisible;
                        break;
                    }
                }
                lines.AddSubNode(n2);
            }
        }

        /// <summary>
        /// Rebuilds the line nodes first; the complete refresh is skipped when no base module
        /// instance exists.
        /// </summary>
        public static void UpdateProjectDataNodes()
        {
            RefreshNodeData();
            if (baseModuleInterface._Instance is not { } baseModule)
            {
                return;
            }
            baseModule.RefreshCompleteNodes();
        }
    }
}
