/*
 * Models an area along a middle axis between two edge lines, holding a list of stations across it.
 * The axis comes from a linked axis object when that link resolves, and otherwise from the stored
 * middle line. For each station the code casts a long cross line on the axis and cuts it with both
 * edge lines. From this it records the axis point (StationMP), the left and right cut points
 * (StationSP and StationEP) and their distances. Range and limiting helpers trim the axis to the
 * edge-line extents for drawing and filtering. Grip editing moves stations in place and restores
 * them from a backup snapshot taken when the grips are gathered.
 */
using briraVik.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GeometrieManager;
using static dalnoRix.EQPAxisTool;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using lorlaZa;
using static lorlaZa.graphicInteractiveGripTool;
using telsaLor;
using caldero;
using fennoNor;
using fenreNo;

namespace calvaTec.DataStructures
{
    /// <summary>
    /// A drawable, serializable and grippable stationed area. Its station list is kept sorted by
    /// AddStation, AddStations and CalculateStations, but not by the list setter, grip edits or
    /// backup restore.
    /// </summary>
    public class gmStationedArea : garvotor_interface_drawable, SerializationInterface, garvotor_interface_grip, IGMStationedArea, IAxisObject, InterfaceReferenceGUID
    {
        /// <summary>
        /// Identity object returned by GetID and used by the ID property and by reference-GUID
        /// links.
        /// </summary>
        private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();

        /// <summary>
        /// Owner object, used for the display name and pushed into every station before it is
        /// drawn.
        /// </summary>
        private gmObjectBase _parentObject;
        /// <summary>
        /// Link to an external axis. When it resolves, InternalAxis and AidName use that axis
        /// instead of _middleAxis.
        /// </summary>
        private AxisLink _axisLink;
        private CommonDataNamedLine _middleAxis;
        private CommonDataLinkedPartLine _edgeLine1;
        private CommonDataLinkedPartLine _edgeLine2;
        private List<gmStationaryObject> _axisStationList = new List<gmStationaryObject>();
        /// <summary>
        /// Set by SetAxisLink to whether a non-null axis was passed. This is separate from
        /// HasAxisLink, which checks whether the link resolves right now.
        /// </summary>
        private bool _useAxisLink;

        /// <summary>
        /// Copies of the stations taken when grips are gathered. RestoreBackupStations rebuilds the
        /// live list from these copies.
        /// </summary>
        private List<gmStationaryObject> _backupStationList = new List<gmStationaryObject>();
        /// <summary>
        /// Starts as true and is pushed into each station when drawing. It is only read from data
        /// of serialization version 4, so older data keeps this default.
        /// </summary>
        private bool _showTotalLaneWidth = true;

        public gmStationedArea()
        {
        }

        /// <summary>
        /// GUID taken from the internal reference ID object.
        /// </summary>
        public Guid ID { get { return GetID().GetGUID(); } }

        /// <summary>
        /// A set link wins even if it does not resolve: then the result is null rather than the
        /// fallback name. Without a link, the parent's display name is prefixed to the configured
        /// name for calculated areas.
        /// </summary>
        public string AidName
        {
            get
            {
                if(_axisLink != null)
                    return _axisLink.GetAxis()?.AidName;

                if (_parentObject != null)
                    return _parentObject.GetDisplayName() + " " + gmModuleInterface._Instance._InternalOptions.NameOfCalculatedStationedArea;

                return gmModuleInterface._Instance._InternalOptions.NameOfCalculatedStationedArea;
            }
        }

        public gmObjectBase ParentObject { get { return _parentObject; } set { _parentObject = value; } }

        /// <summary>
        /// Without a resolving link, every read builds a fresh axis definition from _middleAxis.
        /// Changes made to the returned object are therefore not kept, and each call costs a
        /// rebuild.
        /// </summary>
        public EQPTAxisDef InternalAxis
        {
            get
            {
                if(HasAxisLink)
                    return _axisLink.GetAxis().InternalAxis;

                if (_middleAxis == null)
                    return null;

                EQPTAxisDef newAxisDef = new EQPTAxisDef();
                _middleAxis.AddLineDataToAxis(newAxisDef);

                return newAxisDef;
            }
        }

        public bool UseAxisLink { get { return _useAxisLink; } }
        /// <summary>
        /// True only while the link currently yields an axis object.
        /// </summary>
        public bool HasAxisLink { get { return _axisLink?.GetAxis() != null; } }

        public CommonDataNamedLine MiddleAxisLine { get { return _middleAxis; } set { _middleAxis = value; } }
        public CommonDataLinkedPartLine EdgeLine1 { get { return _edgeLine1; } set { _edgeLine1 = value; } }
        public CommonDataLinkedPartLine EdgeLine2 { get { return _edgeLine2; } set { _edgeLine2 = value; } }

        /// <summary>
        /// Replacing the list does not sort it or recalculate station points.
        /// </summary>
        public List<gmStationaryObject> AxisStationList { get { return _axisStationList; } set { _axisStationList = value; } }

        public bool ShowTotalLaneWidth { get { return _showTotalLaneWidth; } set { _showTotalLaneWidth = value; } }

        public string AxisName { get; set; }

        #region methods

        /// <summary>
        /// Builds one entry per station holding its station value and total width, which is left
        /// plus right distance. For example, 3.5 left and 2.0 right give a width of 5.5. A station
        /// whose edge points fell outside the edge lines has both distances set to 0, so its width
        /// is 0.
        /// </summary>
        public List<bpoStation> getBPO_Values()
        {
            List<bpoStation> returnList = new List<bpoStation>();

            bpoStation bpo = null;

            foreach(gmStationaryObject stationObj in AxisStationList)
            {
                bpo = new bpoStation();
                bpo.station = stationObj.StationValue;
                bpo.totalwidth = stationObj.DistanceLeft + stationObj.DistanceRight;

                returnList.Add(bpo);
            }

            return returnList;
        }  

        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Current format is version 4. Each branch lists the fields in the exact order that
            // version stores them, so existing fields must keep their order and new fields need a
            // new version. Versions 1 and 2 carry no axis link or use flag, so these stay null and
            // false. Version 3 has no lane-width flag, so it stays true.
            cb.HandleVersion(4);

            CommonDataNamedLine edgeLine1Copy = null;
            CommonDataNamedLine edgeLine2Copy = null;

