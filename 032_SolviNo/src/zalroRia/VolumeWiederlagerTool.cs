/*
 * Sweeps one or more 2D cross sections along a plan-view axis to build a triangulated volume in a
 * VolumeObject3D, or extrudes the first cross section straight up. A caller first defines the
 * axis: axisDef gets X and Y, and OriginalAxisPoints keeps the matching Z values. The caller then
 * registers profiles in CrossSectionList, places them at stations through addStation into
 * sectionDict, keyed by whole millimetres, and calls StartObjectCreation so CurrentVolumeObject
 * exists. CreateTriangulation turns the dictionary into the sorted OnAxisList and computes a cut
 * line and height per station. It then prunes sections whose cut lines cross, builds vertical
 * planes with kink lines, maps each profile into 3D and stitches triangle strips and end caps. The
 * nested classes hold the 2D profile, extra annotation points attached to it, and the per-station
 * 3D state.
 */
using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using solsaBex;
using Point = valtenia.VectorGeometry.Point;
using Color = System.Drawing.Color;
using GeometrieManager;
using galnono;
using fennoNor;
using fenreNo;

using System.Linq;
// position definition
using static dalnoRix.EQPAxisTool;
using static galnono.CoordinateSystemTool;
using garvotor_LSReferenceSystem;

namespace zalroRia
{
    public class VolumeWiederlagerTool
    {
        /// <summary>
        /// Tolerance used in two places. In deleteIntersectionWithAxisStations it applies to
        /// profileChange sections near an axis-point section. In CreateTriangulation and
        /// CreateCompleteAxisDataAndSection it is the distance below which a section counts as
        /// lying on an axis vertex.
        /// </summary>
        public static double stationToleranceAbsolut = 0.0011;
        /// <summary>
        /// Tolerance for every section type other than profileChange in
        /// deleteIntersectionWithAxisStations. It is also the effective proximity threshold in
        /// deletionAxisPointStation, because any gap under the smaller tolerance is also under this
        /// one.
        /// </summary>
        public static double stationToleranceBuilding = 0.1;

        /// <summary>
        /// Largest distance, as reported by CheckPointOnLineDistance, between an axis section's
        /// origin and the line through its neighbours' origins that still lets
        /// deletionAxisPointStation drop that section.
        /// </summary>
        public static double maxPerpendicularLength = 0.05; //5cm

        #region Instance
        /// <summary>
        /// Shared default instance exposed through _Instance. The setter lets callers swap in
        /// another tool, and nothing here resets its state between uses.
        /// </summary>
        static private VolumeWiederlagerTool _instance = new VolumeWiederlagerTool();
        #endregion

        // Hauptdaten
        bool CreateStartCap = true;
        /// <summary>
        /// Read by CreateTriangulation to decide whether TriangulateEndPlane closes the first and
        /// the last section; both flags are set together through SetCapCreation.
        /// </summary>
        bool CreateEndCap = true;

        /// <summary>
        /// Station of the axis's first vertex in the caller's numbering.
        /// CreateCrossSectionAtStationValue subtracts it, so stations are stored relative to
        /// axisDef. Example: with 100.0 here, a request for 112.5 is placed at 12.5.
        /// </summary>
        double AxisStartStation = 0.0;
        EQPTAxisDef axisDef = new EQPTAxisDef();
        /// <summary>
        /// One entry per axis vertex, filled in the same loop as axisDef's stations. It keeps the Z
        /// that axisDef never receives. CalculateStationIndexAndHeight reads it with the vertex
        /// indices that axisDef.GetPoint3D returns, so the two must stay in step.
        /// </summary>
        List<GeoPoint3D> OriginalAxisPoints = new List<GeoPoint3D>();

        /// <summary>
        /// Registered 2D profiles. Each creation method returns the index of its new entry, and the
        /// station placement methods take that index as indexOfCrosssection.
        /// </summary>
        public List<OriginalCrossSection> CrossSectionList = new List<OriginalCrossSection>();

        //Data creation
        Dictionary<int, CrossSectionOnAxis> sectionDict = new Dictionary<int, CrossSectionOnAxis>();

        /// <summary>
        /// Sorted working copy that CalculateSectionAtStationData rebuilds from sectionDict on each
        /// run. The pruning steps remove entries only from this list, so sectionDict keeps every
        /// placed section for the next run.
        /// </summary>
        List<CrossSectionOnAxis> OnAxisList = new List<CrossSectionOnAxis>();
        public OriginalCrossSection CurrentCrossSection;
        public CrossSectionOnAxis CurrentAxisSection;
        public VolumeObject3D CurrentVolumeObject;

        /// <summary>
        /// Set by CreateAxisDataByPoints. When non-null, CreateTriangulation moves the finished
        /// mesh out of this local system and back into world coordinates.
        /// </summary>
        public galnono.CoordinateSystemTool.CoordinateSystem3D AdditionalCoordinateSystem;

        /// <summary>
        /// Hold the points given to CreateAxisDataByPoints. CreateVolumeExtrusion uses only their Z
        /// values, for the extrusion height and for the base level.
        /// </summary>
        public GeoPoint3D ExtrusionStart = new GeoPoint3D();
        public GeoPoint3D ExtrusionEnd = new GeoPoint3D();

        /// <summary>
        /// Plan polyline through each section's axis point at its interpolated height. It is
        /// rebuilt by CreateTriangulation, CreateCompleteAxisDataAndSection and
        /// CreatePolylineView2D.
        /// </summary>
        public GeoObjectPolyline3D CreationResultPolyline;

        /// <summary>
        /// When true, deleteSelfIntersection first thins out axis-point sections that are too close
        /// together or nearly collinear, and only then clears the sections around the remaining
        /// ones.
        /// </summary>
        bool activeAxisStationDeletion;

        #region Properties
        public static VolumeWiederlagerTool _Instance
        {
            get => _instance;
            set => _instance = value;
        }

        public bool ActiveAxisStationDeletion
        {
            get => activeAxisStationDeletion;
            set => activeAxisStationDeletion = value;
        }

        #endregion


        #region constructor
        public VolumeWiederlagerTool()
        {
        }

        /// <summary>
        /// Convenience path that builds the axis from the polyline with start station 0 and creates
        /// the empty volume object. Cross sections and stations must still be added before
        /// triangulating.
        /// </summary>
        public VolumeWiederlagerTool(string objectName, GeoObjectPolyline3D axis, System.Drawing.Color color)
        {
            // create axis
            CreateAxisDataByPolyline3D(axis);


            // start creation
            StartObjectCreation(objectName, color);

        }
        #endregion 

        #region Object Start and End
        public void SetCapCreation(bool startcap, bool endcap)
        {
            CreateStartCap = startcap;
            CreateEndCap = endcap;
        }



        // start and create a new unnamed object
        public void StartObjectCreation(string name, System.Drawing.Color col, ObreDex.GARVOTORMaterial material = null)
        {
            // Replaces any previous volume object. CreateTriangulation and CreateVolumeExtrusion
            // both write into its container, so this must run before either of them.
            CurrentVolumeObject = new VolumeObject3D();
            CurrentVolumeObject._Name = name;
            CurrentVolumeObject._Color = col;
            // A null material leaves whatever material VolumeObject3D starts with.
            if (material != null) {
                CurrentVolumeObject._Material = material;
            }

        }
        #endregion

        #region tool Config
        public EQPTAxisDef AxisDef { get => axisDef; }

        public void SetCurrentCrossSection(OriginalCrossSection obj)
        {
            CurrentCrossSection = obj;
        }


        /// <summary>
        /// Wraps the current OnAxisList instance. CalculateSectionAtStationData assigns a new list
        /// on every run, so a wrapper taken earlier keeps showing the older list.
        /// </summary>
        public IReadOnlyList<CrossSectionOnAxis> OnAxisListReadOnly { get => OnAxisList.AsReadOnly(); }

        public void SetCurrentAxisSection(CrossSectionOnAxis obj)
        {
            CurrentAxisSection = obj;
        }
        #endregion tool Config


        #region axissection
        /// <summary>
        /// Methods of kind of .ini...
        /// </summary>
        /// <param name="origin"></param>
        /// <param name="extrusion"></param>

        public void CreateAxisDataByPoints(InterfacePointBase origin, InterfacePointBase extrusion)
        {

            // Straight-extrusion setup. The two points define a local coordinate system, the axis
            // is built inside it, and AdditionalCoordinateSystem is kept so the mesh can be moved
            // back afterwards.
            ExtrusionStart.set3D(origin);
            ExtrusionEnd.set3D(extrusion);


            // new transform koordsystem
            AdditionalCoordinateSystem = new galnono.CoordinateSystemTool.CoordinateSystem3D();
            // The third point lies 10 units below origin in Y; together with origin and extrusion
            // it fixes the orientation of the system.
            AdditionalCoordinateSystem.Define3D(origin, extrusion, new GeoPoint3D(origin.X, origin.Y - 10, origin.Z));
            GeoPoint3D _startpointvertical = new GeoPoint3D(origin);
            GeoPoint3D _endpointvertical = new GeoPoint3D(extrusion);
            // The definition obtained from GetTransformDefinitionOUT is switched to TransformIN
            // before use, so both point copies below end up in local coordinates. The axis is then
            // laid through their local X and Y, with Z set to 0.
            AdditionalCoordinateSystem.GetTransformDefinitionOUT().TransformationDirection = galnono.transformationDefinitionCoordinateSystem.TransformationDirectionDef.TransformIN;
            _startpointvertical.Transform(AdditionalCoordinateSystem.GetTransformDefinitionOUT());
            _endpointvertical.Transform(AdditionalCoordinateSystem.GetTransformDefinitionOUT());



            axisDef.Init();
            OriginalAxisPoints.Clear();

            var station = axisDef.AddStation(_startpointvertical.X, _startpointvertical.Y);
            OriginalAxisPoints.Add(new GeoPoint3D(_startpointvertical.X, _startpointvertical.Y, 0.0));
            axisDef.AddStation(_endpointvertical.X, _endpointvertical.Y);
            OriginalAxisPoints.Add(new GeoPoint3D(_endpointvertical.X, _endpointvertical.Y, 0.0));

            var check = axisDef.CreateGeomByDef();
        }

        public void iniAxisForAddingPoints()
        {
            // Starts an empty axis for repeated addAxisPoint calls and resets AxisStartStation to
            // 0.
            axisDef.Init();
            OriginalAxisPoints.Clear();
            AxisStartStation = 0.0;
        }

        public void addAxisPoint(double x, double y, double z)
        {

            // Only X and Y reach axisDef. Z is kept in OriginalAxisPoints for the height
            // interpolation in CalculateStationIndexAndHeight.
            axisDef.AddStation(x, y);
            OriginalAxisPoints.Add(new GeoPoint3D(x, y, z));
        }

