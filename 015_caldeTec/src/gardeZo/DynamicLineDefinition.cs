using System.Collections.Generic;

using System;
using System.Linq;

using valtenia.VectorGeometry;




using zendaZa;
using torvaRel;
using talneRa;
using solsaBex;
using solvino;
using lorlaZa;

using caltaBex;

using caldero;
using fennoNor;
using fennoNor.garvotor_customComparer;

namespace gardeZo
{
    // Summary:
    //     Describes a manual Elevation change of selected regions within a LineGroup
    public class DynamicLineDefinition : SerializationInterface
    {
        #region "attributes"
        CommonDataLineGroupInternal lineGroup;
        String name = "";
        List<DynamicLineRegion> regions = new List<DynamicLineRegion>();
        List<CommonDataNamedLine> backUpList = new List<CommonDataNamedLine>();
        #endregion

        // Summary:
        //     C'tor
        public DynamicLineDefinition()
        {
            
        }


        #region "getter & setter"
        // Summary:
        //     Set the LinegroupObject where the changes should take place.
        public CommonDataLineGroupInternal LineGroup
        {
            get { return lineGroup; }
            set { lineGroup = value; }
        }

        // Summary:
        //     Returns the list of region definition objects
        public List<DynamicLineRegion> Regions
        {
            get { return regions; }
            set { regions = value; }
        }

        // Summary:
        //     Returns the Name of this instance
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        #endregion

        // Summary:
        //     Implementation of the SerializationInterface
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref name);
            cb.AddGenericObjectList(regions);

            Guid lineGroupGuid = Guid.Empty;
            if (lineGroup != null)
                lineGroupGuid = lineGroup.GetID().GetGUID();
            // In read mode the return value replaces the GUID, and the group is then searched for
            // in the current master project. If no group matches, lineGroup keeps its previous
            // value.
            lineGroupGuid = cb.AddGUID(lineGroupGuid);

            if (cb.IsReadMode())
            {
                foreach (CommonDataLineGroupInternal act in projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
                {
                    if (act.GetID().GetGUID().Equals(lineGroupGuid))
                    {
                        lineGroup = act;
                        break;
                    }
                }
            }
        }

        // Summary:
        //     Creates a copy if all lines that are part of the Linegroup that might be affected
        public void CreateBackup()
        {
            backUpList.Clear();
            foreach (CommonDataNamedLine act in lineGroup.LineList)
            {
                // CreateBackup is required before ChangeElevations if RestoreBackup is to be used,
                // since the elevations are edited in place.
                backUpList.Add(act.CreateCopy(true));
            }
        }

        // Summary:
        //     Rpgtores the Geometry before the regions are modified
        public void RestoreBackup()
        {
            // The original line objects are replaced by the backup copies, so references held
            // elsewhere still point at the edited lines.
            lineGroup.LineList.Clear();
            foreach (CommonDataNamedLine act in backUpList)
                lineGroup.LineList.Add(act);
        }

        // Summary:
        //     Tests wehther any two regions overlap.
        //     This is an common but important check to be done before any data manipulation is done
        // 
        // Returns:
        //     true if no overlap occurs
        public bool testRegions()
        {
            foreach (DynamicLineRegion actClass in regions)
            {
                foreach (DynamicLineRegion actRegion in regions)
                {
                    // Each pair is tested in both orders, and a region is skipped only when it
                    // equals itself. Any relation other than noRelation, including touching,
                    // counts as an overlap.
                    if (!actClass.Equals(actRegion))
                    {

                        if (GeometrieManager.GeoToolAreaRelation.TestRelation(actClass.Border.CreatePolyline2D(),
                            actRegion.Border.CreatePolyline2D(), false) != GeometrieManager.areaRelation.no)
                            return false;
                    }
                }
            }
            return true;
        }
        
        // Summary:
        //     Tests whether a specifc test regioon can be found in the regions-list
        //     Compares mainly over the name
        // 
        // Returns:
        //     Boolean
        public bool ContainsRegion(DynamicLineRegion regionToTest)
        {
            foreach (DynamicLineRegion actRegion in regions)
            {
                if (actRegion != null)
                {

                    if (actRegion.Equals(regionToTest))
                        return true;
                }

            }
            return false;
        }