            // In version 4 all fields are read and written directly, in this order.
            if (cb.SerializationVersion == 4)
            {
                _axisLink = cb.AddObjectNullable<AxisLink>(_axisLink);
                _middleAxis = cb.AddObjectNullable<CommonDataNamedLine>(_middleAxis);
                _edgeLine1 = cb.AddObjectNullable<CommonDataLinkedPartLine>(_edgeLine1);
                _edgeLine2 = cb.AddObjectNullable<CommonDataLinkedPartLine>(_edgeLine2);
                cb.AddBool(ref _useAxisLink);
                cb.AddGenericObjectList(_axisStationList);
                cb.AddBool(ref _showTotalLaneWidth);
            }
            else if (cb.SerializationVersion == 3)
            {
                _axisLink = cb.AddObjectNullable<AxisLink>(_axisLink);
                _middleAxis = cb.AddObjectNullable<CommonDataNamedLine>(_middleAxis);
                _edgeLine1 = cb.AddObjectNullable<CommonDataLinkedPartLine>(_edgeLine1);
                _edgeLine2 = cb.AddObjectNullable<CommonDataLinkedPartLine>(_edgeLine2);
                cb.AddBool(ref _useAxisLink);
                cb.AddGenericObjectList(_axisStationList);
            }
            else if (cb.SerializationVersion == 2)
            {
                _middleAxis = cb.AddObjectNullable<CommonDataNamedLine>(_middleAxis);
                _edgeLine1 = cb.AddObjectNullable<CommonDataLinkedPartLine>(_edgeLine1);
                _edgeLine2 = cb.AddObjectNullable<CommonDataLinkedPartLine>(_edgeLine2);
                cb.AddGenericObjectList(_axisStationList);
            }
            else if(cb.SerializationVersion == 1)
            {
                _middleAxis = cb.AddObjectNullable<CommonDataNamedLine>(_middleAxis);
                edgeLine1Copy = cb.AddObjectNullable<CommonDataLinkedPartLine>(_edgeLine1);
                edgeLine2Copy = cb.AddObjectNullable<CommonDataLinkedPartLine>(_edgeLine2);
                cb.AddGenericObjectList(_axisStationList);
            }

            // Post-processing runs only when reading, after the version branch has filled the
            // fields.
            if (cb.IsReadMode())
            {
                // Builds a fresh linked edge line from the version 1 temporary via ConvertLine.
                if (edgeLine1Copy != null)
                {
                    _edgeLine1 = new CommonDataLinkedPartLine();
                    _edgeLine1.ConvertLine(edgeLine1Copy);
                }

                if (edgeLine2Copy != null)
                {
                    _edgeLine2 = new CommonDataLinkedPartLine();
                    _edgeLine2.ConvertLine(edgeLine2Copy);
                }

                if (_edgeLine1 != null && _edgeLine1.Name == string.Empty)
                {
                    _edgeLine1.Name = Resources.S_ExistingAxisLine;
                }

                if (_edgeLine2 != null && _edgeLine2.Name == string.Empty)
                {
                    _edgeLine2.Name = Resources.S_NewAxisLine;
                }
            }
        }

        /// <summary>
        /// The axis link is not cloned: the copy gets a new link pointing at the same reference ID,
        /// so both share the linked axis. The middle line and both edge lines are copied
        /// unconditionally, so all three must be set. ShowTotalLaneWidth, ParentObject and AxisName
        /// are not carried over.
        /// </summary>
        public gmStationedArea CreateCopy()
        {
            gmStationedArea copy = new gmStationedArea();

            if (_axisLink != null)
            {
                copy._axisLink = new AxisLink();
                copy._axisLink.SetInternalReferenceID(_axisLink.GetInternalReferenceID());
            }
            copy._middleAxis = _middleAxis.CreateCopy();
            copy._edgeLine1 = (CommonDataLinkedPartLine)_edgeLine1.CreateCopy();
            copy._edgeLine2 = (CommonDataLinkedPartLine)_edgeLine2.CreateCopy();
            copy._useAxisLink = _useAxisLink;
            // Each station is copied, so editing the copy's stations does not touch the original
            // list.
            copy._axisStationList.AddRange(_axisStationList.Select(s => s.CreateCopy()));

            return copy;
        }

        /// <summary>
        /// A new link object is created even for a null axis. The use flag records whether an axis
        /// was actually given.
        /// </summary>
        public void SetAxisLink(IAxisObject axis)
        {
            _axisLink = new AxisLink();
            // The axis object must also implement InterfaceReferenceGUID, or the cast throws.
            _axisLink.SetLink((InterfaceReferenceGUID)axis);

            _useAxisLink = axis != null;
        }

        /// <summary>
        /// Derives the station's left and right points by cutting with the edge lines. Returns
        /// false when there is no axis, the cut fails, or CheckStation finds a near-duplicate, in
        /// which case a warning is shown.
        /// </summary>
        public bool AddStation(double station)
        {
            if (InternalAxis == null)
                return false;

            gmStationaryObject stationaryObj = new gmStationaryObject(station);
            if (!CalculateStationPoints(stationaryObj))
                return false;

            return AddStation(stationaryObj);
        }

        /// <summary>
        /// Splits the width evenly: a width of 7 gives 3.5 on each side.
        /// </summary>
        public bool AddStation(double station, double width)
        {
            return AddStation(station, width / 2, width / 2);
        }

        /// <summary>
        /// Uses fixed distances instead of edge-line cuts. The cross line is built on the axis at
        /// the station with the given left and right lengths, and its ends become SP and EP.
        /// StationMP is not set here.
        /// </summary>
        public bool AddStation(double station, double distanceLeft, double distanceRight)
        {
            if (InternalAxis == null)
                return false;

            GeoLine stationLine = new GeoLine();
            GeoPoint stationPoint = new GeoPoint();
            gmStationaryObject stationaryObj = new gmStationaryObject(station);

            if (!InternalAxis.CreateLineAtStation(stationaryObj.StationValue, distanceLeft, distanceRight, ref stationLine, ref stationPoint))
                return false;

            stationaryObj.DistanceLeft = distanceLeft;
            stationaryObj.StationSP = stationLine.SP;
            stationaryObj.DistanceRight = distanceRight;
            stationaryObj.StationEP = stationLine.EP;

            return AddStation(stationaryObj);
        }

        /// <summary>
        /// Rejects a station closer than the CheckStation tolerance to another one. After adding,
        /// the list is re-sorted with the station type's default comparison.
        /// </summary>
        public bool AddStation(gmStationaryObject stationObj)
        {
            if(CheckStation(stationObj))
                return false;

            _axisStationList.Add(stationObj);
            _axisStationList.Sort();

            return true;
        }

        /// <summary>
        /// Silently skips items that are not gmStationaryObject or whose value EqualsStationValue
        /// matches an existing station. No warning is shown, unlike AddStation.
        /// </summary>
        public void AddStations(IEnumerable<IAxisStation> stations)
        {
            _axisStationList.AddRange(stations.OfType<gmStationaryObject>().Where(s => !ContainsStation(s.StationValue)));
            _axisStationList.Sort();
        }