        public void CreateAxisDataByPolyline3D(GeoObjectPolyline3D polyline)
        {
            // A start station of 0 means that stations passed to CreateCrossSectionAtStationValue
            // are used as they are.
            CreateAxisDataByPolyline3D(polyline, 0.0);
        }

        public void CreateAxisDataByPolyline3D(GeoObjectPolyline3D polyline, double startstation)
        {

            // Clears the earlier axis data first, so calling this again replaces the axis.
            // Sections already in sectionDict keep their old station values.
            axisDef.Init();
            OriginalAxisPoints.Clear();
            AxisStartStation = startstation;


            foreach (GeoPoint3D point in polyline.PL)
            {

                var station = axisDef.AddStation(point.X, point.Y);
                OriginalAxisPoints.Add(new GeoPoint3D(point.X, point.Y, point.Z));
            }
            var check = axisDef.CreateGeomByDef();
        }

        public void CreateAxisDataByCommonLine(solsaBex.isl_interface_commonDataNamedLine commonline, double startstation)
        {

            axisDef.Init();
            OriginalAxisPoints.Clear();
            AxisStartStation = startstation;



            foreach (var vertex in commonline.IF_GetVertexList())
            {

                // The vertex radius is handed to axisDef. CreateCrossSectionOnArcRanges later
                // reads it back as Radius to find arc segments.
                var station = axisDef.AddStation(vertex.X, vertex.Y, vertex.IF_GetRadius());
                OriginalAxisPoints.Add(new GeoPoint3D(vertex.X, vertex.Y, vertex.Z));
            }
            var check = axisDef.CreateGeomByDef();
        }
        #endregion

        #region Cross sections


        public int CreateCrossSectionCreationByPolyline(GeoObjectPolyline polyline, GeoPoint origin, string name = "", double factor = 1.0)
        {
            // Registers a profile with a single outline. The origin is subtracted from every
            // contour point in CalculatePoints3D, and factor scales the offsets that result.
            OriginalCrossSection TmpCS = new OriginalCrossSection();
            TmpCS.Name = name;
            TmpCS.SizeFactor = factor;

            GeoObjectPolyline _copyedPoly = polyline.CreateCopy();
            // An outline whose CalculateArea is positive is reversed before it is stored. A
            // polyline with zero area keeps its vertex order.
            if (_copyedPoly.CalculateArea() > 0.0)
            {
                _copyedPoly.Reverse();
            }
            TmpCS.AddContourLine(_copyedPoly);
            TmpCS.Origin.setCoord(origin.X, origin.Y);
            var t = _copyedPoly.Close();

            CrossSectionList.Add(TmpCS);

            // The return value is the new index in CrossSectionList, for example 0 for the first
            // profile registered.
            return CrossSectionList.Count - 1;
        }

        public int CreateCrossSectionCreationByPolylineAndHoles(List<GeoObjectPolyline> polylines, GeoPoint origin, string name, double factor = 1.0)
        {
            // Multi-contour profile. The first polyline becomes the outline and the rest become
            // holes in TriangulateEndPlane and CreateVolumeExtrusion. Unlike the single-outline
            // method, this one does not adjust orientation by area.
            OriginalCrossSection TmpCS = new OriginalCrossSection();
            TmpCS.Name = name;
            TmpCS.SizeFactor = factor;

            foreach (var polyline in polylines)
            {
                GeoObjectPolyline _copyedPoly = polyline.CreateCopy();
                var t = _copyedPoly.Close();
                TmpCS.AddContourLine(_copyedPoly);
            }

            TmpCS.Origin.setCoord(origin.X, origin.Y);
            CrossSectionList.Add(TmpCS);
            return CrossSectionList.Count - 1;
        }

        private List<CrossSectionOnAxis> getAxisStations()
        {
            // Collects the axispoint sections in OnAxisList order, so the result is sorted by
            // station once OnAxisList has been sorted.
            var axisStationList = new List<CrossSectionOnAxis>();
            foreach (var sec in OnAxisList)
            {
                if (sec.myType == crossSectionType.axispoint)
                {
                    axisStationList.Add(sec);
                }
            }

            return axisStationList;
        }

        private bool deleteSelfIntersection(out double errorStat)
        {
            // errorStat stays 0.0 on success. On failure it carries the station of the axis
            // section whose neighbourhood could not be cleared.
            errorStat = 0.0;

            //Minimum 2 axis stations are needed.
            if (AxisDef.AxisStations.Count == 2) { return true; }

            // The list is taken after the early exit for exactly two axis stations, so with more
            // stations every axispoint section is visited. deletionAxisPointStation may shorten
            // the list first.
            var axisStationList = getAxisStations();
            if (activeAxisStationDeletion)
            {
                // axisPointStation
                deletionAxisPointStation(ref axisStationList);
            }

            //Cross Sections
            foreach (var section in axisStationList)
            {
                // Stops at the first axis section that cannot be cleared, so later axis sections
                // are not processed.
                if (!deleteIntersectionWithAxisStations(section))
                {
                    errorStat = section.AxisStation;
                    return false;
                }

            }
            return true;
        }

        private bool deleteIntersectionWithAxisStations(CrossSectionOnAxis mainStat)
        {
            // Finds where mainStat sits and removes neighbours on both sides until it reaches one
            // that is outside tolerance and whose cut line does not cross mainStat's. lastindex is
            // the first entry with a larger station. If mainStat is at the axis end, lastindex is
            // the last entry and only the backward pass runs.
            int lastindex = 0;
            bool lastStationMeansLastStation = false;
            // The 0.002 margin covers the -0.00001 nudge that CalculateSectionAtStationData
            // applies to the last section.
            if (Math.Abs(mainStat.AxisStation - AxisDef.AxisStations.Last().StationValue) < 0.002)
            {
                lastindex = OnAxisList.Count - 1;
                lastStationMeansLastStation = true;
            }
            else
            {
                // If no entry has a larger station, lastindex stays 0 and nothing is removed.
                for (int index = 0; index < OnAxisList.Count; index++)
                {
                    if (OnAxisList[index].AxisStation > mainStat.AxisStation)
                    {
                        lastindex = index;
                        break;
                    }
                }
            }

            // stations before

            if (lastindex > 0)
            {
                int removecounter = 0;
                double dist = 0;
                // Backward pass from just before lastindex. Example: stations 0 (axis), 4.95
                // (inner), 5 (axis, mainStat), 5.3 and 8 give lastindex 3. Index 2 is mainStat and
                // is skipped, and 4.95 is 0.05 away (under 0.1), so it is removed. The pass then
                // stops at 0 unless that cut line crosses mainStat's, in which case deleteStation
                // refuses the axis point.
                for (int index = lastindex - 1; index > -1; index--)
                {
                    if (mainStat.Equals(OnAxisList[index])) { continue; }

                    dist = Math.Abs(mainStat.AxisStation - OnAxisList[index].AxisStation);
                    // profileChange neighbours may come as close as 0.0011. Every other type,
                    // axispoint included, is cleared within 0.1, and an axispoint that close makes
                    // deleteStation fail.
                    if (OnAxisList[index].myType == crossSectionType.profileChange)
                    {
                        if (dist < stationToleranceAbsolut)
                        {
                            if (!deleteStation(index, ref removecounter)) { return false; }
                            continue;
                        }
                    }
                    else
                    {
                        if (dist < stationToleranceBuilding)
                        {
                            if (!deleteStation(index, ref removecounter)) { return false; }
                            continue;
                        }
                    }


                    // The first neighbour that is outside tolerance and does not cross mainStat's
                    // cut line ends the pass. Anything further away is kept even if its cut line
                    // would cross.
                    if (!hasLineIntersection(mainStat, OnAxisList[index]))
                    {
                        break;
                    }
                    if (!deleteStation(index, ref removecounter)) { return false; }
                }

                if (!lastStationMeansLastStation)
                {
                    // Removals in the backward pass shifted every later entry down by
                    // removecounter, so lastindex is corrected to point again at the first entry
                    // after mainStat. In the example above, one removal moves 5.3 from index 3 to
                    // index 2.
                    lastindex -= removecounter;

                    // The forward pass only records how far deletion reaches and removes nothing
                    // while it walks. A deleteToPos of lastindex - 1 means there is nothing to
                    // delete.
                    int deleteToPos = lastindex - 1;
                    for (int index = lastindex; index < OnAxisList.Count; index++)
                    {
                        dist = Math.Abs(mainStat.AxisStation - OnAxisList[index].AxisStation);
                        if (OnAxisList[index].myType == crossSectionType.profileChange)
                        {


                            if (dist < stationToleranceAbsolut)
                            {
                                deleteToPos = index;
                                continue;
                            }
                        }
                        else
                        {
                            // user
                            if (dist < stationToleranceBuilding)
                            {
                                deleteToPos = index;
                                continue;
                            }
                        }

                        if (!hasLineIntersection(mainStat, OnAxisList[index]))
                        {
                            break;
                        }
                        deleteToPos = index;
                    }

                    // Deletes from the far end back to lastindex, so each RemoveAt leaves the
                    // indices still to be deleted where they were.
                    if (deleteToPos > lastindex - 1)
                    {
                        for (int index = deleteToPos; index >= lastindex; index--)
                        {
                            if (!deleteStation(index, ref removecounter)) { return false; }
                        }
                    }
                }


            }

            return true;
        }

        private bool deleteStation(int delIndex, ref int removeCounter)
        {
            // axispoint sections are never removed here. The false return makes the caller report
            // the station as a self-intersection.
            if (OnAxisList[delIndex].myType == crossSectionType.axispoint)
            {
                return false;
            }

            var obj = OnAxisList[delIndex];
            OnAxisList.RemoveAt(delIndex);



            removeCounter += 1;

            return true;
        }


        private void deletionAxisPointStation(ref List<CrossSectionOnAxis> axisStationList)
        {
            // Walks backwards from the second-last axis section and compares each one with the
            // entry after it (sectionBevor). The last axis section is never the one removed, and
            // removing at the current index keeps the lower indices valid.
            for (int index = axisStationList.Count - 2; index >= 0; index--)
            {
                var section = axisStationList[index];
                var sectionBevor = axisStationList[index + 1];



                double dist = Math.Abs(section.AxisStation - sectionBevor.AxisStation);

                // Because the building tolerance is the larger one, this holds for any gap under
                // 0.1. The earlier section of the pair is dropped from both lists.
                if (dist < VolumeWiederlagerTool.stationToleranceAbsolut || dist < VolumeWiederlagerTool.stationToleranceBuilding)
                {
                    var removed = axisStationList.Remove(section);
                    var removed1 = OnAxisList.Remove(section);
                }
                else
                {
                    // Crossing cut lines alone do not remove a section; it must also lie close to
                    // the line from the section before it (index - 1) to the one after it. index
                    // >= 1 is required because index - 1 is read.
                    if (hasLineIntersection(section, sectionBevor) && index >= 1)
                    {
                        //test graph Distance
                        var testDist = maxPerpendicularLength;

                        var sectionBevorBevor = axisStationList[index - 1];
                        var geo = GeoTool.Get();
                        GeoPoint result = new GeoPoint();
                        double distRes = 0;

                        // Removal needs MeetAbsolute and a distRes of at most
                        // maxPerpendicularLength. Example: a distRes of 0.03 is within 0.05, so
                        // the section goes; a distRes of 0.08 keeps it.
                        var value = geo.CheckPointOnLineDistance(sectionBevorBevor.OriginPoint, sectionBevor.OriginPoint, section.OriginPoint, ref result, out distRes);
                        if (value == GeoTool.MeetPointDef.MeetAbsolute && distRes <= testDist)
                        {
                            var removed = axisStationList.Remove(section);
                            var removed1 = OnAxisList.Remove(section);
                        }
                    }
                }

            }
        }

