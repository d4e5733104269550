/*
 * Imports polyline and polygon features from a shapefile into the project's line source, and
 * exports a line group back to a shapefile. OpenShapeFile stores the feature set in a static field
 * and returns its attribute table, so a caller can pick the name and code columns.
 * CrateLinesFromShape reads that same stored set, so it depends on an earlier successful open.
 * Each feature is split into named lines wherever its vertices return to a part's start point.
 */
using torvaRel;
using System;
using System.Collections.Generic;
using System.Data;
using DotSpatial.Data;
using DotSpatial.Topology;
using shapeExport;
using System.Linq;
using System.Windows.Forms;
using caltaBex;
using ixderen;

namespace zendaZa.ixderen.LineDataFunctions
{
    public static class shapeFileTool
    {
        /// <summary>
        /// Shared by both import methods; each open replaces it, and it stays null until the first
        /// open.
        /// </summary>
        static IFeatureSet fs;

        public static bool OpenShapeFile(string filePath, out DataTable propData, out string mssg)
        {
            mssg = "";

            fs = FeatureSet.Open(filePath);

            propData = null;

            if (fs == null)
            {
                mssg = "Shape File not Loaded";
                return false;
            }

            // The table is returned so the caller can choose the column indexes that
            // CrateLinesFromShape takes.
            propData = fs.DataTable;

            return true;
        }


        public static bool CrateLinesFromShape(int nameColumnIndex, int codeColumnIndex, out string mssg)
        {
            List<CommonDataNamedLine> lines = new List<CommonDataNamedLine>();

            // Both maps are keyed by row position, which is then matched against each feature's
            // Fid. An index of -1 gives an empty map, so names fall back to Line_n and codes to
            // empty.
            Dictionary<int, string> lineNameDict = CreateDict(fs.DataTable, nameColumnIndex);
            Dictionary<int, string> lineCodeDict = CreateDict(fs.DataTable, codeColumnIndex);

            int i = 0;
            int lineCounter = 0;
            string lineName = "";

            foreach (IFeature feaure in fs.Features)
            {
                // This is the start point of the current part; a later vertex with the same X and
                // Y closes that part.
                Coordinate ref_coods = feaure.Coordinates[0];
                int vertex_idx = 0;
                lineCounter = 0;
                lineName = "";
                bool isReadComplete = false;


                // Shapes other than polyline or polygon, with or without Z, are skipped without
                // advancing the fallback counter i.
                if (feaure.ShapeType != ShapeType.PolyLine &&
                    feaure.ShapeType != ShapeType.PolyLineZ &&
                    feaure.ShapeType != ShapeType.Polygon &&
                    feaure.ShapeType != ShapeType.PolygonZ
                   )
                {
                    continue;
                }

                CommonDataNamedLine newline = new CommonDataNamedLine();

                isReadComplete = false;

                if (lineNameDict.ContainsKey(feaure.Fid))
                {
                    newline.Name = lineNameDict[feaure.Fid];
                }
                else
                {
                    // Because i counts only accepted features, unnamed ones become Line_0, Line_1
                    // and so on.
                    newline.Name = "Line_" + i;
                }

                string lineCode;
                newline.LineCode = lineCodeDict.TryGetValue(feaure.Fid, out lineCode) ? lineCode : string.Empty;

                lineName = newline.Name;
                i++;


                for (int j = 0; j < feaure.Coordinates.Count; j++)
                {
                    Coordinate coods = feaure.Coordinates[j];

                    CommonDataLineVertex newVertex = newline.CallCreateVertex();

                    newVertex.X = coods.X;
                    newVertex.Y = coods.Y;
                    if(feaure.ShapeType== ShapeType.PolyLineZ || feaure.ShapeType == ShapeType.PolygonZ)
                    { 
                        newVertex.Z = coods.Z;  
                    }
                    else
                        newVertex.Z = 0;
            
                    newline.AddExistingVertex(newVertex);


                    // The j > vertex_idx test keeps the part's first vertex from matching itself.
                    // For example, vertices A B C A D E D give a line A B C A; ref_coods then
                    // becomes D at index 4, and a second line named Name_1 gets D E D.
                    if (j > vertex_idx && coods.X == ref_coods.X && coods.Y == ref_coods.Y)
                    {
                        isReadComplete = true;
                        lines.Add(newline);

                        vertex_idx = j + 1;
                        lineCounter++;

                        // When the closing vertex is the last one, the loop stops here with
                        // isReadComplete still true, so the line is not added a second time below.
                        if (vertex_idx == feaure.Coordinates.Count)
                            break;

                        ref_coods = feaure.Coordinates[vertex_idx];

                        // Follow-on lines get a numbered name but no LineCode.
                        newline = new CommonDataNamedLine();
                        newline.Name = lineName + "_" + lineCounter;
                        isReadComplete = false;
                       
                    }

                }

                // A trailing part that never returns to its start is still kept, as an open line.
                if (!isReadComplete)
                {
                    lines.Add(newline);
                }
            }



            if (lines.Count > 0)
            {
                // Lines are appended to the group of this name, which is created only if it is
                // absent, so repeated imports collect in one group.
                CommonDataLineGroupInternal newLineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName("Created By Shape");

                foreach (CommonDataNamedLine line in lines)
                {
                    newLineGroup.LineList.Add(line);
                }

                mssg = "No: of Polylines Read from Shape File : " + lines.Count;

                CommonDataLineTool.RefreshNodeData();
                baseModuleInterface._Instance.RefreshCompleteNodes();
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();

            }
            else
            {
                mssg = "No Polylines Found in the Shape File";
            }

            // True is returned whether or not any lines were found; only mssg tells the two cases
            // apart.
            return true;
        }

        /// <summary>
        /// Each row's position maps to the text of the given column, and positions are unique, so
        /// Add cannot collide.
        /// </summary>
        static Dictionary<int, string> CreateDict(DataTable dT , int nameColumnIndex)
        {
            Dictionary<int, string> nameDict = new Dictionary<int, string>();

            if(nameColumnIndex == -1)
                return nameDict;

            int i = 0;

            foreach (DataRow row in dT.Rows)
            {
                nameDict.Add(i, row[nameColumnIndex].ToString());
                i++;
            }

            return nameDict;
        }


        /// <summary>
        /// This writes a line-group in shapeformat - writing into generic shapeObject 
        /// first
        /// </summary>
        public static void writeShapeFile(CommonDataLineGroupInternal lGroup,  string filePath, out List<string> errMssg)
        {
            errMssg = new List<string>();
            List<string> typeList = new List<string>();
            typeList.Add("LineTypeName");
            // The shape is named after the group and has a single attribute field, LineTypeName.
            garvotorPolygonShape newLineShape = clsShapeExportTools.CreatePolyLineShape(lGroup.Name, typeList);
            foreach (CommonDataNamedLine line in lGroup.LineList)
            {
                List<shapeAttribute> attributeList = new List<shapeAttribute>();
                attributeList.Add(new shapeAttribute("LineTypeName", line.Name));
                // Each line gets its name as the "LineTypeName" attribute; rejected attributes go to
                // the shared error list, not to errMssg.
                newLineShape.AddPolygon(line, attributeList);
            }
            
            // All pending shapes are written at once; on failure the error text is shown and the
            // success message is skipped.
            if (!clsShapeExportTools.WriteAllShapes(filePath, out string myErrMssg))
            {
                var res = garvotorMessageBox.ShowMessage(myErrMssg, "Error in Writing Shape File", null);
                return;
            }
            garvotorMessageBox.ShowMessage("Shape Files Exported", "Line", null);

        }

    }
}