        /// <summary>
        /// Asks the user for confirmation before removing. Answering No, or the station not being
        /// found by List.Contains (which shows an info message), returns false.
        /// </summary>
        public bool RemoveStation(gmStationaryObject stationObj)
        {
            if (ContainsStation(stationObj))
            {
                if(garvotorMessageBox.ShowMessageYesNo(Resources.briraVik_gmStationedArea_RemoveStation_Wollen_Sie_die_Station_ + stationObj.ToString() + Resources.briraVik_gmStationedArea_RemoveStation__wirklich_entfernen_, Resources.briraVik_gmStationedArea_RemoveStation_Achtung, null) == System.Windows.Forms.DialogResult.No)
                    return false;

                _axisStationList.Remove(stationObj);
                return true;
            }
            else
                garvotorMessageBox.ShowMessage(Resources.briraVik_gmStationedArea_RemoveStation_Die_Station_, Resources.briraVik_gmStationedArea_RemoveStation_Achtung_, new[] { System.Windows.Forms.DialogResult.OK }, IconTypes.Information);

            return false;
        }

        /// <summary>
        /// Matches by the station type's own value comparison, not by the 0.0005 tolerance used in
        /// CheckStation.
        /// </summary>
        public bool ContainsStation(double station)
        {
            return _axisStationList.Any(s => s.EqualsStationValue(station));
        }

        /// <summary>
        /// Uses List.Contains, so the match follows the station type's Equals.
        /// </summary>
        public bool ContainsStation(gmStationaryObject station)
        {
            return _axisStationList.Contains(station);
        }
        
        private bool CalculatePointOnMiddleAxis(gmStationaryObject stationObj, ref GeoLine stationLine)
        {
            return CalculatePointOnMiddleAxis(stationObj, InternalAxis, ref stationLine);
        }

        /// <summary>
        /// With a given cross line, only the axis point at the station is looked up. Without one, a
        /// cross line reaching 9999 to each side is created and handed back through ref for the
        /// edge cuts. On success StationMP is set; on failure the method returns false and
        /// StationMP is left unchanged.
        /// </summary>
        private bool CalculatePointOnMiddleAxis(gmStationaryObject stationObj, EQPTAxisDef middleAxisDef, ref GeoLine stationLine)
        {
            GeoPoint pointOnAxis = null;

            if (stationLine != null)
                pointOnAxis = baseModuleLineTool._Instance.GetPointOnAxis(middleAxisDef, stationObj.StationValue);
            else
            {
                stationLine = new GeoLine();
                pointOnAxis = new GeoPoint();

                // If the cross line cannot be created, both outputs are nulled so the caller sees
                // a failure.
                if(!middleAxisDef.CreateLineAtStation(stationObj.StationValue, 9999d, 9999d, ref stationLine, ref pointOnAxis))
                {
                    stationLine = null;
                    pointOnAxis = null;
                }
            }

            if (pointOnAxis == null)
                return false;

            stationObj.StationMP = pointOnAxis;

            return true;
        }

        public bool CalculateStationPoints(gmStationaryObject stationObj, GeoLine stationLine = null)
        {
            return CalculateStationPoints(stationObj, InternalAxis, stationLine);
        }

        /// <summary>
        /// The edge lines are extended first so that cut points just beyond their ends can still be
        /// found. Whether those points lie inside the real edge lines is checked afterwards.
        /// </summary>
        public bool CalculateStationPoints(gmStationaryObject stationObj, EQPTAxisDef axis, GeoLine stationLine = null)
        {
            GeoObjectPolyline sideline1 = new GeoObjectPolyline();
            GeoObjectPolyline sideline2 = new GeoObjectPolyline();
            baseModuleLineTool._Instance.GetExtendedLine(_edgeLine1, out sideline1);
            baseModuleLineTool._Instance.GetExtendedLine(_edgeLine2, out sideline2);

            if (stationLine == null)
                return CalculateStationPoints(stationObj, axis, sideline1, sideline2);

            return CalculateStationPoints(stationObj, axis, sideline1, sideline2, stationLine);
        }

        private bool CalculateStationPoints(gmStationaryObject stationObj, EQPTAxisDef axis, GeoObjectPolyline polyline1, GeoObjectPolyline polyline2)
        {
            GeoLine stationLine = null;
            return CalculateStationPoints(stationObj, axis, polyline1, polyline2, stationLine);
        }

        /// <summary>
        /// Main station computation: axis point, then the closest cut with each extended edge
        /// polyline, then the side assignment. SP and StationLeft always describe the left side,
        /// while EP and StationRight describe the right. Returns false only when the axis point or
        /// either cut point is missing.
        /// </summary>
        private bool CalculateStationPoints(gmStationaryObject stationObj, EQPTAxisDef axis, GeoObjectPolyline polyline1, GeoObjectPolyline polyline2, GeoLine stationLine)
        {
            if (stationObj == null || !CalculatePointOnMiddleAxis(stationObj, axis, ref stationLine))
                return false;

            // The side defaults to left for p1 when the axis cannot classify the point.
            bool isLeftSideFine = true;
            GeoPoint p1 = baseModuleLineTool._Instance.GetClosestCutPoint(polyline1, stationLine, stationObj.StationMP);
            GeoPoint p2 = baseModuleLineTool._Instance.GetClosestCutPoint(polyline2, stationLine, stationObj.StationMP);
            if (p1 == null || p2 == null)
                return false;

            double distanceToP1 = GeoTool.Get().PointDistance(stationObj.StationMP, p1);
            double distanceToP2 = GeoTool.Get().PointDistance(stationObj.StationMP, p2);

            GeoTool.SideDef side = default(GeoTool.SideDef);
            double station = 0;
            if (p1 != null)
            {
                if(axis.GetStationByPoint(p1, out station, out side))
                    isLeftSideFine = side != GeoTool.SideDef.SideRight;
            }

            if (p2 != null)
            {
                if(axis.GetStationByPoint(p2, out station, out side))
                {
                    //sichergehen, das der rechte Punkt auf der rechten Seite ist (isleftsidefine), ansonsten könnte er den Namen wechseln
                    bool second = side != GeoTool.SideDef.SideRight;
                    // When both points classify to the same side, the farther point keeps that
                    // side and the nearer one is moved to the other side. For example, if both are
                    // left and p2 is farther, isLeftSideFine becomes false, so p2 becomes SP
                    // (left) and p1 becomes EP (right). If both are right and p2 is farther, p1
                    // becomes left.
                    if (isLeftSideFine == second && distanceToP2 > distanceToP1)
                        isLeftSideFine = !second;
                }
            }

            if (isLeftSideFine)
            {
                stationObj.DistanceLeft = distanceToP1;
                stationObj.StationSP = p1;
                stationObj.DistanceRight = distanceToP2;
                stationObj.StationEP = p2;
            }
            else
            {
                stationObj.DistanceLeft = distanceToP2;
                stationObj.StationSP = p2;
                stationObj.DistanceRight = distanceToP1;
                stationObj.StationEP = p1;
            }

            //falls einer der Punkte außerhalb liegt, prüfen
            if (!IsPointInsideOfSideLineStation(_edgeLine1, polyline1, p1) || !IsPointInsideOfSideLineStation(_edgeLine2, polyline2, p2))
            {
                stationObj.DistanceLeft = 0;
                stationObj.DistanceRight = 0;
            }

            return true;
        }