        private bool hasLineIntersection(CrossSectionOnAxis mainStat, CrossSectionOnAxis otherStat)
        {
            // Returns true whenever GeoToolIntersection.Perform succeeds for the two stored cut
            // lines, so both sections must already have cutLine set.
            GeoToolIntersection lineIntersection = new GeoToolIntersection();
            lineIntersection.SetData(mainStat.cutLine, otherStat.cutLine);
            if (lineIntersection.Perform()) { return true; }

            return false;
        }

        private bool CalculateSectionAtStationData(out string mssg)
        {
            mssg = "";
            GeoLine _cutline = new GeoLine();
            GeoPoint _axisPoint = new GeoPoint();

            // Rebuilds the sorted list from sectionDict on every call. CompareTo orders by
            // AxisStation only, and List.Sort is not stable, so entries with equal stations keep
            // no defined order.
            OnAxisList = sectionDict.Values.ToList();
            OnAxisList.Sort();
            // Fewer than two placed stations cannot span a volume. The message text is returned
            // through mssg for the caller to show.
            if (OnAxisList.Count < 2)
            {                
                mssg = solvino.garvotor_multilang.TextById(374); // "Die Anzahl der Stationierungspositionen muss mindestens 2 betragen !";//
                return false;
            }

            // The count check above already guarantees two entries, so both flags are set. Here
            // they only drive the inward nudge of the station.
            OnAxisList[0].IsFirstSection = true;
            if (OnAxisList.Count > 1)
                OnAxisList[OnAxisList.Count - 1].IsLastSection = true;

            double showstation = 0.0;
            int stationindex = 0;
            double offsetZ = 0.0;
            GeoPoint prevPoint = null;
            GeoPoint nextPoint = null;
            GeoPoint crosspoint = null;
            EQPTAxisStationDef priorstation = null;
            EQPTAxisStationDef nextstation = null;
            EQPTAxisStationDef beforstation = null;
            double distLeft = 0.0;
            double directa = 0.0;
            double directb = 0.0;
            double distRight = 0.0;
            double angle = 0.0;
            bool ret = false;
            foreach (var section in OnAxisList)
            {
                ret = false;
                showstation = section.AxisStation;
                // End stations are nudged inward by 0.00001 so the axis is queried just inside its
                // range. The nudged value is later written back to AxisStation, so a first section
                // at 0.0 ends up at 0.00001.
                if (section.IsFirstSection) { showstation += 0.00001; }
                if (section.IsLastSection) { showstation -= 0.00001; }

                // A left distance below 0.0001 is replaced by 1.0 and stored on the section. The
                // right distance has no such guard.
                if (section.distAxistLeft < 0.0001)
                {
                    section.distAxistLeft = 1.0;
                }

                // axispoint sections get their cut line from CreateLineAtStationWithBiSection and
                // all other types from CreateLineAtStation. Both calls also return the point on
                // the axis.
                if (section.myType == crossSectionType.axispoint)
                {
                    ret = axisDef.CreateLineAtStationWithBiSection(showstation, section.distAxistLeft, section.distAxisRight, ref _cutline, ref _axisPoint);
                }
                else
                {
                    ret = axisDef.CreateLineAtStation(showstation, section.distAxistLeft, section.distAxisRight, ref _cutline, ref _axisPoint);
                }

                if (ret)
                {
                    stationindex = 0;
                    offsetZ = 0.0;
                    // stationindex is the nearest axis vertex within 0.002, or -1 when the section
                    // lies between vertices. offsetZ is the interpolated height.
                    if (CalculateStationIndexAndHeight(showstation, out stationindex, out offsetZ))
                    {
                        //do stuff for direction
                        if (stationindex > -1)
                        {
                            priorstation = axisDef.AxisStations[stationindex];
                            prevPoint = new GeoPoint();
                            nextPoint = new GeoPoint();
                            prevPoint.setCoord(priorstation.RightValue, priorstation.HeightValue);



                            // prevPoint is the vertex itself and nextPoint the following vertex.
                            // The last vertex has no following one, so the preceding vertex is
                            // used and the pair points backwards along the axis.
                            if (stationindex == axisDef.AxisStations.Count - 1)
                            {
                                beforstation = axisDef.AxisStations[stationindex - 1];
                                nextPoint.setCoord(beforstation.RightValue, beforstation.HeightValue);
                            }
                            else
                            {
                                nextstation = axisDef.AxisStations[stationindex + 1];
                                nextPoint.setCoord(nextstation.RightValue, nextstation.HeightValue);
                            }



                        }

                        // Without a user kink point, the SP end of the cut line just built becomes
                        // the section origin.
                        if (section.capUserKinkPoint == null)
                        {
                            crosspoint = _cutline.SP.createCopy();
                            // Only interior axis vertices are widened; index 0 and the last index
                            // keep the plain line.
                            if (section.myType == crossSectionType.axispoint && stationindex > 0)
                            {
                                if (stationindex < axisDef.AxisStations.Count - 1)
                                {
                                    directa = GeoTool.Get().PointDirection(prevPoint, crosspoint);

                                    directb = GeoTool.Get().PointDirection(prevPoint, nextPoint) + (Math.PI / 2.0);

                                    angle = GeoTool.Get().CalculateInnerAngle(directa, directb);
                                    // Each side grows by d/cos(angle) - d, where angle is the
                                    // inner angle between the direction to the cut point and the
                                    // normal of the segment from prevPoint to nextPoint. Example:
                                    // d = 2 and angle = 30° give 2/0.866 - 2 ≈ 0.309 added on that
                                    // side.
                                    distLeft = (section.distAxistLeft / Math.Cos(angle)) - section.distAxistLeft;
                                    distRight = (section.distAxisRight / Math.Cos(angle)) - section.distAxisRight;

                                    GeoTool.Get().LineChangeLength(ref _cutline, distLeft, distRight);
                                }
                            }
                        }
                        else
                        {
                            // The user kink branch needs both neighbour points, and they are only
                            // assigned when a vertex within 0.002 was found for some section.
                            if (prevPoint != null && nextPoint != null)
                            {
                                // The direction from the axis point to the user kink point is
                                // flipped by π when the kink point lies on a certain side of
                                // prevPoint→nextPoint. At the last vertex the triggering side is
                                // reversed, because there nextPoint lies behind prevPoint.
                                directa = GeoTool.Get().PointDirection(_axisPoint, section.capUserKinkPoint);
                                if (stationindex == axisDef.AxisStations.Count - 1)
                                {
                                    //last Point

                                    if (GeoTool.Get().GetPointSide(prevPoint, nextPoint, section.capUserKinkPoint) == GeoTool.SideDef.SideLeft)

                                        directa = GeoTool.Get().TrimAngle(directa + (Math.PI));
                                }
                                else
                                {
                                    //all points
                                    if (GeoTool.Get().GetPointSide(prevPoint, nextPoint, section.capUserKinkPoint) == GeoTool.SideDef.SideRight)
                                        directa = GeoTool.Get().TrimAngle(directa + (Math.PI));
                                }

                                crosspoint = new GeoPoint();
                                // A new origin 2.0 units along that direction replaces the cut
                                // line, which now runs from that point to the axis point.
                                var ret1 = GeoTool.Get().CalculatePointVector(_axisPoint, 2.0, directa, ref crosspoint);

                                _cutline.SetPoints(crosspoint, _axisPoint.createCopy());

                                if (stationindex == axisDef.AxisStations.Count - 1)
                                {
                                    directb = GeoTool.Get().PointDirection(nextPoint, prevPoint) + (Math.PI / 2.0);
                                }
                                else
                                {
                                    directb = GeoTool.Get().PointDirection(prevPoint, nextPoint) + (Math.PI / 2.0);
                                }

                                // The angle is measured against the segment normal as in the
                                // widening branch. ChangeLength then receives -1.80 and
                                // distAxisRight/cos(angle).
                                angle = GeoTool.Get().CalculateInnerAngle(directa, directb);
                                _cutline.ChangeLength(-1.80, section.distAxisRight / Math.Cos(angle));
                            }

                        }
                    }

                    // Writes back the nudged station, the axis point, origin, height and the cut
                    // line that deleteSelfIntersection compares next.
                    if (crosspoint != null)
                    {
                        section.AxisStation = showstation;
                        section.PointOnAxis.setCoord(_axisPoint.X, _axisPoint.Y);
                        section.OriginPoint.setCoord(crosspoint.X, crosspoint.Y);
                        section.OffsetZ = offsetZ;
                        section.cutLine = new GeoLine(_cutline.SP.createCopy(), _cutline.EP.createCopy());
                    }
                }
                else
                {
                    // A failed cut-line query stops the whole pass with a message box, and mssg
                    // stays empty in that case.
                    MessageInterface.Instance.ShowMessageBox(solvino.garvotor_multilang.TextById(375), solvino.garvotor_multilang.TextById(376)); // "Problem der Längsachsen-Station-Ermittlung", "Querschnittsermittlung erzeugte folgenden Fehler:"//
                    return false;
                }
            }

            double errorStat = 0.0;
            // Pruning runs only after every section has its cut line, because hasLineIntersection
            // compares them pairwise.
            if (!deleteSelfIntersection(out errorStat))
            {
                mssg = solvino.garvotor_multilang.TextById(377) + garvotorFormat.format(errorStat, (int)uint_KoorFormat._3D);  // "Problem der Selbstüberschneidung bei Station = "
                return false;
            }

            return true;
        }

        public void CreateCrossSectionsAtStation()
        {

            // Every vertex receives the first registered profile, so CrossSectionList must not be
            // empty.
            CurrentCrossSection = CrossSectionList[0];

            // creates crosssection Profiles at each station
            for (int index = 0; index < axisDef.AxisStations.Count; index++)
            {
                var station = axisDef.AxisStations[index];
                // Stations go through addStation. A vertex that already has a section in the same
                // millimetre bin therefore only has that entry's type raised to axispoint; no
                // second entry is added.
                CrossSectionOnAxis AxisSection = new CrossSectionOnAxis(crossSectionType.axispoint);
                AxisSection.OriginalCrossSection = CurrentCrossSection;



                AxisSection.AxisStation = station.StationValue;
                addStation(AxisSection);
            }
        }