        /// <summary>
        ///  Do the actual Computation of the Elevations to be changed.
        ///  Done by interpolating between the fixed elevations and by adjusting the dynamical elevations 
        /// </summary>
        /// <param name="deltaZ"> The delta value</param>
        /// <param name="mssg"> any information text needed</param>
        public bool ChangeElevations(double deltaZ, out string mssg)
        {
            mssg = "";

            // Vertices are matched by reference, so two distinct vertices with equal coordinates
            // stay separate entries.
            ReferenceEquality<CommonDataLineVertex> refEq = new ReferenceEquality<CommonDataLineVertex>();

            HashSet<CommonDataLineVertex> pointsDynamic = new HashSet<CommonDataLineVertex>(refEq);
            HashSet<CommonDataLineVertex> pointsFixed = new HashSet<CommonDataLineVertex>(refEq);

            List<InterpolationObject> interpolationList = new List<InterpolationObject>();

            //Get all Points within the RegionItems
            foreach (DynamicLineRegion act in regions)
            {
                if (act.DynamicRegionType == dynamicRegionTypes.dynamicRegion)
                {
                    // A vertex inside both a dynamic and a fixed region lands in both sets and is
                    // still shifted by deltaZ.
                    GetPointsInRegion(act, ref pointsDynamic);
                }
                else if (act.DynamicRegionType == dynamicRegionTypes.fixedRegion)
                {
                    List<CommonDataLineVertex> dd = GetPointsInRegion(act, ref pointsFixed);
                }
            }

            if (pointsDynamic.Count == 0)
            {
                // The message is a resource key; a group with no vertex in any dynamic region is
                // left unchanged.
                mssg = "gardeZo.CodeToPoint.garvotor_pointсopdeLVAllocation.Data.DynamicLineDefinition.MessageNoDynamicPoints";
                return false;
            }
            else
            {
                // Must run before the deltaZ shift, while the dynamic and fixed sets still hold
                // the vertices found. Every vertex in neither set on any line of the group is
                // collected for interpolation.
                interpolationList = GetPointsToIterate(pointsDynamic, pointsFixed);

                //Do the correction with delta on ach point within the dynamic-eleevaton-set
                foreach (CommonDataLineVertex actPoint in pointsDynamic)
                {
                    // The shift happens before interpolation so that runs bordering a dynamic
                    // vertex interpolate toward the already raised height.
                    actPoint.Z += deltaZ;
                }

                //Interpolate non dynamic points
                if (interpolationList.Count > 0)
                {
                    // Groups the free vertex indexes per line, because interpolation runs line by
                    // line over consecutive index runs.
                    Dictionary<CommonDataNamedLine, List<int>> interpolationItems = new Dictionary<CommonDataNamedLine, List<int>>();

                    foreach (InterpolationObject act in interpolationList)
                    {
                        if (interpolationItems.ContainsKey(act.Line))
                        {
                            interpolationItems[act.Line].Add(act.vertexIndex);
                        }
                        else
                        {
                            List<int> dd = new List<int>();
                            dd.Add(act.vertexIndex);
                            interpolationItems.Add(act.Line, dd);
                        }
                    }

                    foreach (KeyValuePair<CommonDataNamedLine,List<int>> actInterPolItem in interpolationItems)
                    {
                        bool ok = startInterpolation(actInterPolItem.Key, actInterPolItem.Value);
                    }
                }

                // The count text holds the number of dynamic vertices and the number of
                // interpolated vertices, joined with resource keys.
                mssg = pointsDynamic.Count.ToString()+ "gardeZo.CodeToPoint.garvotor_pointсopdeLVAllocation.Data.DynamicLineDefinition.MessageDynamicPointsChanged" + interpolationList.Count.ToString() + "gardeZo.CodeToPoint.garvotor_pointсopdeLVAllocation.Data.DynamicLineDefinition.MessageInterpolPointsChanged";
                return true;
            }
        }


        #region "interpolation helper"
        