        /// <summary>
        /// Measures stations along an axis built from the extended side line. The check point is
        /// accepted when its station lies between the stations of the original line's first and
        /// last vertices, inclusive. If no extended polyline is passed, one is computed here.
        /// </summary>
        private bool IsPointInsideOfSideLineStation(CommonDataNamedLine sideLine, GeoObjectPolyline extendedSideLine, GeoPoint checkpoint)
        {
            CommonDataNamedLine extendedSideLine3D = new CommonDataNamedLine();
            if (extendedSideLine == null)
                extendedSideLine3D = baseModuleLineTool._Instance.GetExtendedLine(sideLine, out extendedSideLine);
            else
            {
                GeoObjectPolyline3D polyline3D = new GeoObjectPolyline3D();
                extendedSideLine.AddToPolyline3D(polyline3D);
                extendedSideLine3D.AddPolyline3D(polyline3D);
            }

            EQPTAxisDef sideLineAxis = baseModuleLineTool._Instance.GetAxisDef(extendedSideLine3D);

            double firstStation = baseModuleLineTool._Instance.GetStation(sideLineAxis, sideLine.GetFirstVertex());
            double lastStation = baseModuleLineTool._Instance.GetStation(sideLineAxis, sideLine.GetLastVertex());
            double pointStation = baseModuleLineTool._Instance.GetStation(sideLineAxis, checkpoint);

            return (pointStation >= firstStation && pointStation <= lastStation);
        }

        /// <summary>
        /// Both arguments must be this area's current edge lines (compared by reference) and must
        /// differ from each other. Otherwise, or if the calculation yields nothing, it returns
        /// false and _middleAxis is left unchanged.
        /// </summary>
        public bool CalculateMiddleAxisLine(CommonDataNamedLine mainLine, CommonDataNamedLine otherLine)
        {
            CommonDataNamedLine middleAxis = null;
            if ((mainLine == _edgeLine1 || mainLine == _edgeLine2) && (otherLine == _edgeLine1 || otherLine == _edgeLine2) && mainLine != otherLine)
                middleAxis = baseModuleLineEditStationedArea.CalculateMiddleAxis(mainLine, otherLine);

            if (middleAxis == null)
                return false;

            _middleAxis = middleAxis;
            return true;
        }

        /// <summary>
        /// Recomputes every station against the current edge lines. A station that already has SP
        /// and EP reuses them as its cross line, keeping its direction. Stations that are null or
        /// fail are collected and removed after the loop, because the list cannot change during
        /// foreach. The result is true even when stations were dropped.
        /// </summary>
        public bool CalculateStations()
        {
            if (InternalAxis == null || _edgeLine1 == null || _edgeLine2 == null)
                return false;

            GeoObjectPolyline sidePolyline1, sidePolyline2;
            baseModuleLineTool._Instance.GetExtendedLine(_edgeLine1, out sidePolyline1);
            baseModuleLineTool._Instance.GetExtendedLine(_edgeLine2, out sidePolyline2);

            List<gmStationaryObject> nullStations = new List<gmStationaryObject>();
            foreach(gmStationaryObject stationObj in _axisStationList)
            {
                if (stationObj == null)
                {
                    nullStations.Add(stationObj);
                    continue;
                }

                GeoLine stationLine = null;

                if (stationObj.StationSP != null && stationObj.StationEP != null)
                    stationLine = new GeoLine(stationObj.StationSP, stationObj.StationEP);

                // Uses the axis limited by the longest edge line, so stations near the ends of the
                // edge lines can still be computed.
                EQPTAxisDef axis = GetMiddleAxisLimitedByLongestEdgeLine();
                if (!CalculateStationPoints(stationObj, axis, sidePolyline1, sidePolyline2, stationLine))
                    nullStations.Add(stationObj);
            }

            nullStations.ForEach(s => _axisStationList.Remove(s));

            _axisStationList.Sort();
            return true;
        }

        private bool CalculateStationaryObjectOnNewStation(gmStationaryObject stationObj, double station)
        {
            return CalculateStationaryObjectOnNewStation(stationObj, InternalAxis, station);
        }

        /// <summary>
        /// The new value is written before the recalculation. On failure it stays written, and the
        /// grip code then restores the backup.
        /// </summary>
        private bool CalculateStationaryObjectOnNewStation(gmStationaryObject stationObj, EQPTAxisDef axis, double station)
        {
            stationObj.StationValue = station;
            return CalculateStationPoints(stationObj, axis);
        }

        private bool CalculateStationaryObjectOnNewPoints(gmStationaryObject stationObj, InterfacePointBase ap, InterfacePointBase ep)
        {
            return CalculateStationaryObjectOnNewPoints(stationObj, InternalAxis, ap, ep);
        }

        /// <summary>
        /// Builds an extended axis from InternalAxis, not from middleAxisDef. It stretches the
        /// dragged SP–EP line by 9999 at both ends and cuts it with that axis. The cut must lie
        /// between the stations of the original axis' first and last points, and the line must also
        /// cut both edge lines. Only then is the station value taken on middleAxisDef and the
        /// points recomputed along the dragged line.
        /// </summary>
        private bool CalculateStationaryObjectOnNewPoints(gmStationaryObject stationObj, EQPTAxisDef middleAxisDef, InterfacePointBase ap, InterfacePointBase ep)
        {
            CommonDataNamedLine axisLine = new CommonDataNamedLine();
            axisLine.SetLineDataByAxis(InternalAxis);

            GeoObjectPolyline extendedMiddleAxis;
            CommonDataNamedLine extendedMiddleAxisLine = baseModuleLineTool._Instance.GetExtendedLine(axisLine, out extendedMiddleAxis);

            EQPTAxisDef extendedMiddleAxisDef = baseModuleLineTool._Instance.GetAxisDef(extendedMiddleAxisLine);
            // Range ends are the original axis' first and last points measured on the extended
            // axis. The extended axis therefore only helps find the cut and does not widen the
            // accepted range.
            double minimum = baseModuleLineTool._Instance.GetStation(extendedMiddleAxisDef, new GeoPoint(InternalAxis.AxisStations.First().X, InternalAxis.AxisStations.First().Y));
            double maximum = baseModuleLineTool._Instance.GetStation(extendedMiddleAxisDef, new GeoPoint(InternalAxis.AxisStations.Last().X, InternalAxis.AxisStations.Last().Y));

            GeoLine connectLine = new GeoLine(ap, ep);
            connectLine.ChangeLength(9999d, 9999d);

            GeoPoint cutPointMiddle = baseModuleLineTool._Instance.GetClosestCutPoint(extendedMiddleAxis, connectLine, ap, ep);
            double station = baseModuleLineTool._Instance.GetStation(extendedMiddleAxisDef, cutPointMiddle);
            if (station >= minimum && station <= maximum)
            {
                GeoPoint extendedSideLine1 = baseModuleLineTool._Instance.GetClosestCutPoint(_edgeLine1.CreateArcPolyline3D().Create2DPolyline(), connectLine, ap, ep);
                GeoPoint extendedSideLine2 = baseModuleLineTool._Instance.GetClosestCutPoint(_edgeLine2.CreateArcPolyline3D().Create2DPolyline(), connectLine, ap, ep);

                if (extendedSideLine1 != null && extendedSideLine2 != null)
                {
                    stationObj.StationValue = baseModuleLineTool._Instance.GetStation(middleAxisDef, cutPointMiddle);
                    // Passing connectLine keeps the station line in the direction the user dragged
                    // it.
                    return CalculateStationPoints(stationObj, middleAxisDef, connectLine);
                }
            }

            return false;
        }