        public void CreateCrossSectionAtStation(int indexOfCrosssection, int indexOfStation, double leftAxisDist = 2.0, double rightAxisDist = 2.0)
        {

            // indexOfStation selects an axis vertex whose StationValue is used directly.
            // AxisStartStation is not subtracted here, unlike in CreateCrossSectionAtStationValue.
            CurrentCrossSection = CrossSectionList[indexOfCrosssection];


            var station = axisDef.AxisStations[indexOfStation];
            var AxisSection = new CrossSectionOnAxis(crossSectionType.axispoint);
            AxisSection.OriginalCrossSection = CurrentCrossSection;

            AxisSection.AxisStation = station.StationValue;
            AxisSection.distAxistLeft = leftAxisDist;
            AxisSection.distAxisRight = rightAxisDist;
            addStation(AxisSection);

        }

        public bool CreateCrossSectionAtStationValue(int indexOfCrosssection, double stationvalue, crossSectionType csType = crossSectionType.axispoint,
                                                        double leftAxisDist = 2.0, double rightAxisDist = 2.0)
        {
            bool addedSomething = false;
            double pipeTollerance = 0.002;
            // Converts the caller's station into axisDef's numbering before the range check.
            stationvalue -= AxisStartStation;

            double rangeStart;
            double rangeEnd;

            var ret = AxisDef.GetStationRange(out rangeStart, out rangeEnd);

            bool onRange = true;

            // Values up to 0.002 outside the axis range are clamped to the nearest end, and values
            // farther out are rejected. Example: with a range of 0 to 50, -0.001 becomes 0, while
            // 50.01 is skipped and the method returns false.
            if (stationvalue < rangeStart) { if (rangeStart - stationvalue < pipeTollerance) { stationvalue = rangeStart; } else { onRange = false; } }
            else if (stationvalue > rangeEnd) { if (stationvalue - rangeEnd < pipeTollerance) { stationvalue = rangeEnd; } else { onRange = false; } }


            if (onRange)
            {
                CurrentCrossSection = CrossSectionList[indexOfCrosssection];
                // The type decides which cut-line method is used, which pruning tolerances apply,
                // whether deleteStation may remove the section, and which entry wins in
                // addStation.
                var AxisSection = new CrossSectionOnAxis(csType);
                AxisSection.distAxistLeft = leftAxisDist;
                AxisSection.distAxisRight = rightAxisDist;

                AxisSection.OriginalCrossSection = CurrentCrossSection;

                AxisSection.AxisStation = stationvalue;

                addStation(AxisSection);
                addedSomething = true;
            }
            return addedSomething;
        }

        public void addUserlinesEndPoints(GeoPoint startLineP, GeoPoint endLineP)
        {
            // Takes the first and last entries in the order sectionDict enumerates its values; no
            // sorting by station happens here. CalculateSectionAtStationData then aims those
            // sections' cut lines at these points instead of using the axis normal.
            var axisStations = sectionDict.Values.ToList();
            if (axisStations.Count > 0)
            {
                axisStations[0].capUserKinkPoint = startLineP;
                axisStations.Last().capUserKinkPoint = endLineP;

            }

        }

        private void addStation(CrossSectionOnAxis axissection)
        {

            // Stations are binned to whole millimetres by truncation. 12.3456 gives key 12345, so
            // 12.3451 and 12.3459 share one entry.
            int keyvalue = (int)(axissection.AxisStation * 1000);
            // A second section in an occupied bin is discarded; at most its type is carried over
            // to the stored entry.
            if (sectionDict.ContainsKey(keyvalue))
            {
                testStationsPrio(keyvalue, axissection);
                return;
            }
            sectionDict.Add(keyvalue, axissection);
        }

        private void testStationsPrio(int key, CrossSectionOnAxis axissection)
        {
            // Priority follows the enum order inner < profileChange < axispoint <
            // CS_TYPE_ALWAYS_OPEN, so reordering crossSectionType changes which type survives. The
            // stored section keeps its own profile and distances.
            if ((int)sectionDict[key].myType < (int)axissection.myType)
            {
                sectionDict[key].myType = axissection.myType;
            }
        }

        public bool CalculateStationIndexAndHeight(double stationvalue, out int stationindex, out double zheight)
        {
            bool ret = false;
            // Returns false and leaves stationindex at -1 when axisDef.GetPoint3D cannot place the
            // station.
            stationindex = -1;
            zheight = 0.0;
            GeoPoint3D _axisPoint = new GeoPoint3D();
            int index1 = 0;
            int index2 = 0;
            double tollerance = 0.002;

            // station geo calc
            if (axisDef.GetPoint3D(stationvalue, 0.0, 0.0, ref _axisPoint, out index1, out index2))
            {
                // height
                GeoPoint3D height1 = OriginalAxisPoints[index1];
                GeoPoint3D height2 = OriginalAxisPoints[index2];
                // Height comes from the two bracketing original vertices, because axisDef itself
                // holds only X and Y.
                zheight = GeoTool.CalculateZCoord(height1, height2, _axisPoint);

                // tollerance shrinks to each new best match, so the closest vertex within 0.002
                // wins. Example: vertices at 10.000 and 10.0015 with stationvalue 10.001 give
                // differences of 0.001 and then 0.0005, and index 1 is returned.
                for (int index = 0; index < axisDef.AxisStations.Count; index++)
                {

                    double checkval = Math.Abs(axisDef.AxisStations[index].StationValue - stationvalue);
                    if (checkval < tollerance)
                    {
                        tollerance = checkval;
                        stationindex = index;
                    }
                }

                ret = true;
            }
            return ret;
        }

        public CrossSectionOnAxis GetStationByValue(double stationvalue)
        {
            // Returns the first section in OnAxisList within 0.010 of stationvalue, or null.
            // OnAxisList is only filled once CalculateSectionAtStationData has run.
            CrossSectionOnAxis sec = null;

            foreach (var section in OnAxisList)
            {
                // station is omited smaller as 1 cm
                if (Math.Abs(section.AxisStation - stationvalue) < 0.010)
                {
                    sec = section;
                    return sec;
                }
            }
            return sec;
        }




        #endregion axis section

        #region Mesh creation
        public void CreateTriangulationWithAxisStations()
        {

            // prepare Data, Create Cross Section on Stations
            CreateCrossSectionsAtStation();

            // This check reads OnAxisList as left by the last CalculateSectionAtStationData run;
            // the sections just added are still only in sectionDict.
            if (OnAxisList.Count < 2)
            {
                return;
            }


            // Passing true shows any station error in a message box; the boolean result is not
            // used here.
            var check = CreateTriangulation(true);
        }

        public void CreateVolumeExtrusion(string objName)
        {
            try
            {
                // Straight extrusion of the first profile only. The container is cleared and
                // handed to the extrusion, and afterwards its points are read back from that same
                // container.
                CurrentVolumeObject._Container.Clear();
                TriangulatedExtrusion Y = new TriangulatedExtrusion();
                Y.TC = CurrentVolumeObject._Container;

                CurrentCrossSection = CrossSectionList[0];
                for (int index = 0; index < CurrentCrossSection.ContourLineList.Count; index++)
                {

                    if (index == 0)
                    {
                        // The first contour is the outer boundary and is extruded by the absolute
                        // Z difference between ExtrusionEnd and ExtrusionStart. Example: Z values
                        // 2.0 and 5.5 give a height of 3.5.
                        Y.SetByPolyline(CurrentCrossSection.ContourLineList[index], false, true, Math.Abs(ExtrusionEnd.Z - ExtrusionStart.Z));
                    }
                    else
                    {
                        Y.AddHoleByPolyline(CurrentCrossSection.ContourLineList[index], false);
                    }

                }


                Y.Perform(false);


                // After Perform, every point in the container is shifted up by ExtrusionStart.Z.
                foreach (Point pt in CurrentVolumeObject._Container.PointList)
                {
                    pt.Z += ExtrusionStart.Z;
                }


            }
            catch (Exception ex)
            {
                // Any exception is logged with the object name and swallowed, so the container may
                // be left partly filled.
                solvino.GARVOTOR_errorList._Instance.addError(objName + " Extrusionsfehler:\r\n " + ex.Message);
                return;
            }
        }

        public void ClearVolumeData()

        {
            // Axis data, cap flags and AdditionalCoordinateSystem are kept. A new
            // StartObjectCreation is needed before the next build.
            CrossSectionList.Clear();
            sectionDict.Clear();          
            OnAxisList.Clear(); 
            CurrentVolumeObject = null;
        }

        public GeoObjectPolyline3D CreatePolylineView2D(GeoPoint segmentstartpoint, GeoPoint segmentendpoint)
        {
            GeoObjectPolyline3D result = new GeoObjectPolyline3D();

            GeoObjectPolyline3D convexLine = new GeoObjectPolyline3D();
            GeoObjectPolyline3D concaveLine = new GeoObjectPolyline3D();
            GeoObjectPolyline3D vertLine = new GeoObjectPolyline3D();

            GeoPoint prevPoint = new GeoPoint();
            GeoPoint nextPoint = new GeoPoint();
            GeoPoint crossPoint = new GeoPoint();

            CreationResultPolyline = new GeoObjectPolyline3D();

            PlaneDefinitionCoordSys planeConvex = new PlaneDefinitionCoordSys();
            PlaneDefinitionCoordSys planeConcave = new PlaneDefinitionCoordSys();
            // Needs OnAxisList with PlaneOnAxis, origins and kink lines already prepared by
            // CreateTriangulation or CreateCompleteAxisDataAndSection. For each neighbouring pair,
            // it projects the two given profile points through both sections' planes.
            for (int index = 1; index < OnAxisList.Count; index++)
            {
                var sectionPrev = OnAxisList[index - 1];
                var section = OnAxisList[index];
                if (index == 1)
                {
                    CreationResultPolyline.AddPoint(new GeoPoint3D(sectionPrev.PointOnAxis.X, sectionPrev.PointOnAxis.Y, sectionPrev.OffsetZ));
                }
                CreationResultPolyline.AddPoint(new GeoPoint3D(section.PointOnAxis.X, section.PointOnAxis.Y, section.OffsetZ));



                // The previous section uses the plane of its NextKinkLine and the current one the
                // plane of its PreviousKinkLine; each falls back to the plane through its axis
                // point and origin.
                if (sectionPrev.NextKinkLine == null)
                {
                    sectionPrev.SetPlaneByPoints(planeConcave);
                }
                else
                {
                    sectionPrev.SetPlaneByLine(planeConcave, sectionPrev.NextKinkLine);
                }

                if (section.PreviousKinkLine == null)
                {
                    section.SetPlaneByPoints(planeConvex);
                }
                else
                {
                    section.SetPlaneByLine(planeConvex, section.PreviousKinkLine);
                }



                //points on planes
                GeoPoint3D concavePrev = new GeoPoint3D();
                GeoPoint3D convexPrev = new GeoPoint3D();

                sectionPrev.CalculatePoint3D(segmentstartpoint, planeConcave, sectionPrev.PlaneOnAxis, ref concavePrev);
                section.CalculatePoint3D(segmentstartpoint, planeConvex, section.PlaneOnAxis, ref convexPrev);

                // Both projections of segmentstartpoint go into convexLine and both projections of
                // segmentendpoint into concaveLine, giving two points per pair of sections.
                convexLine.AddPoint(concavePrev);
                convexLine.AddPoint(convexPrev);


                //points on planes
                GeoPoint3D concaveNext = new GeoPoint3D();
                GeoPoint3D convexNext = new GeoPoint3D();

                sectionPrev.CalculatePoint3D(segmentendpoint, planeConcave, sectionPrev.PlaneOnAxis, ref concaveNext);
                section.CalculatePoint3D(segmentendpoint, planeConvex, section.PlaneOnAxis, ref convexNext);

                concaveLine.AddPoint(concaveNext);
                concaveLine.AddPoint(convexNext);


            }

            // The end-point line and the start-point line are joined and closed into one outline.
            result.AddLine(concaveLine, false);
            result.AddLine(convexLine, true);

            var closed = result.Close();

            return result;
        }

