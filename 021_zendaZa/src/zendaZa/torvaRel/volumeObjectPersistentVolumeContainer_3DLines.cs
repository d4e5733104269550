/*
 * Collects the 3D-line data sets of several cross sections, merges data sets that share a name
 * into one entry, and turns the entries into named polylines. The converter sorts the input by
 * station and walks each section's data groups, keeping only 3D-line sets. The first set seen for
 * a name decides the entry type (segment, point or plain) and its single-station Points. Every set
 * with that name adds one station group, in station order. Both GetPolyLines overloads read these
 * entries and skip any entry with fewer than two station groups; the second overload takes only
 * segments of one horizon type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torvaRel;

namespace zendaZa.torvaRel
{
    public class VolumeObjectPersistentVolumeContainer_3DLines
    {
        /// <summary>
        /// Points holds only the first station's points; PointsByStation holds one group per
        /// station in which the name occurs.
        /// </summary>
        private class Properties3DLine
        {
            public bool IsArea = false;
            public string Bezeichnung = string.Empty;
            /// <summary>
            /// Starts as a placeholder object and is replaced by the data set's connected object
            /// during conversion.
            /// </summary>
            public object ConnectedOrigin = new object();
            public List<GeometrieManager.GeoPoint3D> Points = new List<GeometrieManager.GeoPoint3D>();
            public List<VolumeObjectPersistentVolumeContainer2DView.PointGroup> PointsByStation = new List<VolumeObjectPersistentVolumeContainer2DView.PointGroup>();
            public System.Drawing.Color LineColor = System.Drawing.Color.Black;
            public System.Drawing.Color FillColor = System.Drawing.Color.Green;
        }

        private class Properties3DLine_MacroPoint : Properties3DLine
        {
            public zendeRa.macroPoint MacroPoint = new zendeRa.macroPoint();
        }

        private class Properties3DLine_MacroSegment : Properties3DLine
        {
            public zendeRa.lineSegment LineSegment { get; set; } = new zendeRa.lineSegment();
            public List<string> PointNames { get; set; } = new List<string>();
        }

        /// <summary>
        /// Filled only by the constructor that imports data; the parameterless constructor leaves
        /// it empty, and both GetPolyLines overloads then return empty lists.
        /// </summary>
        private List<Properties3DLine> properties3DLine = new List<Properties3DLine>();

        public VolumeObjectPersistentVolumeContainer_3DLines()
        {
        }

        public VolumeObjectPersistentVolumeContainer_3DLines(List<zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData> additionalDatas)
        {
            this.ImportNewData(additionalDatas);
        }

        private void ImportNewData(List<zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData> additionalDatas)
        {
            // The converter does all the work in its constructor, and its result replaces the
            // current list as a whole.
            ToolConvertAdditionalDataProperties3DLine tool = new ToolConvertAdditionalDataProperties3DLine(additionalDatas);
            this.properties3DLine = tool.propertiesList;
        }

        private class ToolConvertAdditionalDataProperties3DLine
        {
            internal List<Properties3DLine> propertiesList = new List<Properties3DLine>();

            public ToolConvertAdditionalDataProperties3DLine(List<zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData> additionalDatas)
            {
                // Keyed by data set name, so sets with the same name from different stations end
                // up in one entry.
                Dictionary<string, Properties3DLine> newPropertiesDic = new Dictionary<string, Properties3DLine>();
                // Sorting by station first makes PointsByStation follow station order, which the
                // closed polylines built from it depend on.
                List<zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData> sortedAdditionalData = zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.OrderAdditionalDataListByStation(additionalDatas);
                foreach (zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData originalAdditionalData in sortedAdditionalData)
                {
                    for (int i = 0; i < originalAdditionalData.GetGroupCount(); i++)
                    {
                        zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.AdditionalData_DataSetTyp dataSetTyp = originalAdditionalData.GetDataSetTyp(i);
                        // Groups of any other data set type are skipped.
                        if (dataSetTyp != zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.AdditionalData_DataSetTyp.DataSet3DLine) continue;
                        zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.InternalAdditionalDataGroup.InternalAdditionalDataSet3DLine dataSet =
                            (zalroRia.VolumeWiederlagerTool.OriginalCrossSectionAdditionalData.InternalAdditionalDataGroup.InternalAdditionalDataSet3DLine)
                            originalAdditionalData.GetDataSetBaseAt(i);
                        // The connected object selects the entry type: a line segment also copies
                        // its point names, a macro point keeps a reference to it, and anything
                        // else becomes a plain entry.
                        if (!newPropertiesDic.ContainsKey(dataSet.name))
                        {
                            Properties3DLine properties3DLine;
                            zendeRa.lineSegment segment = dataSet.connectedObject as zendeRa.lineSegment;
                            if (segment != null)
                            {
                                properties3DLine = new Properties3DLine_MacroSegment()
                                {
                                    Bezeichnung = dataSet.name,
                                    Points = new List<GeometrieManager.GeoPoint3D>(dataSet.transformGeoPoints),
                                    PointNames = segment._Punktnamen.ToList(),
                                    ConnectedOrigin = segment,
                                    LineSegment = segment
                                };
                            }
                            else
                            {
                                zendeRa.macroPoint macroPoint = dataSet.connectedObject as zendeRa.macroPoint;
                                if (macroPoint != null)
                                {
                                    properties3DLine = new Properties3DLine_MacroPoint()
                                    {
                                        Bezeichnung = dataSet.name,
                                        Points = new List<GeometrieManager.GeoPoint3D>(dataSet.transformGeoPoints),
                                        ConnectedOrigin = macroPoint,
                                        MacroPoint = macroPoint
                                    };
                                }
                                else
                                {
                                    properties3DLine = new Properties3DLine()
                                    {
                                        Bezeichnung = dataSet.name,
                                        Points = new List<GeometrieManager.GeoPoint3D>(dataSet.transformGeoPoints),
                                        ConnectedOrigin = dataSet.connectedObject
                                    };
                                }
                            }
                            newPropertiesDic.Add(dataSet.name, properties3DLine);
                            newPropertiesDic[dataSet.name].PointsByStation.Add(new VolumeObjectPersistentVolumeContainer2DView.PointGroup()
                            {
                                points = dataSet.transformGeoPoints
                            });
                        }
                        else
                        {
                            // Later occurrences only add their station's points; the type, Points
                            // and point names stay as set by the first occurrence. For example, a
                            // name found at stations 0, 10 and 20 yields one entry with three
                            // groups and Points taken from station 0.
                            newPropertiesDic[dataSet.name].PointsByStation.Add(new VolumeObjectPersistentVolumeContainer2DView.PointGroup()
                            {
                                points = dataSet.transformGeoPoints
                            });
                        }
                    }
                }
                this.propertiesList.AddRange(newPropertiesDic.Values);
            }
        }

        /// <summary>
        /// Names each line as prefix, hyphen, entry name, so prefix V1 and name K give V1-K. A
        /// segment becomes one closed polyline across all station groups; any other entry becomes
        /// an open polyline through its first-station Points.
        /// </summary>
        public List<CommonDataNamedLine> GetPolyLines(string nameprefix)
        {
            List<CommonDataNamedLine> newLines = new List<CommonDataNamedLine>();

            foreach (Properties3DLine newLine in properties3DLine)
            {
                if (newLine.PointsByStation.Count >= 2)
                {
                    GeometrieManager.GeoObjectPolyline3D polyline;
                    CommonDataNamedLine commonDataNamedLine;

                    // This empty polyline is replaced for segments and filled point by point for
                    // all other entries.
                    polyline = new GeometrieManager.GeoObjectPolyline3D();

                    commonDataNamedLine = new CommonDataNamedLine();
                    commonDataNamedLine.Name = nameprefix + "-" + newLine.Bezeichnung;

                    if (newLine is Properties3DLine_MacroSegment)
                    {
                        polyline = VolumeObjectPersistentVolumeContainer2DView.GetClosedPolyline3D(newLine.PointsByStation);
                    }
                    else
                    {
                        foreach (GeometrieManager.GeoPoint3D item in newLine.Points)
                        {
                            polyline.AddPoint(item);
                        }
                    }
                    commonDataNamedLine.AddPolyline3D(polyline);
                    newLines.Add(commonDataNamedLine);
                }
            }
            return newLines;
        }

        /// <summary>
        /// Only segment entries with the requested horizon type are used. With segmentAsClosedLine
        /// set, each segment gives one closed polyline named after the segment. Otherwise each
        /// segment gives one line per point, named by GetPointName.
        /// </summary>
        public List<CommonDataNamedLine> GetPolyLines(string nameprefix, zendeRa.lineSegment.GARVOTOR_horizonType horizonType, bool segmentAsClosedLine = false)
        {
            List<CommonDataNamedLine> newLines = new List<CommonDataNamedLine>();

            foreach (Properties3DLine_MacroSegment newLine in this.properties3DLine.Where(x => x is Properties3DLine_MacroSegment).Cast<Properties3DLine_MacroSegment>().Where(z => z.LineSegment._HorizonType == horizonType))
            {
                if (newLine.PointsByStation.Count >= 2)
                {
                    CommonDataNamedLine commonDataNamedLine;

                    if (segmentAsClosedLine)
                    {
                        commonDataNamedLine = new CommonDataNamedLine();
                        commonDataNamedLine.Name = nameprefix + "-" + newLine.Bezeichnung;
                        var polyline = VolumeObjectPersistentVolumeContainer2DView.GetClosedPolyline3D(newLine.PointsByStation);
                        commonDataNamedLine.AddPolyline3D(polyline);
                        newLines.Add(commonDataNamedLine);
                    }
                    else
                    {
                        IList<GeometrieManager.GeoObjectPolyline3D> polylines;
                        polylines = VolumeObjectPersistentVolumeContainer2DView.Get3DPolylines(newLine.PointsByStation);

                        // The polyline count must equal the number of points in the first station
                        // group, so that polyline i matches point name i; any mismatch throws a
                        // plain Exception.
                        if (polylines.Count != newLine.PointsByStation[0].points.Count) throw new Exception();

                        for (int i = 0; i < polylines.Count; i++)
                        {
                            string pointname = GetPointName(newLine, i);
                            var polyline = polylines[i];
                            commonDataNamedLine = new CommonDataNamedLine();
                            commonDataNamedLine.Name = nameprefix + "-" + pointname;
                            commonDataNamedLine.AddPolyline3D(polyline);
                            newLines.Add(commonDataNamedLine);
                        }
                    }
                }
            }
            return newLines;
        }

        /// <summary>
        /// Joins the segment name and the point name with a CRLF, or returns only the point name
        /// when the segment name is empty. For example, Seg and P1 give Seg, CRLF, P1. An index
        /// past the end of PointNames throws ArgumentOutOfRangeException.
        /// </summary>
        private static string GetPointName(Properties3DLine_MacroSegment propSegment, int index)
        {
            string allNames = "";
            string localPrefixName = "";
            if (propSegment.Bezeichnung.Length > 0)
                localPrefixName = propSegment.Bezeichnung;

            allNames += localPrefixName;

            string pointName = "";
            if (propSegment.PointNames[index].Length > 0)
                pointName = propSegment.PointNames[index];

            if (allNames.Length > 0)
                allNames += "\r\n" + pointName;
            else
                allNames += pointName;

            return allNames;
        }
    }
}