        /// <summary>
        /// Works in three phases. Gathering grips adds three per station and snapshots the list.
        /// Changing grips recalculates the affected station. Cancelling restores the snapshot.
        /// Station i owns grip indices 3i (MP), 3i+1 (SP) and 3i+2 (EP); for example, index 7 is
        /// the SP of station 2.
        /// </summary>
        public virtual void GripFunction(GripDataObject grip)
        {
            int cnt = 0;
            if (grip.gripTool.currentFunction == CurrentFunctionDef.GetObjectGripData)
            {
                // The snapshot is retaken on every gather, so a cancel returns to the state at the
                // start of the current grip session.
                _backupStationList.Clear();

                // All three points of every station must be set, because their coordinates are
                // read directly.
                foreach (gmStationaryObject stationObj in _axisStationList)
                {
                    //der Index wird beim Hinzufügen zur Liste hochgesetzt.
                    grip.AddGripPoint(new GeoPoint(stationObj.StationMP.X, stationObj.StationMP.Y), cnt++);
                    grip.AddGripPoint(new GeoPoint(stationObj.StationSP.X, stationObj.StationSP.Y), cnt++);
                    grip.AddGripPoint(new GeoPoint(stationObj.StationEP.X, stationObj.StationEP.Y), cnt++);

                    //die Liste zum Backup hinzufügen
                    gmStationaryObject stationObjCopy = stationObj.CreateCopy();
                    _backupStationList.Add(stationObjCopy);
                }
            }
            else if (grip.gripTool.currentFunction == CurrentFunctionDef.ChangeObjectByGrip)
            {
                EQPTAxisDef middleAxis = GetMiddleAxisLimitedByLongestEdgeLine();

                for (int i = 0; i < grip.ChangedGrippoints.Count; i++)
                {
                    GripPoint point = grip.ChangedGrippoints[i];
                    int index = point.index;

                    // The station is looked up by index for each changed grip. Earlier restores
                    // replace the list objects, so a fresh lookup is required.
                    gmStationaryObject stationObj = GetStationaryObjectByGripPoint(point);

                    if (stationObj != null)
                    {
                        bool nextFunction = false;
                        // Moving the middle point changes the station value: it is measured on the
                        // axis limited by the longest edge line, then recomputed on InternalAxis.
                        if (index % 3 == 0)//StationMP
                        {
                            double newStation = baseModuleLineTool._Instance.GetStation(middleAxis, point);

                            // Any failure rolls back every station, not just this one.
                            if (!CalculateStationaryObjectOnNewStation(stationObj, InternalAxis, newStation))
                            {
                                RestoreBackupStations();
                                nextFunction = true;
                            }
                        }
                        else if ((index - 1) % 3 == 0)//StationSP
                        {
                            if (!CalculateStationaryObjectOnNewPoints(stationObj, InternalAxis, point, stationObj.StationEP))
                            {
                                RestoreBackupStations();
                                nextFunction = true;
                            }
                        }
                        else if ((index - 2) % 3 == 0)//StationEP
                        {
                            if (!CalculateStationaryObjectOnNewPoints(stationObj, InternalAxis, stationObj.StationSP, point))
                            {
                                RestoreBackupStations();
                                nextFunction = true;
                            }
                        }

                        // Only during mouse move, a station that now collides with another within
                        // tolerance triggers a warning and a rollback.
                        if (!nextFunction && grip.CurrentMouseMode == GripDataObject.MouseModeDefinition.MouseMove)
                        {
                            if (CheckStation(stationObj))
                                RestoreBackupStations();
                        }
                    }
                }
            }
            else if (grip.gripTool.currentFunction == CurrentFunctionDef.CancelGripFunction)
            {
                RestoreBackupStations();
            }
        }

        /// <summary>
        /// Restores copies rather than the backup objects, so the backup stays intact for further
        /// rollbacks in the same drag.
        /// </summary>
        private void RestoreBackupStations()
        {
            _axisStationList.Clear();
            foreach (gmStationaryObject stationObj in _backupStationList)
            {
                _axisStationList.Add(stationObj.CreateCopy());
            }
        }

        /// <summary>
        /// A new object is never in the list, so every existing station is compared.
        /// </summary>
        public bool CheckStation(double station)
        {
            return CheckStation(new gmStationaryObject(station));
        }

        /// <summary>
        /// Returns true when the station conflicts, and then shows a warning. A conflict is any
        /// other list entry (by reference) whose value differs by less than 0.0005 according to
        /// GeoTool's Diff. The message formats the value with a format string built from the
        /// resource text plus the configured decimal-places description.
        /// </summary>
        public bool CheckStation(gmStationaryObject station)
        {
            if (!_axisStationList.Any(s => (s != station && GeoTool.Get().Diff(s.StationValue, station.StationValue) < 0.0005)))
                return false;

            string sGap = Resources.briraVik_gmStationedArea_CheckStation_Mindestabstand_ + gmModuleInterface._Instance._InternalOptions.StationaryDecimalPlaces.GetDescription();
            garvotorMessageBox.ShowMessage(Resources.briraVik_gmStationedArea_CheckStation_Die_Station_ + station.StationValue.ToString(sGap) + Resources.briraVik_gmStationedArea_CheckStation__ist_bereits_vorhanden_, Resources.S_Caption_Warning, IconTypes.Warnung);
            return true;
        }