        public void CreateCompleteAxisDataAndSection(bool showError)
        {
            #region setup cross sections on stations
            string mssg;
            // Runs the station calculation and the per-section plane and kink-line setup that
            // CreateTriangulation also does, but leaves the volume container alone.
            // CreatePolylineView2D can be called afterwards.
            if (!CalculateSectionAtStationData(out mssg))
            {
                MessageInterface.Instance.ShowMessageBox(mssg, solvino.garvotor_multilang.TextById(376)); // "Querschnittsermittlung erzeugte folgenden Fehler:"//
                return;
            }

            #endregion setup cross sections on stations
            //replace by view line
            CreationResultPolyline = new GeoObjectPolyline3D();

            EQPTAxisStationDef priorstation = null;
            EQPTAxisStationDef nextstation = null;
            EQPTAxisStationDef beforstation = null;
            GeoPoint prevPoint = new GeoPoint();
            GeoPoint nextPoint = new GeoPoint();
            GeoPoint crossPoint = new GeoPoint();

            OnAxisList.Sort();
            double dist = 0.0;
            for (int index = 0; index < OnAxisList.Count; index++)
            {
                var section = OnAxisList[index];
                section.Is3DReady = false;
                CreationResultPolyline.AddPoint(new GeoPoint3D(section.PointOnAxis.X, section.PointOnAxis.Y, section.OffsetZ));

                section.SetPlaneByPoints(section.PlaneOnAxis);

                #region calc (additional) KinkPoints
                // calculatics section kinkpoints if axisstation is identical
                section.PreviousKinkLine = null;
                section.NextKinkLine = null;
                section.IsOnAxisStation = false;
                // A section counts as lying on a vertex only within 0.0011 of it. Its origin is
                // then projected, in RightValue/HeightValue coordinates, onto the line
                // priorstation→nextstation to form PreviousKinkLine and onto
                // nextstation→beforstation to form NextKinkLine; each is kept only for a
                // MeetAbsolute or MeetRelative result.
                if (AxisDef.GetNearestStationPoint(section.PointOnAxis, out priorstation, out nextstation, out beforstation, out dist))
                {
                    if (dist < stationToleranceAbsolut)
                    {
                        section.IsOnAxisStation = true;

                        if (priorstation != null)
                        {
                            prevPoint.setCoord(priorstation.RightValue, priorstation.HeightValue);
                            nextPoint.setCoord(nextstation.RightValue, nextstation.HeightValue);
                            var returnvalue2 = GeoTool.Get().CheckPointOnLineDistance(prevPoint, nextPoint, section.OriginPoint, ref crossPoint, out dist);
                            if (returnvalue2 == GeoTool.MeetPointDef.MeetAbsolute || returnvalue2 == GeoTool.MeetPointDef.MeetRelative)
                            {
                                section.PreviousKinkLine = new GeoLine(crossPoint, section.OriginPoint);
                            }
                        }
                        if (beforstation != null)
                        {
                            prevPoint.setCoord(nextstation.RightValue, nextstation.HeightValue);
                            nextPoint.setCoord(beforstation.RightValue, beforstation.HeightValue);
                            var returnvalue2 = GeoTool.Get().CheckPointOnLineDistance(prevPoint, nextPoint, section.OriginPoint, ref crossPoint, out dist);
                            if (returnvalue2 == GeoTool.MeetPointDef.MeetAbsolute || returnvalue2 == GeoTool.MeetPointDef.MeetRelative)
                            {
                                section.NextKinkLine = new GeoLine(crossPoint, section.OriginPoint);
                            }
                        }


                    }
                }

                #endregion


            }




        }

        public void CreateCrossSectionOnArcRanges(int indexOfCrosssection, double rangestartstation, double rangeendstation, double maxlen)
        {

            double endstation = 1.0;
            double startstation = 1.0;
            double stationlen = 0.0;
            double radius = 2.0;

            // Starts at the second vertex and treats each segment from prevstation to station.
            // Only the radius of the segment's start vertex decides whether it counts as an arc.
            for (int index = 1; index < axisDef.AxisStations.Count; index++)
            {
                var prevstation = axisDef.AxisStations[index - 1];
                var station = axisDef.AxisStations[index];

                radius = Math.Abs(prevstation.Radius);
                if (radius > 0.0)
                {
                    // A segment qualifies when it overlaps the requested range, and the overlap is
                    // then divided into 20 equal steps.
                    if ((station.StationValue - rangestartstation) > 0.0 & (prevstation.StationValue - rangeendstation) < 0.0)
                    {
                        startstation = Math.Max(rangestartstation, prevstation.StationValue);
                        endstation = Math.Min(rangeendstation, station.StationValue);
                        double count = 20.0;
                        stationlen = (endstation - startstation) / count;
                        double curstation = startstation + stationlen;
                        // Adds 19 interior stations, leaving out the two ends of the overlap.
                        // Example: an overlap from 10 to 30 gives a step of 1 and stations 11
                        // through 29. Each goes through CreateCrossSectionAtStationValue with type
                        // axispoint and the default distances, and that method subtracts
                        // AxisStartStation.
                        for (int stationid = 0; stationid < count - 1.0; stationid++)
                        {
                            var check = CreateCrossSectionAtStationValue(indexOfCrosssection, curstation);
                            curstation += stationlen;

                        }
                    }

                }
            }

        }

        /// <summary>
        /// Full build. It requires CurrentVolumeObject from StartObjectCreation and placed stations
        /// that use registered profiles. It returns false when the station calculation or pruning
        /// fails, and true otherwise, even if some section pairs produced no triangles.
        /// </summary>
        public bool CreateTriangulation(bool showError = true)
        {
            // setup y       
            CurrentVolumeObject._Container.Clear();

            #region setup cross sections on stations
            string mssg;
            if (!CalculateSectionAtStationData(out mssg))
            {
                if (showError)
                {
                    MessageInterface.Instance.ShowMessageBox(mssg, solvino.garvotor_multilang.TextById(376)); // "Querschnittsermittlung erzeugte folgenden Fehler:"//
                }
                return false;
            }

            #endregion setup cross sections on stations
            //replace by view line
            CreationResultPolyline = new GeoObjectPolyline3D();

            EQPTAxisStationDef priorstation = null;
            EQPTAxisStationDef nextstation = null;
            EQPTAxisStationDef beforstation = null;
            GeoPoint prevPoint = new GeoPoint();
            GeoPoint nextPoint = new GeoPoint();
            GeoPoint crossPoint = new GeoPoint();

            OnAxisList.Sort();
            double dist = 0.0;
            for (int index = 0; index < OnAxisList.Count; index++)
            {
                var section = OnAxisList[index];
                section.Is3DReady = false;
                CreationResultPolyline.AddPoint(new GeoPoint3D(section.PointOnAxis.X, section.PointOnAxis.Y, section.OffsetZ));

                // PlaneOnAxis is the vertical plane through the axis point and the origin, and
                // every profile point is finally cut onto it.
                section.SetPlaneByPoints(section.PlaneOnAxis);

                #region calc (additional) KinkPoints
                // calculatics section kinkpoints if axisstation is identical
                section.PreviousKinkLine = null;
                section.NextKinkLine = null;
                section.IsOnAxisStation = false;
                // Same on-vertex kink-line rule as in CreateCompleteAxisDataAndSection.
                if (AxisDef.GetNearestStationPoint(section.PointOnAxis, out priorstation, out nextstation, out beforstation, out dist))
                {
                    if (dist < stationToleranceAbsolut)
                    {
                        section.IsOnAxisStation = true;

                        if (priorstation != null)
                        {
                            prevPoint.setCoord(priorstation.RightValue, priorstation.HeightValue);
                            nextPoint.setCoord(nextstation.RightValue, nextstation.HeightValue);
                            var returnvalue2 = GeoTool.Get().CheckPointOnLineDistance(prevPoint, nextPoint, section.OriginPoint, ref crossPoint, out dist);
                            if (returnvalue2 == GeoTool.MeetPointDef.MeetAbsolute || returnvalue2 == GeoTool.MeetPointDef.MeetRelative)
                            {
                                section.PreviousKinkLine = new GeoLine(crossPoint, section.OriginPoint);
                            }
                        }
                        if (beforstation != null)
                        {
                            prevPoint.setCoord(nextstation.RightValue, nextstation.HeightValue);
                            nextPoint.setCoord(beforstation.RightValue, beforstation.HeightValue);
                            var returnvalue2 = GeoTool.Get().CheckPointOnLineDistance(prevPoint, nextPoint, section.OriginPoint, ref crossPoint, out dist);
                            if (returnvalue2 == GeoTool.MeetPointDef.MeetAbsolute || returnvalue2 == GeoTool.MeetPointDef.MeetRelative)
                            {
                                section.NextKinkLine = new GeoLine(crossPoint, section.OriginPoint);
                            }
                        }


                    }
                }

                #endregion

            }


            // concave convex
            PlaneDefinitionCoordSys planeConvex = new PlaneDefinitionCoordSys();
            PlaneDefinitionCoordSys planeConcave = new PlaneDefinitionCoordSys();
            // Pairwise pass: the previous section is mapped through its outgoing plane and the
            // current one through its incoming plane. CalculatePoints3D returns early once
            // Is3DReady is set, so each section keeps the points from its first mapping. For every
            // section except the first, that is the incoming plane.
            for (int index = 1; index < OnAxisList.Count; index++)
            {

                var sectionPrev = OnAxisList[index - 1];
                var section = OnAxisList[index];

                // A CapUserLine takes precedence over the kink line when choosing the plane.
                if (sectionPrev.CapUserLine != null)
                {
                    sectionPrev.SetPlaneByLine(planeConcave, sectionPrev.CapUserLine);
                }
                else if (sectionPrev.NextKinkLine == null)
                {
                    sectionPrev.SetPlaneByPoints(planeConcave);
                }
                else
                {
                    sectionPrev.SetPlaneByLine(planeConcave, sectionPrev.NextKinkLine);
                }

                sectionPrev.CalculatePoints3D(planeConcave, sectionPrev.PlaneOnAxis);

                if (section.CapUserLine != null)
                {
                    section.SetPlaneByLine(planeConvex, section.CapUserLine);
                }
                else if (section.PreviousKinkLine == null)
                {
                    section.SetPlaneByPoints(planeConvex);
                }
                else
                {
                    section.SetPlaneByLine(planeConvex, section.PreviousKinkLine);
                }

                section.CalculatePoints3D(planeConvex, section.PlaneOnAxis);

                // triangulate "cut out" profil*      
                #region Profiltrick
                if (sectionPrev.CrossContourList.Count == section.CrossContourList.Count)
                {
                    // Strips are built only when both sections have the same number of contours
                    // and each contour pair has the same number of points; otherwise that pair
                    // leaves a gap in the mesh.
                    GeoPoint3D prevNeutral;
                    GeoPoint3D prevOuter;
                    GeoPoint3D nextNeutral;
                    GeoPoint3D nextOuter;
                    for (int contouryID = 0; contouryID < sectionPrev.CrossContourList.Count; contouryID++)
                    {
                        var prevContour = sectionPrev.CrossContourList[contouryID];
                        var nextContour = section.CrossContourList[contouryID];
                        if (prevContour.CrossPointList3D.Count == nextContour.CrossPointList3D.Count)
                        {

                            for (int pointid = 1; pointid < prevContour.CrossPointList3D.Count; pointid++)
                            {
                                prevNeutral = prevContour.CrossPointList3D[pointid - 1];
                                prevOuter = prevContour.CrossPointList3D[pointid];
                                nextNeutral = nextContour.CrossPointList3D[pointid - 1];
                                nextOuter = nextContour.CrossPointList3D[pointid];

                                // Two triangles per quad between points pointid-1 and pointid of
                                // both sections. Example: contours of 5 points give 4 quads and 8
                                // triangles. The edge from the last point back to the first is
                                // covered only if the contour repeats its first point.
                                var trY = CurrentVolumeObject._Container.AddTriangle(prevNeutral, prevOuter, nextNeutral);
                                var trZ = CurrentVolumeObject._Container.AddTriangle(nextOuter, nextNeutral, prevOuter);
                            }
                        }
                    }
                }
                #endregion
            }


            // setup end (home)flaechen

            if (CreateStartCap)
            {
                // Caps recompute the 3D points of the end sections before triangulating them.
                TriangulateEndPlane(OnAxisList[0], true);
            }
            if (CreateEndCap)
            {
                TriangulateEndPlane(OnAxisList[OnAxisList.Count - 1], false);
            }
            // Set by CreateAxisDataByPoints, or directly through the public field. When present,
            // the whole mesh is moved out of that local system.
            if (AdditionalCoordinateSystem != null)
            {
                //Pos Check
                CurrentVolumeObject._Container.TransformOUT(AdditionalCoordinateSystem);
            }




            return true;
        }


