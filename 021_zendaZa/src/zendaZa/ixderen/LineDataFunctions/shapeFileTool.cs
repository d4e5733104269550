/*
 * Imports ESRI shapefiles through DotSpatial into the current master project as named points or
 * named lines. OpenShapeFile must run first. It loads the file into the shared static feature set,
 * checks the geometry kind against what the caller expects, and hands back the attribute table
 * from which the caller picks name and code columns. CreatePointsFromShape or CreateLinesFromShape
 * then reads that same feature set, takes names and codes from the chosen columns, adds the
 * results to a group found or created by name, and refreshes the project's nodes.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DotSpatial.Data;
using DotSpatial.Topology;

using torvaRel;

using solsaBex;
using fennoNor;

using valtenia.VectorGeometry;
using ixderen;


namespace zendaZa.ixderen.LineDataFunctions
{
    public static class    ShapeFileTool

    {



        #region Privates

        /// <summary>
        /// Holds the feature set left by the last OpenShapeFile call. The creation methods read it
        /// without reopening the file, so they depend on an earlier successful open.
        /// </summary>
        private static IFeatureSet fs;

        #endregion



        // Methods

        #region VisibleCall


        public static bool OpenShapeFile(string filePath, bool expectedPointType, out DataTable propData, out string mssg)

        {

            mssg = "";
            propData = null;

            fs = FeatureSet.Open(filePath);






            // A null result ends the import with a message and false, and propData stays null.
            if (fs == null)
            {

                mssg = "Datei konnte nicht geöffnet werden.";
                return false;

            }

            FeatureType a = fs.FeatureType;



            // Point kinds pass only when points are expected, and line or polygon kinds only when
            // they are not. Any other feature type is accepted without a check.
            switch (a)
            {
                case FeatureType.Unspecified:
                    mssg = "Der Typ der Datei ist nicht zu erkennen: " + a;
                    return false;
                case FeatureType.Point:
                case FeatureType.MultiPoint:
                    if (!expectedPointType)
                    {
                        mssg = "Erwartet wurde ein Typ der Punkt-Features enthält." + Environment.NewLine +
                               "Es handelt sich aber um Linien.";
                        return false;
                    }
                    break;
                case FeatureType.Line:
                case FeatureType.Polygon:
                    if (expectedPointType)
                    {
                        mssg = "Erwartet wurde ein Typ der Punkt-Features enthält." + Environment.NewLine +
                               "Es handelt sich aber um Linien.";
                        return false;
                    }
                    break;
            }


            // The attribute table is returned so the caller can choose which column indices to
            // pass as name and code.
            propData = fs.DataTable;

            return true;

        }

        public static bool CreatePointsFromShape(string pointGroupName, int nameColumnIndex, int codeColumnIndex, out string mssg)
        {

            List<CommonDataNamedPoint> newPoints = new List<CommonDataNamedPoint>();

            // A column index of -1 yields an empty dictionary, so every point then gets an empty
            // name or code.
            Dictionary<int, string> namenDict = CreateDict(fs.DataTable, nameColumnIndex);
            Dictionary<int, string> codeDict = CreateDict(fs.DataTable, codeColumnIndex); ;

            foreach (IFeature feature in fs.Features)
            {

                var coordinate = feature.Coordinates[0];

                CommonDataNamedPoint newPoint;

                // Features that are not a point kind are skipped without a message.
                switch (feature.ShapeType)
                {
                    case ShapeType.Point:
                    case ShapeType.MultiPoint:
                    case ShapeType.PointZ:
                    case ShapeType.MultiPointZ:

                        newPoint = new CommonDataNamedPoint();

                        // Only the first coordinate is used, because the loop breaks in both
                        // branches. Z is copied only when it is non-zero; otherwise the point
                        // keeps its default Z.
                        for (int i = 0; i < feature.Coordinates.Count; i++)
                        {
                            var coord = feature.Coordinates[i];
                            newPoint.X = coord.X;
                            newPoint.Y = coord.Y;
                            if (coord.Z == 0)
                            {
                                break;
                            }
                            newPoint.Z = coord.Z;
                            break;
                        }


                        // Names and codes are looked up by the feature's Fid, which is matched
                        // against the row positions that CreateDict uses as keys.
                        newPoint.Name = (namenDict.TryGetValue(feature.Fid, out var tempName)) ? tempName : string.Empty;
                        newPoint.Code = (codeDict.TryGetValue(feature.Fid, out var tempCode)) ? tempCode : string.Empty;




                        newPoints.Add(newPoint);

                        break;
                    default:

                        break;
                }

            }
            if (newPoints.Count > 0)
            {

                CommonDataNamedPointGroupInternal pGroup;

                // The group is found by pointGroupName or created with the two further fixed
                // arguments. Points are then added one at a time through
                // AddNewPointWithPointnumberCheck.
                pGroup = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroupByName(pointGroupName, "SHP-Dateien" , "<000Init>");

                foreach (var cdnp in newPoints)
                {

                    var ccdnp = pGroup.AddNewPointWithPointnumberCheck(cdnp);

                }

                mssg = "Es wurden neue SHP-Punkte erstellt:  " + newPoints.Count.ToString();


                // These refreshes follow the additions, so the line node data, module nodes and
                // buffered project nodes include the new points.
                CommonDataLineTool.RefreshNodeData();
                baseModuleInterface._Instance.RefreshCompleteNodes();
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();


            }
            else
            {
                mssg = "Es wurden keine SHP-Punkte gefunden!";
            }



            // Returns true whether or not points were found; only mssg tells the two outcomes
            // apart.
            return true;
        }

        public static bool CreateLinesFromShape(string lineGroupName, int nameColumnIndex, int codeColumnIndex, out string mssg)
        {

            List<CommonDataNamedLine> newLines = new List<CommonDataNamedLine>();

            Dictionary<int, string> namenDict = CreateDict(fs.DataTable, nameColumnIndex);
            Dictionary<int, string> codeDict = CreateDict(fs.DataTable, codeColumnIndex);


            // lineCounter counts every line or polygon feature, giving fallback names SHP_Line_0,
            // SHP_Line_1 and so on. exslitLines and regName restart for each feature and number
            // the rings split off from it.
            int lineCounter = 0;
            int exslitLines = 0;
            string regName = "";

            foreach (IFeature feature in fs.Features)
            {
               
                



                var firstCoordinate = feature.Coordinates[0];
                exslitLines = 0;
                regName = "";

                var j = 0;
                bool firstLoop = false;

                switch (feature.ShapeType)
                {
                    case ShapeType.PolyLine:
                    case ShapeType.PolyLineZ:
                    case ShapeType.Polygon:
                    case ShapeType.PolygonZ:


                        CommonDataNamedLine newLine = new CommonDataNamedLine();

                       firstLoop = false;



                        if (namenDict.ContainsKey(feature.Fid))
                        {
                            newLine.Name = namenDict[feature.Fid];

                           
                        }
                        else
                        {
                            newLine.Name = "SHP_Line_" + lineCounter.ToString();

                        }

                        newLine.LineCode = (codeDict.TryGetValue(feature.Fid, out var tempCode)) ? tempCode : string.Empty;


                        // The first line's name is kept as the base for naming later rings split
                        // from the same feature.
                        regName = newLine.Name;
                      
                      lineCounter++;

                        // Vertices are copied in order. Z comes from the file only for PolyLineZ
                        // and PolygonZ; otherwise it is 0.
                        for (int i = 0; i < feature.Coordinates.Count; i++)
                        {
                            var coordB = feature.Coordinates[i];
                            var newVetex = newLine.CallCreateVertex();
                            newVetex.X = coordB.X;
                            newVetex.Y = coordB.Y;
                            if (feature.ShapeType == ShapeType.PolyLineZ || feature.ShapeType == ShapeType.PolygonZ)
                            {
                                newVetex.Z = coordB.Z;
                            }
                            else
                            {
                                newVetex.Z = 0;
                            }
                           

                            newLine.AddExistingVertex(newVetex);

                            // A vertex after the current ring's start (i > j) that repeats the
                            // start's X and Y closes the ring. The line is stored, and a new one
                            // begins at the next coordinate, named with the base name plus _1, _2
                            // and so on. Example: A B C A D E F D yields A B C A named Name and D
                            // E F D named Name_1.
                            if (i > j)
                            {
                                if (coordB.X == firstCoordinate.X)
                                {
                                    if (coordB.Y == firstCoordinate.Y)
                                    {
                                        firstLoop = true;
                                        newLines.Add(newLine);
                                        j = i+1;
                                        exslitLines++;

                                        // When the closing vertex is the feature's last coordinate
                                        // there is no next coordinate to start from, so the loop
                                        // ends.
                                        if(j == feature.Coordinates.Count)
                                        { 
                                            break;
                                        }

                                        firstCoordinate = feature.Coordinates[j];
                                        newLine = new CommonDataNamedLine();
                                        newLine.Name = regName +"_" + exslitLines.ToString();

                                    }
                                   
                                  
                                }
                            }

                        }
                        // If no ring closed, the whole feature becomes one line.
                        if(!firstLoop)
                        {
                       
                            newLines.Add(newLine);

                        }
                       
                        
                       
                        break;
                    default:


                        break;
                }

            }

            if (newLines.Count > 0)
            {

                // The group is found or created by lineGroupName, and the lines are appended
                // straight to its LineList.
                CommonDataLineGroupInternal lGroup =
                  caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(lineGroupName);
              
               

                foreach (var line in newLines)
                {

                    lGroup.LineList.Add(line);

                }
                mssg = "Es wurden neue Linien erstellt: " + newLines.Count.ToString();

                CommonDataLineTool.RefreshNodeData();
                baseModuleInterface._Instance.RefreshCompleteNodes();
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();


            }
            else
            {
                mssg = "Keine Linien gefunden.";
            }


            return true;
        }

        #endregion

        #region internal


        private static Dictionary<int, string> CreateDict(DataTable dT, int nameColumnIndex)
        {
            Dictionary<int, string> returnDictonary = new Dictionary<int, string>();

            if (nameColumnIndex == -1) return returnDictonary;







            int nameCounter = 0;
            foreach (DataRow dr in dT.Rows)
            {
                // Keys are row positions counted from 0 in table order, not values read from the
                // rows. ToString turns a DBNull cell into an empty string.
                returnDictonary.Add(nameCounter, dr[nameColumnIndex].ToString());
                nameCounter++;

            };

            return returnDictonary;
        }



        #endregion

    }
}