        public IAxisObject GetAxisObject()
        {
            return _axisLink?.GetAxis();
        }

        /// <summary>
        /// Returns an empty list when there is no axis or an edge line is missing. It gathers the
        /// linked axis' special stations, or the own axis vertex stations when there is no link,
        /// plus a station for every edge-line vertex. It keeps only those inside the limited
        /// station range.
        /// </summary>
        public IEnumerable<IAxisStation> GetSpecialStations(bool getGraphicStations = false)
        {
            if (InternalAxis == null || _edgeLine1 == null || _edgeLine2 == null)
                return new List<IAxisStation>();

            IAxisObject linkedAxis = _axisLink?.GetAxis();

            IEnumerable<IAxisStation> axisStations = linkedAxis != null ? linkedAxis.GetSpecialStations(getGraphicStations) : GetMiddleAxisStations();

            axisStations = axisStations.Concat(GetEdgeLineStations());

            // Skips the range filtering when nothing was collected.
            if (axisStations.Count() == 0)
                return axisStations;

            return GetStationsInsideRange(axisStations);
        }

        public IEnumerable<IAxisStation> GetMiddleAxisStations()
        {
            return GetAxisStations(InternalAxis);
        }

        /// <summary>
        /// One station per axis point, marked as axis origin. The sequence is built lazily on
        /// enumeration.
        /// </summary>
        private IEnumerable<IAxisStation> GetAxisStations(EQPTAxisDef axis)
        {
            if (axis == null)
                return new List<IAxisStation>();

            return axis.AxisStations.Select(s => new gmStationaryObject(s.StationValue, IAxisStation.StationOrigins.Axis));
        }

        private IEnumerable<IAxisStation> GetEdgeLineStations()
        {
            return GetEdgeLineStations(_edgeLine1).Concat(GetEdgeLineStations(_edgeLine2));
        }

        /// <summary>
        /// Each vertex is projected onto the extended axis. Its origin text combines the edge-line
        /// origin description, a resource separator and the line's name. The result is sorted.
        /// </summary>
        private List<IAxisStation> GetEdgeLineStations(CommonDataLinkedPartLine edgeLine)
        {
            List<IAxisStation> edgeLines = edgeLine.VertexList.Select(v => CreateEdgeLineStationAtPoint(v, IAxisStation.StationOrigins.EdgeLine.GetDescription() + Resources.briraVik_gmStationedArea_GetEdgeLineStations_ + edgeLine.Name)).OfType<IAxisStation>().ToList();

            edgeLines.Sort();
            return edgeLines;
        }

        private gmStationaryObject CreateEdgeLineStationAtPoint(InterfacePointBase point, string originText)
        {
            //die Achse wird verlängert, ansonsten kann eine Fehlermeldung und eine Station von null angezeigt werden - wenn die Station ausserhalb liegt (z.B. Baubeginn ist weiter außerhalb)
            EQPTAxisDef extAxis = baseModuleLineTool._Instance.GetExtendedAxis(InternalAxis);

            return new gmStationaryObject(baseModuleLineTool._Instance.GetStation(extAxis, point), IAxisStation.StationOrigins.EdgeLine)
            {
                OriginText = originText
            };
        }

        /// <summary>
        /// The range comes from the axis limited by the longest edge line. Note that the input
        /// station objects themselves are returned: the snapped copies from the range check are
        /// only used to test membership.
        /// </summary>
        public IEnumerable<IAxisStation> GetStationsInsideRange(IEnumerable<IAxisStation> stations)
        {
            var stationRange = GetStationRange();
            return stations.Where(s => GetStationObjectInsideRange(s, stationRange.Item1, stationRange.Item2) != null);
        }

        public (double, double) GetStationRange()
        {
            EQPTAxisDef limitedAxis = GetMiddleAxisLimitedByLongestEdgeLine();
            return GetStationRange(limitedAxis);
        }

        /// <summary>
        /// Yields (0, 0) when there is no axis or it has no stations.
        /// </summary>
        public (double start, double end) GetStationRange(EQPTAxisDef axis)
        {
            if (axis == null || axis.AxisStations.Count == 0)
                return (0, 0);

            return (axis.GetStartStation(), axis.GetEndStation());
        }

        public IAxisStation GetStationObjectInsideRange(double stationValue, IAxisStation.StationOrigins stationOrigin, double startStation, double endStation)
        {
            return GetStationObjectInsideRange(new gmStationaryObject(stationValue, stationOrigin), startStation, endStation);
        }

        /// <summary>
        /// Returns a new object that copies value, origin and origin text when inside the range.
        /// Just outside, it returns a station snapped to the range end with the origin copied.
        /// Otherwise it returns null.
        /// </summary>
        public IAxisStation GetStationObjectInsideRange(IAxisStation station, double startStation, double endStation)
        {
            if (station.StationValue >= startStation && station.StationValue <= endStation)
                return new gmStationaryObject(station.StationValue, station.Origin) { OriginText = station.OriginDescription };

            gmStationaryObject obj = GetStationWithTolerance(station.StationValue, startStation, endStation);
            if (obj != null)
            {
                obj.Origin = station.Origin;
                obj.OriginText = station.OriginDescription;
                return obj;
            }

            return null;
        }

        /// <summary>
        /// Tolerance is 0.001 beyond either end. For range 0..250, a value of 250.0008 gives 250,
        /// -0.0005 gives 0, and 250.002 gives null.
        /// </summary>
        private gmStationaryObject GetStationWithTolerance(double stationValue, double firstAxisStation, double lastAxisStation)
        {
            if (stationValue >= lastAxisStation && stationValue <= lastAxisStation + 0.001)
                return new gmStationaryObject(lastAxisStation);

            if (stationValue >= firstAxisStation - 0.001 && stationValue < firstAxisStation)
                return new gmStationaryObject(firstAxisStation);

            return null;
        }

        public double TransformDisplayStationValueToAxis(double displayStation)
        {
            return displayStation;
        }

        /// <summary>
        /// Steps the index down at most twice to reach the station's MP index, then divides by 3.
        /// For example, 8 goes to 7, then 6, giving station 2. A negative index ends up negative
        /// and returns null.
        /// </summary>
        private gmStationaryObject GetStationaryObjectByGripPoint(GripPoint point)
        {
            int index = point.index;

            if (index % 3 != 0)
                index--;
            if (index % 3 != 0)
                index--;

            index /= 3;

            if (index >= 0 && index < _axisStationList.Count)
                return _axisStationList[index];

            return null;
        }

        public EQPTAxisDef GetMiddleAxisLimitedByShortestEdgeLine()
        {
            return GetAxisLimitedByShortestEdgeLine(InternalAxis);
        }