            // Summary:
            //     Tests wheterher there is a gap in between the index regions (Sub-List starts after subList1)
            //     Special case start- endpoint handling
            // 
            // Parameters:
            //   actLine:
            //     index1:
            //    index2:  , is start of sublist2
            //
            // Returns:
            //     true when gap is detected
        private bool IsGap(CommonDataNamedLine actLine, int index1, int index2)
        {
            if (index2 > index1)
            {
                if ((index2 - index1) > 1)
                    return true;
            }
            else
            {
                //end point within the same List
                if ((index2 - (index1 - actLine.VertexList.Count - 1)) > 1)
                    return true;
            }
            return false;
        }


            // Summary:
            //     split up a List<int> of indexes in Sub-Lists where the gaps are inbetween.
            //     Start the actual interpolation from the Station of the last point of the first list to the first point of the next list
            //     When last point of the last list and first point of the first list are consecutive special case handling
            // 
            // Parameters:
            //   actLine:
            //     set of indexes that have to be computed for the interpolation
        private bool startInterpolation(CommonDataNamedLine actLine, List<int> listItemSource)
        {
            if (listItemSource.Count < 1)
                return false;

            List<int> actIndexList = new List<int>();
            List<List<int>> interpolationIndex = new List<List<int>>();

            // Sorting is required. The gap test and the run boundaries assume ascending indexes
            // within each line.
            listItemSource.Sort();
            actIndexList.Add(listItemSource[0]);

            //start an interpolation from this index to the next dynamic element
            for (int i = 1; i < listItemSource.Count; i++)
            {
                bool set = IsGap(actLine, listItemSource[i - 1], listItemSource[i]);
                if (set)
                {
                    interpolationIndex.Add(actIndexList);
                    actIndexList = new List<int>();
                }

                actIndexList.Add(listItemSource[i]);
            }
            interpolationIndex.Add(actIndexList);

            //handle special case for first and last elemnt inclusive
            if(interpolationIndex.Count > 1)
            {
                List<int> first = interpolationIndex[0];
                // On a closed line a run touching index 0 and a run touching the last index form
                // one run across the seam. The last run gets the first run's indexes appended, so
                // it starts high and ends low, which InterpolElevation treats as wrap-around.
                if (first[0] == 0)
                {
                    if (interpolationIndex.Last().Last() == actLine.VertexList.Count -1)
                    {
                        //first element of last element is merged with the first part and the first part removed
                        interpolationIndex.Last().AddRange(first);
                        interpolationIndex.RemoveAt(0);
                    }
                }
            }

            foreach (List<int> actInterpolList in interpolationIndex)
            {
                // Only the first and last index of each run matter; the inner indexes are
                // recomputed from stations between the neighbouring anchors.
                bool k = InterpolationObject.InterpolElevation(actLine, actInterpolList[0], actInterpolList.Last());
            }
            return true;
        }

        #endregion

        #region "pointDetection"
            // Summary:
            //     Get all points within the polygone defined by the region object
            // 
            // Parameters:
            //   actRegion:
            //     the region object
            //
            //   pointSet:
            //     All previously points 
            // 
            // Returns:
            //     an empty list; the found points are added to pointSet
        public List<CommonDataLineVertex> GetPointsInRegion(DynamicLineRegion actRegion, ref HashSet<CommonDataLineVertex> pointSet)
        {
            List<CommonDataLineVertex> retverts = new List<CommonDataLineVertex>();

            GeometrieManager.GeoToolInside geo = new GeometrieManager.GeoToolInside();
            bool renekton = geo.AddLine(actRegion.Border.CreatePolyline2D());

            int indexOfPoint = 0;

            foreach (CommonDataNamedLine actLine in lineGroup.LineList)
            {
				indexOfPoint = 0;
				foreach (CommonDataLineVertex actVertex in actLine.VertexList)
                {
                    if (geo.CheckPointInside(actVertex))
                    {
                        // The link on the vertex is removed before it is moved, so every vertex
                        // found inside a region loses its link even if no elevation is changed
                        // later.
                        actVertex.RemoveLink();
                        // A vertex already found through another region is not added twice.
                        bool added = pointSet.Add(actVertex);
                    }
                    indexOfPoint++;
                }
            }
            return retverts;
        }