        #region Class Helpfct Volume

        /// <summary>
        /// Caps one end of the volume. The start cap uses the outgoing plane and the end cap the
        /// incoming plane to recompute the 3D contour. The contour is then brought into
        /// PlaneOnAxis's system, triangulated in 2D with the first contour as outline and the rest
        /// as holes, oriented, and moved back.
        /// </summary>
        private void TriangulateEndPlane(CrossSectionOnAxis crossection, bool isStart)
        {
            PlaneDefinitionCoordSys planeCurrent = new PlaneDefinitionCoordSys();

            if (isStart)
            {
                if (crossection.NextKinkLine == null)
                {
                    crossection.SetPlaneByPoints(planeCurrent);
                }
                else
                {
                    crossection.SetPlaneByLine(planeCurrent, crossection.NextKinkLine);
                }
                // Is3DReady is cleared so CalculatePoints3D runs again instead of keeping the
                // points from the strip pass.
                crossection.Is3DReady = false;
                crossection.CalculatePoints3D(planeCurrent, crossection.PlaneOnAxis);
            }
            else
            {
                if (crossection.PreviousKinkLine == null)
                {
                    crossection.SetPlaneByPoints(planeCurrent);
                }
                else
                {
                    crossection.SetPlaneByLine(planeCurrent, crossection.PreviousKinkLine);
                }
                crossection.Is3DReady = false;
                crossection.CalculatePoints3D(planeCurrent, crossection.PlaneOnAxis);
            }


            TriangulatedPlane Y = new TriangulatedPlane();
            GeoObjectPolyline tmpLin;
            for (int index = 0; index < crossection.CrossContourList.Count; index++)
            {
                var _contour = crossection.CrossContourList[index];
                tmpLin = new GeoObjectPolyline();
                foreach (var point in _contour.CrossPointList3D)
                {
                    var tmppoint = point.createCopy();

                    // TransformIn on a copy gives plane-local coordinates, and only their X and Y
                    // go into the 2D polygon.
                    crossection.PlaneOnAxis.CS.TransformIn(tmppoint);

                    var tmpPoint = tmpLin.AddPoint(tmppoint.X, tmppoint.Y);

                }

                if (index == 0)
                {
                    Y.SetByPolyline(tmpLin, false);
                }
                else
                {
                    Y.AddHoleByPolyline(tmpLin, false);
                }
            }


            Y.Perform();

            // The start cap is set with SetNormalVectorDownside and the end cap with
            // SetNormalVectorUpside before TransformOUT places the cap back in world coordinates.
            if (isStart)
            {
                Y.TC.SetNormalVectorDownside();
            }
            else
            {
                Y.TC.SetNormalVectorUpside();
            }
            Y.TC.TransformOUT(crossection.PlaneOnAxis.CS);

            CurrentVolumeObject._Container.AddData(Y.TC);
        }
        #endregion

        #endregion


        #region Helper classes
        /// <summary>
        /// 2D profile: contours in profile coordinates, the origin point that is placed on the
        /// axis, and a scale factor for offsets from that origin. CalculatePoints3D reads these to
        /// map the profile onto a station.
        /// </summary>
        public class OriginalCrossSection
        {
            #region proper
            public List<GeoObjectPolyline> ContourLineList = new List<GeoObjectPolyline>();

            string name = String.Empty;
            double sizeFactor = 1.0;
            GeoPoint origin = new GeoPoint();
            GeoPoint directionX = new GeoPoint();


            GeoExtents extents = new GeoExtents();

            OriginalCrossSectionAdditionalData additionalData = new OriginalCrossSectionAdditionalData();

            #endregion proper

            #region Functionality

            #region public functions

            public OriginalCrossSection()
            {

            }

            public GeoObjectPolyline GetContourLine(int index)
            {
                return ContourLineList[index];
            }

            public void AddContourLine(GeoObjectPolyline polyline)
            {

                ContourLineList.Add(polyline);
            }
            #region properties
            /// <summary>
            /// The getter returns the first contour and throws on an empty list. The setter
            /// replaces all contours, holes included, with one outline.
            /// </summary>
            public GeoObjectPolyline ContourLine
            {
                get
                {
                    return ContourLineList[0];
                }
                set
                {
                    ContourLineList.Clear();
                    ContourLineList.Add(value);
                }
            }
            public string Name
            {
                get { return name; }
                set { name = value; }
            }
            public double SizeFactor
            {
                get { return sizeFactor; }
                set { sizeFactor = value; }
            }
            public GeoPoint Origin
            {
                get { return origin; }
                set { origin = value; }
            }
            public GeoPoint DirectionX
            {
                get { return directionX; }
                set { directionX = value; }
            }
            public GeoExtents Extents
            {
                get { return extents; }
            }

            public OriginalCrossSectionAdditionalData AdditionalData { get => additionalData; set => additionalData = value; }


            #endregion

            #endregion public functions
            #endregion Functionality

            /// <summary>
            /// Draws every contour with border and fill enabled, then draws the origin as a point
            /// marker.
            /// </summary>
            public void Draw(lorlaZa.localDisplayList GL)
            {

                //Work with this one
                GL.AddBorderFillModes(true, true);

                foreach (var line in ContourLineList)
                {
                    GL.AddPolyline2D(line, 0.5);
                }

                GL.AddPoint2D(Origin, 2, 0.3);



            }
        }

        /// <summary>
        /// Extra points attached to a profile: single points, areas, 3D lines and D11 entries, each
        /// stored in its own group with a station. CalculatePoints3D pulls their transform copies
        /// through GetTransformationPoints and overwrites them with 3D positions, leaving the
        /// source points as entered.
        /// </summary>
        public class OriginalCrossSectionAdditionalData
        {
            #region proper
            List<InternalAdditionalDataGroup> additionalDataGroups = new List<InternalAdditionalDataGroup>();

            #region InternalClass
            public class InternalAdditionalDataGroup
            {
                /// <summary>
                /// -1.0 marks a group without a station, and OrderAdditionalDataListByStation drops
                /// lists whose first group has it.
                /// </summary>
                internal double stationValue = -1.0;
                internal List<InternalAdditionalDataSetBase> additionalDataSets = new List<InternalAdditionalDataSetBase>();


                public InternalAdditionalDataGroup()
                {
                }


                private InternalAdditionalDataGroup(double station)
                {
                    stationValue = station;
                }
                internal InternalAdditionalDataGroup(double station, InternalAdditionalDataSetBase additionalDataSet) : this(station)
                {
                    additionalDataSets.Add(additionalDataSet);
                }
                /// <summary>
                /// Stores the given list itself, so later changes the caller makes to that list
                /// show up in the group.
                /// </summary>
                internal InternalAdditionalDataGroup(double station, List<InternalAdditionalDataSetBase> dataSetBases) : this(station)
                {
                    additionalDataSets = dataSetBases;
                }

                public double GetStationValue()
                {
                    return stationValue;
                }

                public class InternalAdditionalDataSetBase { public string name = string.Empty; public InterfaceOptionsGlobal.YesNoDef visible = InterfaceOptionsGlobal.YesNoDef.nein; public object connectedObject; }
                public class InternalAdditionalDataSetLine : InternalAdditionalDataSetBase
                {
                    /// <summary>
                    /// geoPoint holds the point as entered. transformGeoPoint is refreshed from it
                    /// by GetTransformationPoints and then receives the 3D result.
                    /// </summary>
                    public GeoPoint3D geoPoint = new GeoPoint3D();
                    /// <summary>
                    /// used to transform the points into this reference systems, points right now will be in the section "view / 2d" referencepoint into WCS
                    /// </summary>
                    public GeoPoint3D transformGeoPoint = new GeoPoint3D();