        /// <summary>
        /// ermittelt die Achsdefinition, deren Gültigkeitsbreiche sich am kleinsten Seitenrändern orientieren
        /// d.h. Achse wird auf die Zwangslänge der am nächsten liegenden Seitenlinie eingeschränkt,
        /// um eine undefinierte Bereiche der Seitenlinien zu vermeiden
        /// </summary>
        /// <param name="axis">die zu limitierende Achse</param>
        /// <returns>die limitierte Achse</returns>
        public EQPTAxisDef GetAxisLimitedByShortestEdgeLine(EQPTAxisDef axis)
        {
            if (axis == null)
                return null;

            var range = GetStationRange(axis);

            // The check is on the axis ends: if either end misses an edge line, the extent is
            // recalculated.
            if (!TryToCutStationWithBothSidelines(axis, range.start) || !TryToCutStationWithBothSidelines(axis, range.end))
            {
                double difStart = 0;
                double difEnd = 0;

                if (_edgeLine1 != null)
                {
                    var stationRangeSideline1 = _edgeLine1.GetStationRangeOnAxis(axis);

                    difStart = range.start - stationRangeSideline1.start;
                    difEnd = stationRangeSideline1.end - range.end;
                }

                if (_edgeLine2 != null)
                {
                    var stationRangeSideline2 = _edgeLine2.GetStationRangeOnAxis(axis);

                    difStart = Math.Min(difStart, range.start - stationRangeSideline2.start);
                    difEnd = Math.Min(difEnd, stationRangeSideline2.end - range.end);
                }

                EQPTAxisDef extendedAxisDef = baseModuleLineTool._Instance.GetExtendedAxis(axis, difStart, difEnd);

                if (difStart >= 0 && difEnd >= 0)
                    return extendedAxisDef;

                return GetAxisLimitedByShortestEdgeLine(extendedAxisDef);
            }

            return axis;
        }

        public EQPTAxisDef GetMiddleAxisLimitedByLongestEdgeLine()
        {
            return GetAxisLimitedByLongestEdgeLine(InternalAxis);
        }

        /// <summary>
        /// ermittelt die Achsdefinition, deren Gültigkeitsbereiche sich am größten Seitenrand orientiert
        /// d.h. wenn einem Bereich der Achse keine Station auf den Seitenlinien entspricht, gilt die Interpolation von dem letzten definierten Wert bis zum Ende
        /// </summary>
        /// <param name="axis">die zu limitierende Achse</param>
        /// <returns>die limitierte Achse</returns>
        public EQPTAxisDef GetAxisLimitedByLongestEdgeLine(EQPTAxisDef axis)
        {
            if (axis == null)
                return null;

            // With only one edge line there is nothing to compare, so the axis is returned
            // unchanged.
            if (_edgeLine1 == null || _edgeLine2 == null)
                return axis;

            var axisStationRange = GetStationRange(axis);

            CommonDataNamedLine axisLine = new CommonDataNamedLine();
            axisLine.SetLineDataByAxis(axis);

            //wichtig für die folgende GetStationRangeOnAxis, ansonsten ist die Station falsch und entspricht nicht den definierten Achsstationen!
            EQPTAxisDef axisDef = baseModuleLineTool._Instance.GetExtendedAxis(axis);

            var stationRange1 = _edgeLine1.GetStationRangeOnAxis(axisDef);
            var stationRange2 = _edgeLine2.GetStationRangeOnAxis(axisDef);

            //die Differenz wird auf beide Seiten gleichermaßen angewendet, deshalb wird die kleinste ausgewählt, wenn stations-Punkte auf den Seitenlinien vorhanden sind!
            double difStart = stationRange1.start > axisStationRange.start && stationRange2.start > axisStationRange.start ? Math.Min(stationRange1.start, stationRange2.start) : axisStationRange.start;
            double difEnd = stationRange1.end < axisStationRange.end && stationRange2.end < axisStationRange.end ? Math.Max(stationRange1.end, stationRange2.end) : axisStationRange.end;

            double frontDiff = axisStationRange.start - difStart;
            double endDiff = difEnd - axisStationRange.end;

            // The differences apply to the original axis, not to the extended one used for
            // measuring.
            return baseModuleLineTool._Instance.GetExtendedAxis(axis, frontDiff, endDiff);
        }

        /// <summary>
        /// versucht, die Achsstation mit einer der zwei Seitenlinien zu kürzen
        /// dadurch ist es möglich, dass als Gültigkeitsbereich die kleinsten Ränder der Seitenlinien verwendet werden können
        /// </summary>
        /// <param name="axisDef">die Achse, die gekürzt werden soll</param>
        /// <param name="station">die zu ändernde Station</param>
        /// <returns>soll der innere (true) oder der äußere Gültigkeitsbereich (false) gelten</returns>
        private bool TryToCutStationWithBothSidelines(EQPTAxisDef axisDef, double station)
        {
            if (_edgeLine1 == null || _edgeLine2 == null)
                return false; ;

            GeoObjectPolyline gop1 = _edgeLine1.CreateArcPolyline3D().Create2DPolyline();
            GeoObjectPolyline gop2 = _edgeLine2.CreateArcPolyline3D().Create2DPolyline();

            GeoLine gl = new GeoLine();
            GeoPoint middle = new GeoPoint();

            if (!axisDef.CreateLineAtStation(station, 9999d, 9999d, ref gl, ref middle))
                return false;

            GeoPoint gp1 = baseModuleLineTool._Instance.GetClosestCutPoint(gop1, gl, middle);
            GeoPoint gp2 = baseModuleLineTool._Instance.GetClosestCutPoint(gop2, gl, middle);

            if (gp1 == null || gp2 == null)
                return false;

            return true;
        }

        public CommonDataNamedLine GetExtendedSideLine1()
        {
            return GetExtendedSideLine(_edgeLine1);
        }

        public CommonDataNamedLine GetExtendedSideLine2()
        {
            return GetExtendedSideLine(_edgeLine2);
        }