            // Summary:
            //     identifies all points within a set of linegroup object that does nether belong to the pointsToChnage nor to the linepointsFixed
            // 
            // Parameters:
            //   pointsToChnage:
            //     the points that are covered by the regoins that should be chnaged by elevation by the user (dynnamic regions)
            //
            //   pointsFixed:
            //     the points that are covered by the regoins that should not be change at all (fixed regions)
            // 
            // Returns:
            //     List of Interpolation Objects
        public List<InterpolationObject> GetPointsToIterate(
            HashSet<CommonDataLineVertex> pointsToChnage, HashSet<CommonDataLineVertex> pointsFixed)
        {
            List<InterpolationObject> retverts = new List<InterpolationObject>();
            InterpolationObject retObject = null;
            CommonDataLineVertex actVertex;

            foreach (CommonDataNamedLine actLine in lineGroup.LineList)
            {
                for(int i = 0; i < actLine.VertexList.Count; i++)
                {
                    actVertex = actLine.VertexList[i];
                    if (!pointsToChnage.Contains(actVertex) && !pointsFixed.Contains(actVertex))
                    {
                        retObject = new InterpolationObject() { vertexIndex = i, Line = actLine };
                        retverts.Add(retObject);
                    }
                }
            }
            return retverts;
        }
        #endregion

    }

    // Summary:
    //     Describes the Region definition
    public class DynamicLineRegion : SerializationInterface, garvotor_interface_drawable
    {
        #region "attributes"

        double deltaZ;

        dynamicRegionTypes dynamicRegionType;

        String name = "";

        CommonDataNamedLine border = new CommonDataNamedLine();
        #endregion

        // Summary:
        //     C'tor
        public DynamicLineRegion()
        { }

        #region "getter&setter"


        // Summary:
        //     Enum describing the kind of use for this region. Currently these are implemented as fixed or relative regioon
        public dynamicRegionTypes DynamicRegionType
        {
            get { return dynamicRegionType; }
            set { dynamicRegionType = value; }
        }


        // Summary:
        //     The boder of the convex or convace (not selfintersectiing) polygon that describes this region. Redundantly stored as Polyline
        public CommonDataNamedLine Border
        {
            get { return border; }
            set { border = value; }
        }

        // Summary:
        //     The user defined Name of this region
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        // Summary:
        //     Reserved for special cases where the user might prefer to set all points to a constanst offset wthout the support of an orthogonal feature line
        public double DeltaZ
        {
            get { return deltaZ; }
            set { deltaZ = value; }
        }
        #endregion

        public override string ToString()
        {
            return name + ": " + EnumTools.GetDescriptionFromEnumVal(dynamicRegionType);

        }


        // Summary:
        //     SerializationInterface implementation
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref name);
            cb.AddDouble(ref deltaZ);
            cb.AddObject(border);
            // The enum is stored as an int. The read value is written back, so field order must
            // match between write and read.
            dynamicRegionType = (dynamicRegionTypes)cb.AddEnum((int)dynamicRegionType);
        }

        #region "GraphicInterface"

        private System.Drawing.Color GetColor()
        {
            if (dynamicRegionType == dynamicRegionTypes.dynamicRegion)
                return System.Drawing.Color.LimeGreen;
            else if (dynamicRegionType == dynamicRegionTypes.fixedRegion)
                return System.Drawing.Color.Black;

            return System.Drawing.Color.Gray;
        }


        // Summary:
        //     Add the geometric description to the drawing list
        public bool drawObject(localDisplayList graphiclist)
        {
            if (border != null)
            {
                graphiclist.AddColorDef(GetColor());
                graphiclist.AddPolyline2D(border.CreatePolyline2D(), 0.01);
            }
            return true;
        }
        #endregion

    }

    // Summary:
    //     Actual functions for dynamic point allocation are implemented here
    public class InterpolationObject
    {
        public int vertexIndex = 0;
        public CommonDataNamedLine Line = null;
        public InterpolationObject()
        { }

        // Summary:
        //     When start and end point are the same this functions does not change the elevations
        public static bool InterpolElevation(CommonDataNamedLine Line, int startIndex, int endIndex)
        {
            double stationStart = 0; double stationEnd = 0;
            double zStart = 0; double zEnd = 0;
            double stationAtIndex = 0;
            
            bool addVertex = Line.IsClosed();
            if (startIndex > 0)
                zStart = Line.VertexList[startIndex - 1].Z;
            else if (startIndex == 0)
            {
                // On a closed line the last vertex repeats vertex 0, so the anchor before index 0
                // is Count-2, not Count-1.
                if (addVertex)
                    zStart = Line.VertexList[Line.VertexList.Count - 2].Z;
                else
                    return false;
            }

            // A run that reaches the last vertex is anchored on vertex 0 only when the line is
            // closed. On an open line it has no upper anchor and stays unchanged.
            if (endIndex < Line.VertexList.Count - 1)
                zEnd = Line.VertexList[endIndex + 1].Z;
            else if (addVertex)
                zEnd = Line.VertexList[0].Z;
            else
                return false;

            if (startIndex < endIndex)
            {
                // Station of the vertex just before the run, which keeps its height and anchors
                // the interpolation. Because stationAtIndex starts here, each setZ_Value call adds
                // one segment, so vertex i ends up at its own station.
                stationStart = GetStationUpToIndex(Line, startIndex - 1);
                stationEnd = GetStationUpToIndex(Line, endIndex + 1);
                stationAtIndex = stationStart;
                for (int i = startIndex; i < endIndex + 1; i++)
                    setZ_Value(Line, i, stationStart, stationEnd, zStart, zEnd, ref stationAtIndex);
            }
            else if(startIndex > endIndex)
            {
                stationStart = 0;
                // Wrap-around run on a closed line: stations count from the anchor at startIndex-1
                // (zero), over the tail to the last vertex, then from vertex 0 to endIndex+1.
                // Example: a 10 m tail plus 4 m to endIndex+1 gives a 14 m span.
                stationEnd = GetLengthToEnd(Line, startIndex) + GetStationUpToIndex(Line, endIndex + 1);
                for (int i = startIndex; i < Line.VertexList.Count; i++)
                    setZ_Value(Line, i, stationStart, stationEnd, zStart, zEnd, ref stationAtIndex);

                // The loop starts at 1 because vertex 0 coincides with the last vertex on a closed
                // line, and setZ_Value reads index i-1. Vertex 0 is copied from the last vertex
                // afterwards so both keep the same height.
                for (int i = 1; i < endIndex + 1; i++)
                    setZ_Value(Line, i, stationStart, stationEnd, zStart, zEnd, ref stationAtIndex);
                Line.VertexList[0].Z = Line.VertexList.Last<CommonDataLineVertex>().Z;
            }
            else
            {
                // A single-vertex run leaves stationStart, stationEnd and stationAtIndex at zero,
                // so the interpolation is asked for a zero-length span.
                setZ_Value(Line, startIndex, stationStart, stationEnd, zStart, zEnd, ref stationAtIndex);
            }

			return true;
        }


        // Summary:
        //     Compute the stationing by accessing the needed geometry
        private static void setZ_Value(CommonDataNamedLine Line, int i, double stationPrevious, double stationNext, double zPrevious, double zNext, ref double stationAtIndex)
        {
            // Steps the station forward by one segment. The caller must call this in ascending
            // index order, with i always at least 1.
            stationAtIndex += GeometrieManager.GeoTool.Get().PointDistance(Line.VertexList[i - 1], Line.VertexList[i]);

            Line.VertexList[i].Z = dataFunctions.interPolValue(stationAtIndex, stationPrevious, stationNext, zPrevious, zNext);
        }

        private static double GetLengthToEnd(CommonDataNamedLine Line, int startIndex)
        {
            double retVal = 0;
            for (int i = startIndex + 1; i < Line.VertexList.Count; i++)
                retVal += GeometrieManager.GeoTool.Get().PointDistance(Line.VertexList[i - 1], Line.VertexList[i]);

            return retVal;
        }
        private static double GetStationUpToIndex(CommonDataNamedLine Line, int vertIndex)
        {
            double retValue = 0;
            for (int i = 1; i < vertIndex + 1; i++)
                retValue += GeometrieManager.GeoTool.Get().PointDistance(Line.VertexList[i - 1], Line.VertexList[i]);

            return retValue;
        }

    }
}