                    public InternalAdditionalDataSetLine()
                    {
                    }
                }

                public class InternalAdditionalDataSetArea : InternalAdditionalDataSetBase

                {
                    public Color fillColor = Color.Black;
                    public List<GeoPoint3D> geoPoints = new List<GeoPoint3D>();

                    /// <summary>
                    /// used to transform the points into this reference systems, points right now will be in the section "view / 2d" referencepoint into WCS
                    /// </summary>
                    public List<GeoPoint3D> transformGeoPoints = new List<GeoPoint3D>();

                    public InternalAdditionalDataSetArea()
                    {
                    }
                }

                public enum DataSetD11PointTyp { singlePoint, severalPoints }
                public class InternalAdditionalDataSetD11 : InternalAdditionalDataSetBase
                {
                    public object connectedBaseD11Object;
                    public DataSetD11PointTyp pointTyp;
                    public GeoPoint3D geoPoint = new GeoPoint3D();
                    /// <summary>
                    /// used to transform the points into this reference systems, points right now will be in the section "view / 2d" referencepoint into WCS
                    /// </summary>
                    public GeoPoint3D transformGeoPoint = new GeoPoint3D();

                    public List<GeoPoint3D> geoPoints = new List<GeoPoint3D>();
                    /// <summary>
                    /// used to transform the points into this reference systems, points right now will be in the section "view / 2d" referencepoint into WCS
                    /// </summary>
                    public List<GeoPoint3D> transformGeoPoints = new List<GeoPoint3D>();

                    public InternalAdditionalDataSetD11()
                    {
                    }
                }

                public class InternalAdditionalDataSet3DLine : InternalAdditionalDataSetBase
                {
                    public Color fillColor = Color.Black;
                    public List<GeoPoint3D> geoPoints = new List<GeoPoint3D>();

                    /// <summary>
                    /// used to transform the points into this reference systems, points right now will be in the section "view / 2d" referencepoint into WCS
                    /// </summary>
                    public List<GeoPoint3D> transformGeoPoints = new List<GeoPoint3D>();

                    public InternalAdditionalDataSet3DLine()
                    {
                    }
                }


            }
            /// <summary>
            /// Result type of GetDataSetTyp; invalidDataSet is returned for a plain base data set.
            /// </summary>
            public enum AdditionalData_DataSetTyp { invalidDataSet, DataSetLine, DataSetArea, DataSetD11, DataSet3DLine }



            #endregion InternalClass
            #endregion proper

            #region Functionality

            #region static

            /// <summary>
            /// Keeps only lists whose Station is 0 or more (an empty list reports -1) and sorts
            /// them by that station into a new list; the input list is not changed.
            /// </summary>
            public static List<OriginalCrossSectionAdditionalData> OrderAdditionalDataListByStation(List<OriginalCrossSectionAdditionalData> list)
            {
                return list.Where(x => x.Station >= 0.0).OrderBy(x => x.Station).ToList();
            }

            #endregion static

            #region public functions

            #region Adding and Designing


            /// <summary>
            /// Each Add method creates a new group holding exactly one data set, so GetDataSetTyp
            /// and GetDataSetBaseAt, which read set 0, reach it through the group index.
            /// </summary>
            public void Add2DViewInfo(double station, GeoPoint3D geoPoint3D, string name, InterfaceOptionsGlobal.YesNoDef visible, object connectedObject)
            {
                var dataGroup = new InternalAdditionalDataGroup(station, new InternalAdditionalDataGroup.InternalAdditionalDataSetLine()
                {
                    geoPoint = geoPoint3D,
                    name = name,
                    visible = visible,
                    connectedObject = connectedObject
                });

                additionalDataGroups.Add(dataGroup);
            }

            public void Add2DViewInfo(double station, List<GeoPoint3D> pointList, string name, Color color, InterfaceOptionsGlobal.YesNoDef visible, object connectedObject)
            {
                var dataGroup = new InternalAdditionalDataGroup(station, new InternalAdditionalDataGroup.InternalAdditionalDataSetArea()
                {
                    geoPoints = pointList,
                    name = name,
                    fillColor = color,
                    visible = visible,
                    connectedObject = connectedObject
                });

                additionalDataGroups.Add(dataGroup);
            }

            public void Add3DLineInfo(double station, List<GeoPoint3D> pointList, string name, Color color, InterfaceOptionsGlobal.YesNoDef visible, object connectedObject)
            {
                var dataGroup = new InternalAdditionalDataGroup(station, new InternalAdditionalDataGroup.InternalAdditionalDataSet3DLine()
                {
                    geoPoints = pointList,
                    name = name,
                    fillColor = color,
                    visible = visible,
                    connectedObject = connectedObject
                });

                additionalDataGroups.Add(dataGroup);
            }

            public void AddD11Info(double station, List<GeoPoint3D> pointList, string name, object connectedObject, object connectedBaseD11Object)
            {
                var t = new InternalAdditionalDataGroup.InternalAdditionalDataSetBase();

                t = new InternalAdditionalDataGroup.InternalAdditionalDataSetD11()
                {
                    pointTyp = InternalAdditionalDataGroup.DataSetD11PointTyp.severalPoints,
                    geoPoints = pointList,
                    name = name,
                    connectedObject = connectedObject,
                    connectedBaseD11Object = connectedBaseD11Object
                };

                var dataGroup = new InternalAdditionalDataGroup(station, t);
                additionalDataGroups.Add(dataGroup);

            }

            public void AddD11Info(double station, GeoPoint3D geoPoint3D, string name, object connectedObject, object connectedBaseD11Object)
            {
                var t = new InternalAdditionalDataGroup.InternalAdditionalDataSetBase();

                t = new InternalAdditionalDataGroup.InternalAdditionalDataSetD11()
                {
                    pointTyp = InternalAdditionalDataGroup.DataSetD11PointTyp.singlePoint,
                    geoPoint = geoPoint3D,
                    name = name,
                    connectedObject = connectedObject,
                    connectedBaseD11Object = connectedBaseD11Object
                };
                var dataGroup = new InternalAdditionalDataGroup(station, t);
                additionalDataGroups.Add(dataGroup);

            }

            #endregion Adding and Designing

            #region Ordering

            #endregion Ordering

            #region Info

            /// <summary>
            /// Station can be found at index 0
            /// </summary>
            public double Station
            {
                // Only the first group's station is reported; the stations of later groups are
                // ignored here.
                get
                {
                    if (additionalDataGroups.Any())
                    {
                        return additionalDataGroups[0].stationValue;
                    }
                    return -1.0;
                }
            }

            public int GetGroupCount()
            {
                return additionalDataGroups.Count;
            }

            InternalAdditionalDataGroup GetDataGroupAt(int index)
            {
                return additionalDataGroups[index];
            }
            public AdditionalData_DataSetTyp GetDataSetTyp(int indexGroup)
            {
                return GetDataSetTyp(indexGroup, 0);
            }

            /// <summary>
            /// Maps a data set to its kind by runtime type. None of the concrete data set classes
            /// derive from one another, so at most one test matches.
            /// </summary>
            AdditionalData_DataSetTyp GetDataSetTyp(int indexGroup, int indexDataSet)
            {
                if (additionalDataGroups[indexGroup].additionalDataSets[indexDataSet] is InternalAdditionalDataGroup.InternalAdditionalDataSetLine)
                {
                    return AdditionalData_DataSetTyp.DataSetLine;
                }
                else if (additionalDataGroups[indexGroup].additionalDataSets[indexDataSet] is InternalAdditionalDataGroup.InternalAdditionalDataSetArea)
                {
                    return AdditionalData_DataSetTyp.DataSetArea;
                }
                else if (additionalDataGroups[indexGroup].additionalDataSets[indexDataSet] is InternalAdditionalDataGroup.InternalAdditionalDataSetD11)
                {
                    return AdditionalData_DataSetTyp.DataSetD11;
                }
                else if (additionalDataGroups[indexGroup].additionalDataSets[indexDataSet] is InternalAdditionalDataGroup.InternalAdditionalDataSet3DLine)
                {
                    return AdditionalData_DataSetTyp.DataSet3DLine;
                }
                else
                {
                    return AdditionalData_DataSetTyp.invalidDataSet;
                }
            }
            public InternalAdditionalDataGroup.InternalAdditionalDataSetBase GetDataSetBaseAt(int indexGroup)
            {
                return GetDataSetBaseAt(indexGroup, 0);
            }
            InternalAdditionalDataGroup.InternalAdditionalDataSetBase GetDataSetBaseAt(int indexGroup, int indexDataSet)
            {

                return additionalDataGroups[indexGroup].additionalDataSets[indexDataSet];

            }


            #endregion Info
            #endregion public functions

            /// <summary>
            /// Tranform all points by the cross section transformation plugin
            /// Only Points having a refernec to this instance will have the right transformation, the archive points will not!
            /// UserLines to commondata Interface are also needed to be recalced on transform demand with accorind points (href not needed)
            /// </summary>
            internal IEnumerable<GeoPoint3D> GetTransformationPoints()
            {
                // Rebuilds every transform copy from its source point and returns them in group
                // order. Areas, 3D lines and multi-point D11 sets get fresh lists on each call, so
                // references taken from an earlier call are no longer the ones stored.
                List<GeoPoint3D> retList = new List<GeoPoint3D>();
                foreach (var group in additionalDataGroups)
                {
                    foreach (var dataSet in group.additionalDataSets)
                    {
                        if (dataSet is InternalAdditionalDataGroup.InternalAdditionalDataSetLine line)
                        {
                            line.transformGeoPoint.set3D(line.geoPoint);
                            retList.Add(line.transformGeoPoint);
                        }
                        else if (dataSet is InternalAdditionalDataGroup.InternalAdditionalDataSetArea area)
                        {
                            area.transformGeoPoints = new List<GeoPoint3D>();
                            for (int i = 0; i < area.geoPoints.Count; i++)
                            {
                                area.transformGeoPoints.Add(new GeoPoint3D());
                                area.transformGeoPoints[i].set3D(area.geoPoints[i]);
                            }
                            retList.AddRange(area.transformGeoPoints);
                        }
                        else if (dataSet is InternalAdditionalDataGroup.InternalAdditionalDataSetD11 d11)
                        {
                            // Point types other than the two named cases are handled like
                            // singlePoint.
                            InternalAdditionalDataGroup.DataSetD11PointTyp pointTyp = d11.pointTyp;
                            switch (pointTyp)
                            {
                                case InternalAdditionalDataGroup.DataSetD11PointTyp.singlePoint:

                                    d11.transformGeoPoint.set3D(d11.geoPoint);
                                    retList.Add(d11.transformGeoPoint);

                                    break;
                                case InternalAdditionalDataGroup.DataSetD11PointTyp.severalPoints:
                                    d11.transformGeoPoints = new List<GeoPoint3D>();
                                    for (int i = 0; i < d11.geoPoints.Count; i++)
                                    {
                                        d11.transformGeoPoints.Add(new GeoPoint3D());
                                        d11.transformGeoPoints[i].set3D(d11.geoPoints[i]);
                                    }
                                    retList.AddRange(d11.transformGeoPoints);
                                    break;

                                default:
                                    d11.transformGeoPoint.set3D(d11.geoPoint);
                                    retList.Add(d11.transformGeoPoint);
                                    break;

                            }

                        }
                        else if (dataSet is InternalAdditionalDataGroup.InternalAdditionalDataSet3DLine Line)
                        {
                            Line.transformGeoPoints = new List<GeoPoint3D>();
                            for (int i = 0; i < Line.geoPoints.Count; i++)
                            {
                                Line.transformGeoPoints.Add(new GeoPoint3D());
                                Line.transformGeoPoints[i].set3D(Line.geoPoints[i]);
                            }
                            retList.AddRange(Line.transformGeoPoints);
                        }
                    }
                }
                return retList;
            }