        /// <summary>
        /// Returns the side line itself when there are no stations or it has fewer than two
        /// vertices. Otherwise it builds a new line: points for stations whose cut lies before the
        /// first vertex, then the original vertices, then points for stations after the last
        /// vertex. Each group is sorted by station along the side line.
        /// </summary>
        private CommonDataNamedLine GetExtendedSideLine(CommonDataNamedLine sideLine)
        {
            CommonDataNamedLine extendedSideLine = new CommonDataNamedLine();
            if (_axisStationList.Count > 0)
            {
                if (sideLine.VertexList.Count > 1)
                {
                    GeoObjectPolyline poly;
                    CommonDataNamedLine extendedMiddleAxis = baseModuleLineTool._Instance.GetExtendedLine(sideLine, out poly);
                    EQPTAxisDef middleAxisDef = baseModuleLineTool._Instance.GetAxisDef(extendedMiddleAxis);

                    // Start and end of the original side line, measured along the axis built from
                    // its extended form.
                    double sideMinimum = baseModuleLineTool._Instance.GetStation(middleAxisDef, new GeoPoint(sideLine.VertexList[0]));
                    double sideMaximum = baseModuleLineTool._Instance.GetStation(middleAxisDef, new GeoPoint(sideLine.VertexList[sideLine.VertexList.Count - 1]));

                    List<double> preAxisStations = new List<double>();
                    List<double> postAxisStations = new List<double>();

                    foreach (gmStationaryObject statObj in _axisStationList)
                    {
                        //die ursprüngliche Achse, nicht die verlängerte benutzen, ansonsten kann die Station falsch ausfallen,
                        //wenn die erste oder letzte Station keine weit außerhalb liegenden Seitenpunkte hat
                        GeoPoint point = null;
                        GeoLine statLine = new GeoLine();
                        GeoPoint middle = new GeoPoint();
                        if (InternalAxis.CreateLineAtStation(statObj.StationValue, 9999d, 9999d, ref statLine, ref middle))
                        {
                            point = baseModuleLineTool._Instance.GetClosestCutPoint(poly, statLine, middle);

                            // A station's cut counts as outside only when it lies strictly before
                            // the start or after the end. Cuts inside add nothing.
                            double difference = baseModuleLineTool._Instance.GetStation(middleAxisDef, point);
                            if (difference < sideMinimum)
                                preAxisStations.Add(difference);
                            else if (difference > sideMaximum)
                                postAxisStations.Add(difference);
                        }
                    }

                    preAxisStations.Sort();
                    postAxisStations.Sort();

                    foreach (double station in preAxisStations)
                    {
                        extendedSideLine.AddNewPoint(baseModuleLineTool._Instance.GetPointOnAxis(middleAxisDef, station));
                    }

                    foreach (CommonDataLineVertex vertex in sideLine.VertexList)
                    {
                        extendedSideLine.VertexList.Add(vertex);
                    }

                    foreach (double station in postAxisStations)
                    {
                        extendedSideLine.AddNewPoint(baseModuleLineTool._Instance.GetPointOnAxis(middleAxisDef, station));
                    }
                }
                else
                    return sideLine;
            }
            else
                return sideLine;

            return extendedSideLine;
        }

        #endregion method

        #region drawing

        /// <summary>
        /// Permanent drawing: black, with no arrows.
        /// </summary>
        public bool drawObject(localDisplayList GL)
        {
            return DrawObjectLocal(GL, false, false);
        }

        /// <summary>
        /// Temporary drawing uses magenta, permanent drawing uses black. Both edge lines are drawn
        /// first, then the limited axis, then the stations.
        /// </summary>
        public bool DrawObjectLocal(localDisplayList GL, bool drawTemp = false, bool drawArrow = false)
        {
            double lineWidth = gmModuleInterface._Instance._InternalOptions.StationaryLineWidth;
            var lineColor = drawTemp ? Color.Magenta : Color.Black;

            GL.AddAdaptiveModes(drawTemp, drawTemp);
            GL.AddBorderFillModes(true, false);

            GL.AddColorDef(lineColor);

            DrawEdgeLine(GL, _edgeLine1, drawArrow, lineColor, lineWidth);
            DrawEdgeLine(GL, _edgeLine2, drawArrow, lineColor, lineWidth);

            DrawAxis(GL, InternalAxis, lineWidth);

            DrawStations(GL, drawTemp, lineColor);

            return true;
        }

        /// <summary>
        /// In arrow mode, a gmArrowLine draws the line in the given color. Otherwise a copy of the
        /// line is drawn as a connected curve at the configured width.
        /// </summary>
        private void DrawEdgeLine(localDisplayList GL, CommonDataLinkedPartLine edgeLine, bool drawArrow, Color lineColor, double lineWidth)
        {
            if (edgeLine == null)
                return;

            if (drawArrow)
            {
                gmArrowLine arrowLine = new gmArrowLine(edgeLine)
                {
                    LineColor = lineColor
                };

                arrowLine.drawObject(GL);
            }
            else
            {
                CommonDataNamedLine edgeLineCopy = edgeLine.CreateCopy();

                GL.AddConnectedCurve2D(edgeLineCopy.CreateGeoConnectedCurve(), lineWidth);
            }
        }

        /// <summary>
        /// The axis is drawn limited by the longest edge line, the same limit used for the station
        /// range and the grip station calculation.
        /// </summary>
        private void DrawAxis(localDisplayList GL, EQPTAxisDef axis, double lineWidth)
        {
            if (axis == null)
                return;

            EQPTAxisDef extendedAxis = GetAxisLimitedByLongestEdgeLine(axis);

            GL.AddConnectedCurve2D(extendedAxis.createDrawingConnectedCurve(-1), lineWidth);
        }

        /// <summary>
        /// Parent and lane-width flag are pushed into each station before drawing. In temporary
        /// mode the color is not re-set per station.
        /// </summary>
        private void DrawStations(localDisplayList GL, bool drawTemp, Color lineColor)
        {
            foreach (gmStationaryObject stationObj in _axisStationList)
            {
                if (!drawTemp)
                    GL.AddColorDef(lineColor);

                GL.AddAdaptiveModes(drawTemp, drawTemp);

                stationObj.ParentObject = _parentObject;
                stationObj.ShowTotalLaneWidth = _showTotalLaneWidth;
                stationObj.DrawObjectLocal(GL, drawTemp);
            }
        }

        public bool DrawTemp(localDisplayList GL)
        {
            return DrawTemp(GL, false);
        }

        public bool DrawTemp(localDisplayList GL, bool drawArrow)
        {
            return DrawObjectLocal(GL, true, drawArrow);
        }

        /// <summary>
        /// Station texts depend on whether the axis link currently resolves.
        /// </summary>
        public void CreateStationText()
        {
            foreach(gmStationaryObject statObj in _axisStationList)
            {
                statObj.CreateStationText(HasAxisLink);
            }
        }

        #endregion drawing

        #region interface implementation

        /// <summary>
        /// The arguments must be CommonDataNamedLine instances, or the cast throws.
        /// </summary>
        public bool CalculateMiddleAxis(isl_interface_commonDataNamedLine mainLine, isl_interface_commonDataNamedLine otherLine)
        {
            return CalculateMiddleAxisLine((CommonDataNamedLine)mainLine, (CommonDataNamedLine)otherLine);
        }

        /// <summary>
        /// The argument must be a gmStationaryObject, or the cast throws.
        /// </summary>
        public bool AddStation(garvotor_interface_gmStationaryObject stationObj)
        {
            return AddStation((gmStationaryObject)stationObj);
        }
        #endregion interface implementation
    }
}
