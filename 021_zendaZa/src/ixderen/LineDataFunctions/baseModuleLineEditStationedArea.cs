/*
 * Builds derived lines from two existing lines: a middle axis halfway between them, and parallels
 * of the current line that are limited by a border line. The middle axis is made in two passes.
 * First, each vertex of the first line is paired with a point on the second line and the midpoint
 * is taken. Then each vertex of the second line that was not yet paired is halved against the
 * first line, and all points are merged in order of their station on the new axis. The parallel
 * path copies the border line into instance state, computes a side and a maximum distance from it,
 * calls CreateParallel and then clears the border line;
 * GetCalculatedMaxDistanceAndSideToBorderLine uses that state only while the border line is set.
 */
using System.Collections.Generic;

using valtenia;

using GeometrieManager;

using dalnoRix;

using torvaRel;

using caltaBex;

using EQPTAxisDef = dalnoRix.EQPAxisTool.EQPTAxisDef;

namespace ixderen.LineDataFunctions
{
    public class baseModuleLineEditStationedArea
    {
        private static baseModuleLineEditStationedArea _instance = null;

        /// <summary>
        /// Lazily created shared instance. The protected constructor keeps other code from creating
        /// further instances, while subclasses can still be built.
        /// </summary>
        public static baseModuleLineEditStationedArea _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new baseModuleLineEditStationedArea();
                }
                return _instance;
            }
        }

        protected baseModuleLineEditStationedArea()
        {
        }

        /// <summary>
        /// Half-width of the station window used to snap onto an existing vertex of the other line.
        /// A vertex whose station lies within ±0.1 of the projected point's station is used instead
        /// of the projected point.
        /// </summary>
        private static double middleAxisToleranceValue = 0.1;
        /// <summary>
        /// Returns null when either line is null; otherwise returns a new line whose vertices are
        /// sorted by ascending station along the middle axis.
        /// </summary>
        public static CommonDataNamedLine CalculateMiddleAxis(CommonDataNamedLine mainLine, CommonDataNamedLine otherLine)
        {
            CommonDataNamedLine result = null;

            if (null != mainLine)
            {
                if (null != otherLine)
                {
                    result = new CommonDataNamedLine();

                    GeoObjectPolyline mainPolyline = new GeoObjectPolyline();
                    GeoObjectPolyline otherPolyline = new GeoObjectPolyline();

                    // The extended lines, their polylines and their axis definitions are built
                    // once here and passed into every midpoint call, so the helper does not
                    // rebuild them for each vertex.
                    CommonDataNamedLine mainExtendedLine = baseModuleLineTool._Instance.GetExtendedLine(mainLine, out mainPolyline);
                    CommonDataNamedLine otherExtendedLine = baseModuleLineTool._Instance.GetExtendedLine(otherLine, out otherPolyline);

                    EQPTAxisDef mainAxisDef = baseModuleLineTool._Instance.GetAxisDef(mainExtendedLine);
                    EQPTAxisDef otherAxisDef = baseModuleLineTool._Instance.GetAxisDef(otherExtendedLine);

                    // Holds the other-line vertices that a main vertex snapped to; the second pass
                    // skips them so the same pair is not halved twice. tmpDictionary collects the
                    // final points keyed by station and stays empty until the second pass.
                    List<CommonDataLineVertex> usedOtherPolyVertex = new List<CommonDataLineVertex>();
                    Dictionary<double, GeoPoint> tmpDictionary = new Dictionary<double, GeoPoint>();
                    // First pass: midpoints are appended in main-line vertex order. A vertex whose
                    // midpoint comes back null adds no point.
                    foreach (var lineVertex in mainLine.VertexList)
                    {
                        CommonDataLineVertex usedVertex = null;
                        GeoPoint mmp = CalculateMidPointOfMiddleAxisByVertex(mainLine, mainExtendedLine, lineVertex, otherLine, otherPolyline, otherAxisDef, out usedVertex);
                        if (null != usedVertex)
                        {
                            usedOtherPolyVertex.Add(usedVertex);
                        }
                        if (null != mmp)
                        {
                            CommonDataLineVertex newpoitn = result.AddNewPoint(mmp);
                        }
                    }
                    // The axis built from the first-pass points alone is used to station the
                    // points of both passes.
                    CommonDataNamedLine resultLine = baseModuleLineTool._Instance.GetExtendedLine(result);
                    EQPTAxisDef resultAxisDef = baseModuleLineTool._Instance.GetAxisDef(resultLine);

                    // Second pass: each unused other-line vertex is halved against the main line.
                    // Example: with main vertices A and B and other vertices C, D and E, if A
                    // snapped to D, then only C and E give extra points here.
                    foreach (var lineVertex in otherLine.VertexList)
                    {
                        if (!usedOtherPolyVertex.Contains(lineVertex))
                        {
                            GeoPoint mmp = CalculateMidPointOfMiddleAxisByVertex(otherLine, otherExtendedLine, lineVertex, mainLine, mainPolyline, mainAxisDef);
                            if (null != mmp)
                            {
                                double station = baseModuleLineTool._Instance.GetStation(resultAxisDef, mmp);
                                // Points are keyed by station, so when two points share exactly
                                // the same station only the first is kept. Second-pass points are
                                // inserted first and therefore win over first-pass points at that
                                // station.
                                if (!tmpDictionary.ContainsKey(station))
                                {
                                    tmpDictionary.Add(station, mmp);
                                }
                            }
                        }
                    }
                    // Re-stations the first-pass vertices on the same axis so that both sets can
                    // be merged into one ordering.
                    foreach (var vertex in result.VertexList)
                    {
                        var mp = new GeoPoint(vertex);

                        double station = baseModuleLineTool._Instance.GetStation(resultAxisDef, mp);
                        if (!tmpDictionary.ContainsKey(station))
                        {
                            tmpDictionary.Add(station, mp);
                        }
                    }

                    // Dictionary enumeration order is not sorted, so the pairs are copied and
                    // sorted by ascending station before the vertex list is rebuilt.
                    List<KeyValuePair<double, GeoPoint>> myList = new List<KeyValuePair<double, GeoPoint>>(tmpDictionary);
                    myList.Sort(
                        delegate (KeyValuePair<double, GeoPoint> firstPair,
                        KeyValuePair<double, GeoPoint> nextPair)
                        {
                            return firstPair.Key.CompareTo(nextPair.Key);
                        }
                    );
                    // Clearing is needed because the first-pass vertices are already contained in
                    // myList; without it they would appear twice.
                    result.VertexList.Clear();
                    foreach (var keyValuePair in myList)
                    {
                        var newpoitn = result.AddNewPoint(keyValuePair.Value);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same as the overload below, but it discards which other-line vertex was snapped to. The
        /// second pass uses it, where that vertex is not tracked.
        /// </summary>
        private static GeoPoint CalculateMidPointOfMiddleAxisByVertex(CommonDataNamedLine mainLine, CommonDataNamedLine extendedMainLine, CommonDataLineVertex mainVertex, CommonDataNamedLine otherLine, GeoObjectPolyline otherPolyline, EQPTAxisDef otherAxisDef)
        {
            CommonDataLineVertex usedVertex = null;
            return CalculateMidPointOfMiddleAxisByVertex(mainLine, extendedMainLine, mainVertex, otherLine, otherPolyline, otherAxisDef, out usedVertex);
        }

        /// <summary>
        /// Returns the midpoint between mainVertex and a partner point on otherLine. usedVertex is
        /// the other-line vertex that was snapped to, or null when the projected point was used
        /// instead.
        /// </summary>
        private static GeoPoint CalculateMidPointOfMiddleAxisByVertex(CommonDataNamedLine mainLine, CommonDataNamedLine extendedMainLine, CommonDataLineVertex mainVertex, CommonDataNamedLine otherLine, GeoObjectPolyline otherPolyline, EQPTAxisDef otherAxisDef, out CommonDataLineVertex usedVertex)
        {
            GeoPoint resultPoint = null;

            Calculator calc = new Calculator();

            GeoPoint nearestPoint = null;
            GeoObjectPolyline dummyPolyline = new GeoObjectPolyline();

            usedVertex = null;

            // Missing inputs are computed here. otherAxisDef is filled only when otherPolyline was
            // also null, because only then is an extended other line available to build it from.
            if (null == extendedMainLine) { extendedMainLine = baseModuleLineTool._Instance.GetExtendedLine(mainLine, out dummyPolyline); }
            CommonDataNamedLine tmpOtherExtendedLine = null;
            if (null == otherPolyline) { tmpOtherExtendedLine = baseModuleLineTool._Instance.GetExtendedLine(otherLine, out otherPolyline); }
            if (null == otherAxisDef)
            {
                if (null != tmpOtherExtendedLine)
                {
                    otherAxisDef = baseModuleLineTool._Instance.GetAxisDef(tmpOtherExtendedLine);
                }
            }

            // The partner candidate is the point that Calculator.GetCutPointByAngleBisecting
            // returns on the other polyline for this vertex.
            GeoPoint basePoint = calc.GetCutPointByAngleBisecting(mainLine, extendedMainLine, mainVertex, otherPolyline);

            // Any exception in the station and midpoint steps is swallowed. If it happens before
            // the new GeoPoint is created, null is returned; otherwise that GeoPoint is returned
            // as far as it was filled.
            try
            {
                double stApnt = baseModuleLineTool._Instance.GetStation(otherAxisDef, basePoint);

                // The first vertex in list order that falls within the window wins. Example:
                // stApnt 25.00 gives the window 24.90 to 25.10; a vertex at 25.07 is used, while
                // one at 25.20 is not.
                foreach (CommonDataLineVertex otherLineVertex in otherLine.VertexList)
                {
                    double stOtherLinePoint = baseModuleLineTool._Instance.GetStation(otherAxisDef, new GeoPoint(otherLineVertex));
                    if (stOtherLinePoint >= stApnt - middleAxisToleranceValue && stOtherLinePoint <= stApnt + middleAxisToleranceValue)
                    {
                        nearestPoint = new GeoPoint(otherLineVertex);
                        usedVertex = otherLineVertex;
                        break;
                    }
                }

                // When no vertex lies in the window, the projected point itself becomes the
                // partner.
                if (null == nearestPoint)
                {
                    nearestPoint = basePoint;
                }

                resultPoint = new GeoPoint();

                // CalculateMidPoint writes into resultPoint by ref; its return value is not used.
                var tmp = GeoTool.Get().CalculateMidPoint(mainVertex, nearestPoint, ref resultPoint);
            }
            catch { }

            return resultPoint;
        }

        public bool PerformSetMiddleAxisBySideLine(CommonDataNamedLine mainLine, CommonDataNamedLine otherLine)
        {
            return PerformSetMiddleAxisBySideLine(mainLine, otherLine, true);
        }

        /// <summary>
        /// Makes a free parallel (distance 0, empty name) of mainLine bounded by otherLine, and
        /// returns true whatever that produced.
        /// </summary>
        public bool PerformSetMiddleAxisBySideLine(CommonDataNamedLine mainLine, CommonDataNamedLine otherLine, bool addtolinedata)
        {
            CommonDataNamedLine result = PerformCreateParallelWithBorderLine(mainLine, otherLine, 0d, "", true, addtolinedata);

            return true;
        }

        public bool PerformCalculateMiddleAxis(CommonDataNamedLine mainLine, CommonDataNamedLine otherLine)
        {
            return PerformCalculateMiddleAxis(mainLine, otherLine, true);
        }

        /// <summary>
        /// Returns false when CalculateMiddleAxis gives null, which happens when either line is
        /// null.
        /// </summary>
        public bool PerformCalculateMiddleAxis(CommonDataNamedLine mainLine, CommonDataNamedLine otherLine, bool addtolinedata)
        {
            CommonDataNamedLine result = CalculateMiddleAxis(mainLine, otherLine);

            if (null != result)
            {
                // Only with addtolinedata is the line stored in the current line group and the
                // project views refreshed; in both cases the result becomes the current line.
                if (addtolinedata)
                {
                    CommonDataLineGroupInternal lineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup;
                    // Without a current line group the line is not stored, yet the node data
                    // refresh and the line group reload still run.
                    if (null != lineGroup)
                    {
                        lineGroup.LineList.Add(result);
                        lineGroup.GetDrawDataBuffer().Redraw();
                    }

                    baseModuleLineTool._Instance.RefreshNodeData();
                    projectManagermentUI._Instance.CallReloadLinegroup();
                }

                baseModuleLineEdit._Instance.SetCurrentLine(result);
                baseModuleLineEdit._Instance.CallbackCurrentLine();

                return true;
            }

            return false;
        }

        public CommonDataNamedLine PerformCreateParallelFreeWithBorderLine(CommonDataNamedLine mainLine, CommonDataNamedLine borderLine, string name = "")
        {
            return PerformCreateParallelWithBorderLine(mainLine, borderLine, 0d, name, true, true);
        }

        public CommonDataNamedLine PerformCreateParallelDistanceWithBorderLine(CommonDataNamedLine mainLine, CommonDataNamedLine borderLine, double distance, string name = "")
        {
            return PerformCreateParallelWithBorderLine(mainLine, borderLine, distance, name, false, true);
        }

        /// <summary>
        /// Makes mainLine the current line first, because calculateMaxDistanceAndSideToBorderLine
        /// measures against the current line. selectLine is false in this path.
        /// </summary>
        public CommonDataNamedLine PerformCreateParallelWithBorderLine(CommonDataNamedLine mainLine, CommonDataNamedLine borderLine, double distance, string name, bool freeMode, bool addtolinedata)
        {
            baseModuleLineEdit._Instance.SetCurrentLine(mainLine);
            return PerformCreateParallelWithBorderLine(borderLine, distance, name, freeMode, addtolinedata, false);
        }

        public CommonDataNamedLine PerformCreateParallelFreeWithBorderLine(CommonDataNamedLine borderLine, string name = "")
        {
            return PerformCreateParallelWithBorderLine(borderLine, 0d, name, true, true);
        }

        public CommonDataNamedLine PerformCreateParallelDistanceWithBorderLine(CommonDataNamedLine borderLine, double distance, string name = "")
        {
            return PerformCreateParallelWithBorderLine(borderLine, distance, name, false, true);
        }

        /// <summary>
        /// Works on whatever line is already current, with selectLine set to true.
        /// </summary>
        public CommonDataNamedLine PerformCreateParallelWithBorderLine(CommonDataNamedLine borderLine, double distance, string name, bool freeMode, bool addtolinedata)
        {
            return PerformCreateParallelWithBorderLine(borderLine, distance, name, freeMode, addtolinedata, true);
        }

        /// <summary>
        /// borderLine must not be null, since CreateCopy is called on it. The copy is set before
        /// the side and distance are calculated and before CreateParallel runs, and it is cleared
        /// afterwards. As a result, GetCalculatedMaxDistanceAndSideToBorderLine adjusts values only
        /// during this call. The returned line is whatever line is current after CreateParallel.
        /// </summary>
        public CommonDataNamedLine PerformCreateParallelWithBorderLine(CommonDataNamedLine borderLine, double distance, string name, bool freeMode, bool addtolinedata, bool selectLine)
        {
            this.parallelBorderLine = borderLine.CreateCopy();

            bool success = calculateMaxDistanceAndSideToBorderLine();

            baseModuleLineEdit._Instance.CreateParallel(distance, name, freeMode, addtolinedata, selectLine);
            this.parallelBorderLine = null;

            return baseModuleLineEdit._Instance.GetCurrentLine();
        }


        /// <summary>
        /// Set only during PerformCreateParallelWithBorderLine; while it is null,
        /// GetCalculatedMaxDistanceAndSideToBorderLine changes nothing.
        /// </summary>
        private CommonDataNamedLine parallelBorderLine = null;
        private GeoTool.SideDef parallelPredeterminedSide = GeoTool.SideDef.SideUndefined;
        /// <summary>
        /// After a calculation, double.MinValue means that no distance was measured. The initial
        /// 1.0 is replaced by every calculation.
        /// </summary>
        private double parallelMaxDistance = 1.0;

        /// <summary>
        /// Returns false, leaving the side undefined and the distance at double.MinValue, when
        /// there is no current line or no border line.
        /// </summary>
        private bool calculateMaxDistanceAndSideToBorderLine()
        {
            CommonDataNamedLine mainLine = baseModuleLineEdit._Instance.GetCurrentLine();
            parallelPredeterminedSide = GeoTool.SideDef.SideUndefined;
            parallelMaxDistance = double.MinValue;

            if (null != mainLine)
            {
                if (null != parallelBorderLine)
                {
                    int rightIntersectcounter = 0;
                    int leftIntersectcounter = 0;

                    double tmpDistance = 0.0;

                    var poly1 = mainLine.CreateArcPolyline3D(1.0, 0.02, false).Create2DPolyline();
                    var poly2 = parallelBorderLine.CreateArcPolyline3D(1.0, 0.02, false).Create2DPolyline();

                    EQPTAxisDef axisDef = baseModuleLineTool._Instance.GetAxisDef(mainLine);

                    // The side is chosen by a majority vote of the border vertices against the
                    // current line. Example: three vertices on the left and two on the right give
                    // SideLeft; a tie, including the case of no vertices, gives SideUndefined.
                    foreach (CommonDataLineVertex lineVertex in parallelBorderLine.VertexList)
                    {
                        var point = lineVertex;

                        parallelPredeterminedSide = poly1.GetPointSide(point);
                        if (parallelPredeterminedSide == GeoTool.SideDef.SideLeft)
                        {
                            leftIntersectcounter++;
                        }
                        else if(parallelPredeterminedSide == GeoTool.SideDef.SideRight)
                        {
                            rightIntersectcounter++;
                        }
                    }

                    if(rightIntersectcounter > leftIntersectcounter)//recht?
                    {
                        parallelPredeterminedSide = GeoTool.SideDef.SideRight;
                    }
                    else if(leftIntersectcounter > rightIntersectcounter)//links?
                    {
                        parallelPredeterminedSide = GeoTool.SideDef.SideLeft;
                    }
                    else
                    {
                        parallelPredeterminedSide = GeoTool.SideDef.SideUndefined;//overlookin
                    }

                    

                    //rec calc
                    foreach (CommonDataLineVertex lineVertex in mainLine.VertexList)
                    {
                        // For each current-line vertex, a cross line at its station is cut with
                        // the border polyline, and the distance from the vertex to the closest cut
                        // point is measured. The largest such distance becomes the maximum.
                        GeoLine line = new GeoLine();
                        GeoPoint outPoint = new GeoPoint();

                        var xx = new GeoPoint(lineVertex);

                        double station = baseModuleLineTool._Instance.GetStation(axisDef, xx);

                        // Both the cross line and the border polyline are lengthened by 9999 on
                        // each side, so that cuts are possible beyond the ends of the border line.
                        bool found = axisDef.CreateLineAtStation(station, 9999, 9999, ref line, ref outPoint);
                        poly2.ChangeLength(9999, 9999);

                        var point = baseModuleLineTool._Instance.GetClosestCutPoint(poly2, line, xx);

                        // Vertices without a cut point do not count; if none has one, the maximum
                        // stays at double.MinValue.
                        if (null != point)
                        {
                            tmpDistance = GeoTool.Get().PointDistance(xx, point);
                            if (tmpDistance > this.parallelMaxDistance)
                            {
                                this.parallelMaxDistance = tmpDistance;
                            }
                        }
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Adjusts the caller's side and distance only while a border line is set. A known side
        /// overrides a differing caller side and resets the distance to 0; the distance is then
        /// capped at the measured maximum. Example: predetermined right with maximum 8.5 and a
        /// caller asking for right at 12.0 gives right at 8.5; a caller asking for left gives right
        /// at 0.
        /// </summary>
        public void GetCalculatedMaxDistanceAndSideToBorderLine(ref double distance, ref GeoTool.SideDef side)
        {
            if (null != parallelBorderLine)
            {
                // With SideUndefined, the caller's side is left unchanged.
                if (this.parallelPredeterminedSide == GeoTool.SideDef.SideLeft || this.parallelPredeterminedSide == GeoTool.SideDef.SideRight)
                {
                    if (side != this.parallelPredeterminedSide)
                    {
                        side = this.parallelPredeterminedSide;
                        distance = 0;
                    }
                }

                if (this.parallelMaxDistance != double.MinValue && distance > this.parallelMaxDistance)
                {
                    distance = this.parallelMaxDistance;
                }
            }
        }

        /// <summary>
        /// Turns off the adjustment made in GetCalculatedMaxDistanceAndSideToBorderLine.
        /// </summary>
        public void ClearParallelBorderLine()
        {
            this.parallelBorderLine = null;
        }

    }
}