            #endregion Functionality
        }

        /// <summary>
        /// The declaration order is the priority: addStation keeps the higher value when two
        /// sections share a millimetre bin.
        /// </summary>
        public enum crossSectionType { inner, profileChange, axispoint, CS_TYPE_ALWAYS_OPEN }

        /// <summary>
        /// One profile placed at one station, holding the station and its computed axis point,
        /// origin, height and cut line, the kink lines, and the 3D contours derived from the
        /// profile. Sorting uses AxisStation only.
        /// </summary>
        public class CrossSectionOnAxis : IComparable<CrossSectionOnAxis>
        {

            public class CrossContour3D
            {
                public List<GeoPoint3D> CrossPointList3D = new List<GeoPoint3D>();
            }
            #region class Def and an methods
            public crossSectionType myType;
            PlaneDefinitionCoordSys planeOnAxis = new PlaneDefinitionCoordSys();
            OriginalCrossSection originalCrossSection;
            double axisStation;

            GeoPoint pointOnAxis = new GeoPoint();
            GeoPoint originPoint = new GeoPoint();
            public double OffsetZ;

            bool isOnAxisStation = false;

            //min dist
            public double distAxistLeft = 2.0;
            public double distAxisRight = 2.0;
            /// <summary>
            /// Set by addUserlinesEndPoints on the end sections. When present,
            /// CalculateSectionAtStationData aims the cut line at this point instead of along the
            /// axis normal.
            /// </summary>
            public GeoPoint capUserKinkPoint;
            GeoLine capUserLine;
            public GeoLine cutLine;

            /// <summary>
            /// Set only for sections lying on an axis vertex. When present, the incoming and
            /// outgoing planes follow these lines instead of the plain plane through axis point and
            /// origin.
            /// </summary>
            public GeoLine PreviousKinkLine;
            public GeoLine NextKinkLine;

            public bool IsFirstSection;
            public bool IsLastSection;

            public List<CrossContour3D> CrossContourList = new List<CrossContour3D>();
            /// <summary>
            /// Cache flag for CrossContourList. CalculatePoints3D returns at once while it is true,
            /// so callers clear it when the plane should change.
            /// </summary>
            public bool Is3DReady;
            #endregion

            #region Constructors
            public CrossSectionOnAxis(crossSectionType csType)
            {
                myType = csType;
            }
            #endregion Constructors


            #region properties

            public OriginalCrossSection OriginalCrossSection { get => originalCrossSection; set => originalCrossSection = value; }
            public PlaneDefinitionCoordSys PlaneOnAxis { get => planeOnAxis; set => planeOnAxis = value; }
            public double AxisStation { get => axisStation; set => axisStation = value; }
            public GeoPoint PointOnAxis { get => pointOnAxis; set => pointOnAxis = value; }
            public GeoPoint OriginPoint { get => originPoint; set => originPoint = value; }
            public bool IsOnAxisStation { get => isOnAxisStation; set => isOnAxisStation = value; }
            public GeoLine CapUserLine { get => capUserLine; set => capUserLine = value; }
            #endregion


            #region functionality
            public override string ToString()
            {
                return garvotorFormat.format(axisStation, (int)uint_KoorFormat._3D) + " - " + myType.ToString();
            }

            /// <summary>
            /// Orders by AxisStation only, and equal stations compare as 0.
            /// </summary>
            public int CompareTo(CrossSectionOnAxis other)
            {
                if (this.AxisStation < other.AxisStation) return -1;
                if (this.AxisStation > other.AxisStation) return 1;
                return 0;

            }

            /// <summary>
            /// Vertical plane through the axis point and the origin, both placed at the section's
            /// height.
            /// </summary>
            public void SetPlaneByPoints(PlaneDefinitionCoordSys plane)
            {
                GeoPoint3D p1 = new GeoPoint3D(PointOnAxis.X, PointOnAxis.Y, OffsetZ),
                          p2 = new GeoPoint3D(OriginPoint.X, OriginPoint.Y, OffsetZ);

                plane.CreateThroughTwoPointsVertical(p1, p2);
                plane.CreateTransform();
            }

            public void SetPlaneByLine(PlaneDefinitionCoordSys plane, GeoLine line)
            {
                GeoPoint3D p1 = new GeoPoint3D(line.GetStartpoint().X, line.GetStartpoint().Y, OffsetZ),
                          p2 = new GeoPoint3D(line.GetEndpoint().X, line.GetEndpoint().Y, OffsetZ);

                plane.CreateThroughTwoPointsVertical(p1, p2);
                plane.CreateTransform();
            }

            /// <summary>
            /// Maps every profile point and every additional-data transform point onto cutplane.
            /// Each point is offset from the profile origin, scaled and mirrored in X. It then
            /// becomes a segment from local Z -100000 to 100000 in transoutplane's system, which is
            /// moved to world coordinates and intersected with cutplane.
            /// </summary>
            public void CalculatePoints3D(PlaneDefinitionCoordSys transoutplane, PlaneDefinitionCoordSys cutplane)
            {
                if (Is3DReady) { return; }
                GeoPoint3D p1 = new GeoPoint3D();
                GeoPoint3D p2 = new GeoPoint3D();

                CrossContourList.Clear();
                foreach (GeoObjectPolyline _contour in OriginalCrossSection.ContourLineList)
                {
                    CrossContour3D _contour3D = new CrossContour3D();
                    CrossContourList.Add(_contour3D);
                    foreach (var point in _contour.PL)
                    {
                        // Example: point (3, 1.5) with origin (1, 0.5) and factor 2 gives (4, 2),
                        // which becomes (-4, 2) after the mirror.
                        p1.setCoord((point.X - OriginalCrossSection.Origin.X) * OriginalCrossSection.SizeFactor,
                            (point.Y - OriginalCrossSection.Origin.Y) * OriginalCrossSection.SizeFactor, -100000.0);
                        p2.setCoord((point.X - OriginalCrossSection.Origin.X) * OriginalCrossSection.SizeFactor,
                            (point.Y - OriginalCrossSection.Origin.Y) * OriginalCrossSection.SizeFactor, 100000.0);
                        //mirror right-left
                        p1.X *= -1.0;
                        p2.X *= -1.0;
                        transoutplane.CS.TransformOut(p1);
                        transoutplane.CS.TransformOut(p2);
                        GeoPoint3D _cut = new GeoPoint3D();
                        // A missing cut point shows a message and skips that point, so the contour
                        // is shorter. CreateTriangulation builds no strip for a pair whose point
                        // counts differ.
                        if (cutplane.GetCutPoint(p1, p2, ref _cut))
                        {
                            _contour3D.CrossPointList3D.Add(_cut);
                        }
                        else
                        {
                            MessageInterface.Instance.ShowMessageBox("Probleme der  Querschitpunktberechnung...!", solvino.garvotor_multilang.TextById(376)); // "Querschnittsermittlung erzeugte folgenden Fehler:"//
                        }
                    }
                }

                foreach (var additionalDataPoint in OriginalCrossSection.AdditionalData.GetTransformationPoints())
                {


                    p1.setCoord((additionalDataPoint.X - OriginalCrossSection.Origin.X) * OriginalCrossSection.SizeFactor,
                            (additionalDataPoint.Y - OriginalCrossSection.Origin.Y) * OriginalCrossSection.SizeFactor, -100000.0);
                    p2.setCoord((additionalDataPoint.X - OriginalCrossSection.Origin.X) * OriginalCrossSection.SizeFactor,
                        (additionalDataPoint.Y - OriginalCrossSection.Origin.Y) * OriginalCrossSection.SizeFactor, 100000.0);
                    //mirror right-left
                    p1.X *= -1.0;
                    p2.X *= -1.0;
                    transoutplane.CS.TransformOut(p1);
                    transoutplane.CS.TransformOut(p2);
                    GeoPoint3D _cut = new GeoPoint3D();
                    if (cutplane.GetCutPoint(p1, p2, ref _cut))
                    {
                        // The transform copy is overwritten with the 3D cut point, while the
                        // entered point stays as it was.
                        additionalDataPoint.set3D(_cut);
                    }
                    else
                    {
                        MessageInterface.Instance.ShowMessageBox("Probleme bei der Transformation der 2D-Datenpunkte...!", solvino.garvotor_multilang.TextById(376)); // "Querschnittsermittlung erzeugte folgenden Fehler:"
                    }

                }

                // Set even when some points failed, so the next call returns the partial result.
                Is3DReady = true;

            }

            /// <summary>
            /// Single-point version of the mapping above, with the result written to
            /// calculatedpoint.
            /// </summary>
            public void CalculatePoint3D(GeoPoint originalpoint, PlaneDefinitionCoordSys transoutplane, PlaneDefinitionCoordSys cutplane, ref GeoPoint3D calculatedpoint)
            {
                GeoPoint3D p1 = new GeoPoint3D();
                GeoPoint3D p2 = new GeoPoint3D();

                p1.setCoord((originalpoint.X - OriginalCrossSection.Origin.X) * OriginalCrossSection.SizeFactor,
                        (originalpoint.Y - OriginalCrossSection.Origin.Y) * OriginalCrossSection.SizeFactor, -100000.0);
                p2.setCoord((originalpoint.X - OriginalCrossSection.Origin.X) * OriginalCrossSection.SizeFactor,
                    (originalpoint.Y - OriginalCrossSection.Origin.Y) * OriginalCrossSection.SizeFactor, 100000.0);
                //mirror right-left
                p1.X *= -1.0;
                p2.X *= -1.0;
                transoutplane.CS.TransformOut(p1);
                transoutplane.CS.TransformOut(p2);
                var check = cutplane.GetCutPoint(p1, p2, ref calculatedpoint);
            }
            #endregion functionality
        }
        #endregion
    }
}
