/*
 * Keeps a vertical grade line as a list of points and derives the rounded vertices between them.
 * Each point has a station and a height, plus a rounding at its vertex given either by radius or
 * by tangent length. testGradianData and calcGradientArc walk the inner points. For each one they
 * work out the incoming and outgoing slopes, fill in whichever of radius or tangent length the
 * mode leaves open, and set the curve start, end and top stations. Last they fill the curve end
 * heights through getHeightAtStation, which reads those stations from every point. testGradianData
 * also sorts the points and shortens overlapping tangent lengths, logging to the shared error
 * list. Drawing renders grade, curves and station symbols, storing per-point symbol radii that
 * highlighting reuses.
 */
using System;
using System.Collections.Generic;
using solsaBex;
using solvino;
using talneRa;
using GeometrieManager;
using System.Windows.Forms;
using lorlaZa;
using System.ComponentModel;
using System.Drawing;

namespace AchsManager
{
    public sealed partial class Data
    {
        public partial class AxisRQ : garvotor_interface_node_iconname
        {
            /// <summary>
            /// Removes the first item whose RqItemGuid matches. The loop stops right after Remove
            /// because changing a List while foreach is still enumerating it makes the enumerator's
            /// next step throw. An unknown GUID leaves the list untouched, and later duplicates of
            /// the same GUID stay in it.
            /// </summary>
            public void deleteRQItem(Guid rqItemGUID)
            {
                foreach (AxisRQItem item in this.axisRQItemsList)
                {
                    if (item.RqItemGuid == rqItemGUID)
                    {
                        bool xx = this.axisRQItemsList.Remove(item);
                        break;
                    }
                }
            }

            #region InterfaceModuleTreeNode Member

            /// <summary>
            /// Returns a fixed icon name string, the same for every instance.
            /// </summary>
            public string GetNodeIconName()
            {
                return "Icon für Achsenrechtsquellen";
            }

            #endregion
        }

        public partial class AxisGradient : garvotor_interface_drawable, garvotor_interface_AxisGradient, garvotor_interface_node_iconname
        {
            #region Instanzierung

            /// <summary>
            /// Each new gradient gets a fresh GUID; CreateCopy overwrites it afterwards so that a
            /// copy keeps the source ID.
            /// </summary>
            public AxisGradient()
            {
                this.gradientID = Guid.NewGuid();
            }

            /// <summary>
            /// Guid.Empty is not kept as an ID: it is replaced by a fresh GUID, so every gradient
            /// built by this constructor starts with a non-empty ID.
            /// </summary>
            public AxisGradient(Guid gradientGUID)
            {
                if (gradientGUID != Guid.Empty)
                {
                    this.gradientID = gradientGUID;
                }
                else
                {
                    this.gradientID = Guid.NewGuid();
                }
            }

            #endregion 

            #region Eigenschaften

            /// <summary>
            /// Setzt oder liefert den Modus der Gradiante. True bedeutet, dass der Modus radiusbezogen ist, False längenbezogen.
            /// </summary>
            [Browsable(false)]
            [Description("Der Modus der Gradiente"),
            DisplayName("Modus"),
            Category("Eigenschaften")]
            public bool IsRadiusModus
            {
                // True makes calcLengthOrRadius derive the tangent length from the stored radius;
                // false derives the radius from the stored tangent length.
                get { return isRadiusModus; }
                set { isRadiusModus = value; }
            }

            /// <summary>
            /// Setzt oder liefert die ID der Gradiante
            /// </summary>
            [ReadOnly(true),
            Browsable(true),
            Description("Die ID der Gradiente"),
            DisplayName("ID"),
            Category("Eigenschaften")]
            public Guid GradientID
            {
                get { return this.gradientID; }
                // The setter lets CreateCopy give a copy the same ID as its source; nothing here
                // checks that IDs stay unique.
                set { gradientID = value; }
            }

            /// <summary>
            /// Setzt oder liefert den Namen der Gradiente.
            /// </summary>
            [DisplayName("Name"),
            Category("Eigenschaften"),
            Description("Der Name der Gradiente")]
            public string GradientName
            {
                get { return this.gradientName; }
                set { gradientName = value; }
            }

            /// <summary>
            /// Setzt oder liefert die Gladiantenerläuterung.
            /// </summary>
            [DisplayName("Erläuterung"),
            Description("Erläuterung der Gradiente"),
            Category("Eigenschaften")]
            public string GradientDescription
            {
                get { return gradientDescription; }
                set { gradientDescription = value; }
            }

            /// <summary>
            /// Setzt oder liefert die Liste der Gradientenpunkte.
            /// </summary>
            [Browsable(false)]
            public List<AxisGradiantPoint> PointList
            {
                get { return this.pointList; }
                // Setting the list replaces it wholesale. The count property and every calculation
                // read the list directly, so it must not be null.
                set { this.pointList = value; }
            }

            /// <summary>
            /// Liefert die Anzahl der Gradientenpunkte.
            /// </summary>
            [ReadOnly(true),
            DisplayName("Gradientenpunkte"),
            Category("Eigenschaften"),
            Description("Anzahl Gradientenpunkte der Gradiente")]
            public int gradientItemsListCount
            {
                get { return pointList.Count; }
            }

            #endregion

            public override string ToString()
            {
                // Returns the name, which is an empty string until it is set.
                return this.gradientName;
            }

            #region Methoden

            /// <summary>
            /// Fügt der Gradiante einen Gradientenpunkt hinzu.
            /// </summary>
            public void addPoint(double station, double height, double radius)

            {
                // Delegates with an empty description.
                this.addPoint(station, height, radius, "");
            }

            /// <summary>
            /// Fügt der Gradiante einen Gradientenpunkt hinzu.
            /// </summary>
            public void addPoint(double station, double height, double radius, string description)
            {
                // The point is appended at the end, not in station order. testGradianData sorts
                // the list before its checks; calcGradientArc does not.
                AxisGradiantPoint newPoint = new AxisGradiantPoint(station, height, radius);
                newPoint.description = description;
                pointList.Add(newPoint);
            }

            public void AddPointByLength(double station, double height, double tangentLength, string description = "")
            {
                // Radius starts at 0 and the tangent length is stored instead. This fits length
                // mode, where calcLengthOrRadius computes the radius from the tangent length. In
                // radius mode the zero radius would yield a zero tangent length.
                AxisGradiantPoint newPoint = new AxisGradiantPoint(station, height, 0);
                newPoint.tangentLength = tangentLength;
                newPoint.description = description;
                pointList.Add(newPoint);
            }

            /// <summary>
            /// Testet ob die Gradientendaten in Ordnung sind.
            /// </summary>
            public bool testGradianData(bool showSignChange = true)
            {
                AxisGradiantPoint currentPoint;
                AxisGradiantPoint nextPoint;

                double station;
                double nextStation;
                double prevStation;

                double slope1 = 0;
                double slope2 = 0;
                double height;
                double nextHeight;
                double actStartStationTangent;
                double actEndStationTangent;
                double prevEndStationTangent;
                double nextStartStationTangent;

                bool tlChanged = false;

                // With fewer than three points there is no inner point whose vertex could be
                // rounded. The data then counts as valid without any calculation or sorting.
                if (pointList.Count < 3)
                {
                    return true;
                }


                // Sorting uses the points' default comparison. Every step below treats list
                // neighbours i-1 and i+1 as the points before and after point i.
                pointList.Sort();
                prevEndStationTangent = 0;

                // First pass, over inner points only, since the first and last never get a curve
                // here. It computes slopes, the missing radius or tangent length, and the curve
                // start, end and top stations. Any exception aborts the whole check with a logged
                // error naming the point's station and a false result.
                for (int i = 1; i < pointList.Count - 1; i++)
                {
                    try
                    {
                        currentPoint = pointList[i];
                        nextPoint = pointList[i + 1];

                        height = currentPoint.height;
                        nextHeight = nextPoint.height;

                        station = currentPoint.station;
                        prevStation = pointList[i - 1].station;
                        nextStation = nextPoint.station;

                        if (i == 1)
                        {
                            prevEndStationTangent = prevStation;
                        }

                        calcSlopes(i, out slope1, out slope2);
                        calcLengthOrRadius(i, slope1, slope2);
                        this.refreshStartAndEndStat(i, currentPoint, nextPoint, slope1, slope2);
                    }
                    catch (Exception ex)
                    {
                        GARVOTOR_errorList._Instance.addError("Station " + pointList[i].station.ToString() + ": " + ex.Message);
                        return false;
                    }
                }

                double tlOriginal = 0;
                // The second pass runs only after every inner point has its curve stations,
                // because the overlap test compares each curve with the stored ends of its
                // neighbours. It goes left to right, so a length shortened at point i is already
                // in place when point i+1 compares against it.
                for (int i = 1; i < pointList.Count - 1; i++)
                {
                    // slope1 and slope2 are taken again here for point i.
                    this.calcSlopes(i, out slope1, out slope2);
                    // Sign normalisation happens here only when showSignChange is true. With
                    // false, radii keep whatever sign they had, since the first pass never calls
                    // setRadiusSign.
                    if (showSignChange)
                    {
                        //Daten für Radiusrichtungsprüfung
                        if (!this.setRadiusSign(pointList[i], slope1, slope2))
                        {
                            GARVOTOR_errorList._Instance.addInfo("Station " + pointList[i].station.ToString() + ": Radius sign changed.");
                        }
                    }

                    // Kept so the error message can report the length as it was before any
                    // correction.
                    tlOriginal = pointList[i].tangentLength;
                    tlChanged = false;

                    currentPoint = pointList[i];
                    nextPoint = pointList[i + 1];
                    actStartStationTangent = currentPoint.startStationTangent;
                    actEndStationTangent = currentPoint.EndStationTangentSingificant;
                    prevEndStationTangent = pointList[i - 1].EndStationTangentSingificant;
                    nextStartStationTangent = pointList[i + 1].StartStationTangentSingificant;

                    // A start lying less than 0.003 before the previous curve's end is taken as
                    // touching rather than overlapping, and only a warning is logged. The same
                    // holds for an end less than 0.003 past the next curve's start. Either warning
                    // skips the correction below.
                    if (actStartStationTangent > prevEndStationTangent - 0.003 && actStartStationTangent < prevEndStationTangent)
                    {
                        GARVOTOR_errorList._Instance.addWarning("Station " + currentPoint.station.ToString() +
                            ": Sequential tangents are exactly aligned. Possible small tangent lenth overlap or rounding error.");
                    }
                    else if (actEndStationTangent > nextStartStationTangent && actEndStationTangent < nextStartStationTangent + 0.003)
                    {
                        GARVOTOR_errorList._Instance.addWarning("Station " + currentPoint.station.ToString() +
                          ": Sequential tangents are exactly aligned. Possible small tangent lenth overlap or rounding error.");                        
                    }
                    else
                    {
                        // Overlap beyond the tolerance clamps the tangent length to the free
                        // distance on each side. Example: station 100, tangent length 30, previous
                        // curve ending at 80, next curve starting at 140. The left gap of 20 is
                        // smaller than 30 and the right gap of 40 is not, so the length becomes
                        // 20.
                        if (actStartStationTangent < prevEndStationTangent - 0.003 || actEndStationTangent > nextStartStationTangent + 0.003)
                        {
                            double test = currentPoint.station - prevEndStationTangent;
                            if (test < currentPoint.tangentLength)
                            {
                                currentPoint.tangentLength = test;
                                tlChanged = true;
                            }

                            test = nextStartStationTangent - currentPoint.station;
                            if (test < currentPoint.tangentLength)
                            {
                                currentPoint.tangentLength = test;
                                tlChanged = true;
                            }

                            if (tlChanged)
                            {
                                // The radius is recomputed from the shortened length even in
                                // radius mode. Its sign and the curve stations are then refreshed
                                // so the point stays consistent. The message reports the original
                                // and corrected length, in the example 30 and 20.
                                this.CalculateRadiusByLength(currentPoint, slope1, slope2);

                                bool xyz = setRadiusSign(currentPoint, slope1, slope2);
                                this.refreshStartAndEndStat(i, currentPoint, nextPoint, slope1, slope2);

                                string tlOrig = formatTool.formatedStr(tlOriginal, 3);
                                string tlAct = formatTool.formatedStr(currentPoint.tangentLength, 3);
                                GARVOTOR_errorList._Instance.addError("Station " + currentPoint.station.ToString() + ": Original tangentlength " + tlOrig + " brings in overlap. Corrected value is " + tlAct + ".");
                            }
                        }
                    }
                }

                // Curve end heights are filled last, since getHeightAtStation reads the start and
                // end stations of every point. The result stays true after corrections; those are
                // reported only through the error list.
                this.refreshStartAndEndHeights();

                return true;
            }

            /// <summary>
            /// On a straight grade the height comes from linear interpolation. Inside a rounded
            /// vertex it is the grade line height plus or minus the parabolic offset x²/(2R). A
            /// station outside all points leaves the output at 0 and still returns true.
            /// </summary>
            public bool getHeightAtStation(double stationValue, out double returnValue)
            {

                double radius = 0;
                double controlTangentUpper = 0;
                double controlTangentLower = 0;
                int currentRadiusIndex = 0;
                bool pointIsTangent = true;
                bool addArcOffset = true;

                returnValue = 0;

                //Suche nach Radius
                for (int index = 0; index < pointList.Count; index++)
                {
                    AxisGradiantPoint grp = pointList[index];
                    if (grp.radius != 0)
                    {
                        radius = grp.radius;
                        controlTangentUpper = grp.startStationTangent;
                        controlTangentLower = grp.endStationTangent;

                        if (index == 0 || index == pointList.Count - 1)
                        {
                            break;
                        }

                        if (controlTangentUpper == double.NaN || controlTangentLower == double.NaN)
                        {
                            returnValue = 0;
                            return false;
                        }

                        if (stationValue > controlTangentUpper && stationValue < controlTangentLower)
                        {
                            pointIsTangent = false;
                            currentRadiusIndex = index;
                            break;
                        }

                    }
                }

                // Walks the segments between consecutive points. On a straight grade, an exact hit
                // on a point keeps scanning but yields that point's height. A station inside a
                // segment is interpolated: points (0, 100) and (100, 102) give 100.5 at station
                // 25.
                for (int i = 0; i < pointList.Count - 1; i++)
                {
                    AxisGradiantPoint currentGradiantPoint = pointList[i];
                    AxisGradiantPoint nextGradiantPoint = pointList[i + 1];

                    double station = currentGradiantPoint.station;
                    double nextStation = nextGradiantPoint.station;

                    double height = currentGradiantPoint.height;
                    double nextHeight = nextGradiantPoint.height;

                    if (pointIsTangent)
                    {
                        if (stationValue == station)
                        {
                            returnValue = height;
                        }
                        else if (stationValue == nextStation)
                        {
                            returnValue = nextHeight;
                        }
                        else if (stationValue > station && stationValue < nextStation)
                        {
                            //Normaler Gradientenberechnung
                            returnValue = height + (nextHeight - height) / (nextStation - station) * (stationValue - station);
                            return true;
                        }
                    }
                    else
                    {
                        // Inside a curve, only the segment that ends at the curve's vertex point
                        // does the work.
                        if (currentRadiusIndex == i + 1)
                        {
                            try
                            {
                                bool mirrorDirection = false;

                                if (i + 2 < pointList.Count)
                                {   //Nicht der letzte Punkt
                                    // Past the vertex, the calculation switches to the outgoing
                                    // segment and measures distance back from the curve end. This
                                    // way the offset falls to zero at both curve ends.
                                    if (stationValue > nextStation)
                                    {
                                        //Wechsel: nach Mittelpunkt
                                        station = pointList[i + 1].station;
                                        nextStation = pointList[i + 2].station;
                                        height = pointList[i + 1].height;
                                        nextHeight = pointList[i + 2].height;
                                        mirrorDirection = true;
                                    }

                                    // Point slopes hold incoming grades in percent, so this
                                    // compares the grade into the vertex with the grade out of it.
                                    // A falling change (crest) subtracts the offset; a rising
                                    // change (sag) adds it.
                                    if (nextGradiantPoint.slope > pointList[i + 2].slope)
                                    {
                                        addArcOffset = false;
                                    }
                                }

                                //Normaler Gradientenberechnung des Gradienten
                                double straightSlope = (nextHeight - height) / (nextStation - station);

                                // Distance from the curve start, or with mirrorDirection from the
                                // curve end. The grade line height itself is taken from the chosen
                                // segment at the actual station.
                                double currentCalcStation = stationValue - controlTangentUpper;

                                if (mirrorDirection)
                                {
                                    currentCalcStation = controlTangentLower - stationValue;
                                }

                                // Despite its name this is a distance: the station's offset from
                                // the start of the chosen segment, which straightSlope turns into
                                // the grade line height.
                                double gradHeightAtCalcStation = stationValue - station;
                                double dHeight = height + gradHeightAtCalcStation * straightSlope;

                                // The offset is made positive because radii carry a sign after
                                // setRadiusSign; its direction comes from addArcOffset instead.
                                // Example: radius 2000, curve start 970, station 990 give
                                // 20·20/4000 = 0.1.
                                double arcOffset = currentCalcStation * currentCalcStation / (2 * radius);


                                if (arcOffset < 0)
                                {
                                    arcOffset = arcOffset * -1;
                                }

                                if (addArcOffset)
                                {
                                    returnValue = dHeight + arcOffset;
                                }
                                else
                                {
                                    returnValue = dHeight - arcOffset;
                                }

                                return true;

                            }
                            catch
                            {
                                returnValue = 0;
                                return false;
                            }

                        }

                    }


                }

                // Reached after an exact hit on a point, or when no segment matched, in which case
                // returnValue is still 0.
                return true;
            }


            /// <summary>
            /// Radius from tangent length: R = |2T/(s2 − s1)|. Example: T = 20 with slopes 0.02 and
            /// −0.02 gives 40/0.04 = 1000. The result is never negative; callers that need a
            /// direction call setRadiusSign afterwards. Equal slopes mean no grade change, so an
            /// error is logged and the radius stays as it was.
            /// </summary>
            private void CalculateRadiusByLength(AxisGradiantPoint currentPoint, double slope1, double slope2)
            {
                // check division by zero
                if (slope2 == slope1)
                {
                    GARVOTOR_errorList._Instance.addError(String.Format("Achse {0}: At station {1} the slopes of the adjacent lines are 0. Radius calculation not possible.", this.gradientName, currentPoint.station));
                    return;
                }

                currentPoint.radius = Math.Abs(2d * currentPoint.tangentLength / (slope2 - slope1));
            }

            /// <summary>
            /// Enforces the sign convention: where the grade falls across the vertex (crest) the
            /// radius is negative, where it rises (sag) positive. A radius with the wrong sign is
            /// negated and false is returned; true means no change. Example: slopes 0.02 and −0.01
            /// with radius 1000 give −1000. A zero slope on either side, or equal slopes, match no
            /// branch and leave the sign alone.
            /// </summary>
            private bool setRadiusSign(AxisGradiantPoint currentPoint, double slope1, double slope2)
            {
                if (
                    (slope1 > 0 && slope2 < 0 && currentPoint.radius > 0)
                     || (slope1 > 0 && slope2 > 0 && slope1 > slope2 && currentPoint.radius > 0)
                     || (slope1 < 0 && slope2 < 0 && slope1 > slope2 && currentPoint.radius > 0)
                     || (slope1 < 0 && slope2 > 0 && currentPoint.radius < 0)
                     || (slope1 > 0 && slope2 > 0 && slope1 < slope2 && currentPoint.radius < 0)
                     || (slope1 < 0 && slope2 < 0 && slope1 < slope2 && currentPoint.radius < 0)

                     )
                {
                    currentPoint.radius = currentPoint.radius * -1;
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Slopes are rise over run as ratios, not percent: from the previous point to
            /// actIndex, and from there to the next point. Example: (0, 100), (100, 102), (200,
            /// 101) give 0.02 and −0.01. Two points with the same station divide by zero, which for
            /// doubles yields infinity or NaN instead of throwing. actIndex must be an inner index.
            /// </summary>
            private void calcSlopes(int actIndex, out double slope1, out double slope2)
            {
                AxisGradiantPoint prevPoint = pointList[actIndex - 1];
                AxisGradiantPoint currentPoint = pointList[actIndex];
                AxisGradiantPoint nextPoint = pointList[actIndex + 1];

                double prevStation = prevPoint.station;
                double prevHeight = prevPoint.height;
                double currentStation = currentPoint.station;
                double currentHeight = currentPoint.height;
                double nextStation = nextPoint.station;
                double nextHeight = nextPoint.height;

                slope1 = (currentHeight - prevHeight) / (currentStation - prevStation);
                slope2 = (nextHeight - currentHeight) / (nextStation - currentStation);
            }

            private void calcLengthOrRadius(int actIndex, double slope1, double slope2)
            {
                AxisGradiantPoint currentPoint = pointList[actIndex];

                if (currentPoint.radius == double.NaN)
                {
                    currentPoint.radius = 0;
                }

                if (currentPoint.tangentLength == double.NaN)
                {
                    currentPoint.tangentLength = 0;
                }

                // Radius mode: T = |R/2 · (s2 − s1)|, so R = 1000 with slopes 0.02 and −0.01 gives
                // 15. Length mode gets the radius from CalculateRadiusByLength instead.
                if (isRadiusModus)
                {
                    currentPoint.tangentLength = Math.Abs(currentPoint.radius / 2d * (slope2 - slope1));
                }
                else
                {
                    this.CalculateRadiusByLength(currentPoint, slope1, slope2);
                }
            }

            /// <summary>
            /// Berechnet Gradentenkurve.
            /// </summary>
            public void calcGradientArc()
            {
                double slope1 = 0;
                double slope2 = 0;

                // The same per-point pass as the first loop of testGradianData, but the sign is
                // always normalised. There is no sorting and no overlap correction, so the list
                // order is used as it is.
                if (pointList.Count > 2)
                {
                    AxisGradiantPoint currentPoint;
                    AxisGradiantPoint nextPoint;

                    for (int i = 1; i < pointList.Count - 1; i++)
                    {
                        currentPoint = pointList[i];
                        nextPoint = pointList[i + 1];

                        this.calcSlopes(i, out slope1, out slope2);
                        this.calcLengthOrRadius(i, slope1, slope2);
                        this.setRadiusSign(currentPoint, slope1, slope2);
                        this.refreshStartAndEndStat(i, currentPoint, nextPoint, slope1, slope2);
                    }
                    this.refreshStartAndEndHeights();
                }
                else if (pointList.Count == 2)
                {
                    // With only two points there is no vertex. The second point just gets the
                    // single grade in percent rounded to three decimals, so 0.015 becomes 1.5.
                    slope1 = (pointList[1].height - pointList[0].height) / (pointList[1].station - pointList[0].station);
                    pointList[1].slope = Math.Round(slope1 * 100, 3);
                }

                // The first point never has an incoming grade or a curve, so its curve fields are
                // reset whatever the calculation left there.
                if (pointList.Count > 0)
                {
                    pointList[0].radius = 0;
                    pointList[0].tangentLength = 0;
                    pointList[0].slope = double.NaN;
                    pointList[0].startStationTangent = double.NaN;
                    pointList[0].endStationTangent = double.NaN;
                    pointList[0].topStation = double.NaN;
                    pointList[0].topHeight = double.NaN;
                    pointList[0].startHeightTangent = double.NaN;
                    pointList[0].endHeightTangent = double.NaN;
                }
            }

            /// <summary>
            /// Needs every inner point's curve stations in place, since each getHeightAtStation
            /// call scans all points. Heights at this point's curve ends come out on the grade
            /// lines, because those exact stations fail the strict inside-curve test.
            /// </summary>
            private void refreshStartAndEndHeights()
            {
                AxisGradiantPoint pt = null;
                for (int i = 1; i < pointList.Count - 1; i++)
                {
                    pt = pointList[i];
                    if (pt.startStationTangent != double.NaN)
                    {
                        if (pt.endStationTangent != double.NaN)
                        {
                            double tmpHeight = 0;
                            bool success = this.getHeightAtStation(pt.startStationTangent, out tmpHeight);
                            pt.startHeightTangent = tmpHeight;

                            success = this.getHeightAtStation(pt.endStationTangent, out tmpHeight);
                            pt.endHeightTangent = tmpHeight;
                        }
                    }
                }
            }

            /// <summary>
            /// Stores the point's incoming grade in percent rounded to three decimals, so 0.02
            /// becomes 2. For the last inner point it also stores the outgoing grade on the final
            /// point, so each point after the first carries the grade arriving at it. A nonzero
            /// radius puts curve start and end one tangent length either side of the station,
            /// rounded to three decimals. A zero radius sets every curve field to NaN.
            /// </summary>
            private void refreshStartAndEndStat(int actIndex, AxisGradiantPoint currentPoint, AxisGradiantPoint nextPoint, double slope1, double slope2)
            {
                double topStation = 0;
                double topHeight = 0;
                double distanceToApex = 0;
                double deltaSlope = 0;

                try
                {
                    currentPoint.slope = Math.Round(slope1 * 100, 3);

                    if (actIndex == (pointList.Count - 2))
                    {
                        nextPoint.slope = Math.Round(slope2 * 100, 3);

                    }

                    if (currentPoint.radius != 0)
                    {
                        double SstationGradPT1 = currentPoint.station - currentPoint.tangentLength;
                        double SstationGradPT2 = currentPoint.station + currentPoint.tangentLength;
                        double slope = (slope1 * currentPoint.radius) / 100;

                        double heightGradPT1 = 0;
                        // The curve ends lie on the grade lines, so their heights follow from the
                        // point height, the slopes and the tangent length.
                        heightGradPT1 = currentPoint.height - slope1 * currentPoint.tangentLength;

                        double heightGradPT2 = 0;
                        heightGradPT2 = currentPoint.height + slope2 * currentPoint.tangentLength;

                        topStation = 0;
                        topHeight = 0;

                        // A top point exists only where the grade changes sign. It lies |s·R| from
                        // the curve end on the flatter side, where s is that side's slope.
                        // Example: station 100, height 102, slopes 0.02 and −0.01, radius −1000,
                        // tangent length 15. This gives d = 10 and top station 115 − 10 = 105. The
                        // height is 101.85 + 0.1 − 0.05 = 101.9.
                        if( (slope1 < 0 && slope2 > 0) || (slope1 > 0 && slope2 < 0) )
                        {
                            //Schnitt der Tangeten zur Ermitlung des Hochpunktes der beiden Tangenten bestimmen
                            if(slope1 == slope2)
                            {
                                topStation = currentPoint.station;
                            }
                            else if (Math.Abs(slope1) > Math.Abs(slope2))
                            {
                                distanceToApex = Math.Abs(slope2 * currentPoint.radius);
                                topStation = SstationGradPT2 - distanceToApex;
                                deltaSlope = heightGradPT2 - (slope2 * distanceToApex);
                                topHeight = deltaSlope + ((distanceToApex * distanceToApex) / (2 * currentPoint.radius));
                            }
                            else
                            {
                                distanceToApex = Math.Abs(slope1 * currentPoint.radius);
                                topStation = SstationGradPT1 + distanceToApex;
                                deltaSlope = heightGradPT1 + (slope1 * distanceToApex);
                                topHeight = deltaSlope + ((distanceToApex * distanceToApex) / (2 * currentPoint.radius));
                            }
                        }

                        // A zero in either value is read as no top point. Slopes of equal sign
                        // therefore leave both fields NaN, and so does a real top exactly at
                        // station or height 0.
                        if (topStation != 0 &&  topHeight != 0)
                        {
                            currentPoint.topStation = Math.Round(topStation, 3);
                            currentPoint.topHeight = Math.Round(topHeight, 3);
                        }
                        else
                        {
                            currentPoint.topStation = double.NaN;
                            currentPoint.topHeight = double.NaN;
                        }

                        currentPoint.startStationTangent = Math.Round(SstationGradPT1, 3);
                        currentPoint.endStationTangent = Math.Round(SstationGradPT2, 3);
                    }
                    else
                    {
                        currentPoint.startStationTangent = double.NaN;
                        currentPoint.endStationTangent = double.NaN;
                        currentPoint.topStation = double.NaN;
                        currentPoint.topHeight = double.NaN;
                        currentPoint.endHeightTangent = double.NaN;
                        currentPoint.startHeightTangent = double.NaN;
                    }
                }
                catch (Exception ex)
                {
                    // Errors here are shown in a message box and not rethrown, so callers such as
                    // testGradianData carry on as if the point had succeeded.
                    garvotorMessageBox.ShowMessage(ex.Message, "Gradientenberechnung", null);
                }
            }


            /// <summary>
            /// Builds drawing points for a point and its neighbours: x is the station and y the
            /// height times verticalScaleFactor, with the top variants adding offsetY. Neighbours
            /// outside the list stay null, and with fewer than two points every output stays null.
            /// </summary>
            private void calculateDrawPoints(int currentIndex, out GeoPoint previousPoint,
                                                     out GeoPoint currentPoint,
                                                     out GeoPoint nextPoint, out GeoPoint topPreviousPoint,
                                                     out GeoPoint topCurrentPoint, out GeoPoint topNextPoint)
            {
                previousPoint = null;
                currentPoint = null;
                nextPoint = null;

                topPreviousPoint = null;
                topCurrentPoint = null;
                topNextPoint = null;
                int actIndex = currentIndex;

                if (pointList.Count > 1)
                {
                    if (actIndex != 0)
                    {
                        previousPoint = new GeoPoint(pointList[actIndex - 1].station, pointList[actIndex - 1].height * verticalScaleFactor);
                        topPreviousPoint = new GeoPoint(pointList[actIndex - 1].station, pointList[actIndex - 1].height * verticalScaleFactor + offsetY);
                    }
                    currentPoint = new GeoPoint(pointList[actIndex].station, pointList[actIndex].height * verticalScaleFactor);
                    topCurrentPoint = new GeoPoint(pointList[actIndex].station, pointList[actIndex].height * verticalScaleFactor + offsetY);

                    if (actIndex != pointList.Count - 1)
                    {
                        nextPoint = new GeoPoint(pointList[actIndex + 1].station, pointList[actIndex + 1].height * verticalScaleFactor);
                        topNextPoint = new GeoPoint(pointList[actIndex + 1].station, pointList[actIndex + 1].height * verticalScaleFactor + offsetY);
                    }
                }

            }

            /// <summary>
            /// Erzeugt eine Kopie von sich selbst.
            /// </summary>
            public Data.AxisGradient CreateCopy()
            {
                // Points are copied one by one with their own CreateCopy. The fresh GUID from the
                // constructor is then replaced by the source's, so original and copy share one ID.
                // Drawing state such as the flag radii is not copied.
                Data.AxisGradient newGradient = new Data.AxisGradient();

                for (int i = 0; i < this.PointList.Count; i++)
                {
                    newGradient.PointList.Add(this.PointList[i].CreateCopy());
                }

                newGradient.GradientID = this.GradientID;
                newGradient.GradientName = this.GradientName;
                newGradient.GradientDescription = this.GradientDescription;
                newGradient.IsRadiusModus = this.IsRadiusModus;

                return newGradient;
            }

            #endregion

            #region Datenmodell

            private Guid gradientID;

            /// <summary>
            /// Points are kept in list order; the curve calculations only process the inner points
            /// between the first and the last.
            /// </summary>
            private List<AxisGradiantPoint> pointList = new List<AxisGradiantPoint>();

            /// <summary>
            /// Name der angezeigt wird
            /// </summary>
            private string gradientName = "";

            /// <summary>
            /// Erläuterung der Gradiente
            /// </summary>
            private string gradientDescription = "";

            /// <summary>
            /// Radius mode by default, so a new gradient takes the stored radius and computes
            /// tangent lengths.
            /// </summary>
            private bool isRadiusModus = true;

            #endregion

            #region Darstellung

            public bool drawObject(localDisplayList GL)
            {
                // Returns false when there are fewer than two points or when any point failed to
                // draw.
                return this.drawMe(GL);
            }

            /// <summary>
            /// Written by drawCurrentStation before each symbol and read by drawSymbol, so the two
            /// must run in that order.
            /// </summary>
            private double symbolWidth = 0.1;

            /// <summary>
            /// Symbol radius for each point index from the last drawMe call. It is cleared at the
            /// start of each drawMe and read both by later points and by HighlightStation.
            /// </summary>
            private Dictionary<int, double> flagRadiusDictionary = new Dictionary<int, double>();

            /// <summary>
            /// Heights are multiplied by this for drawing, while stations stay unscaled; curve
            /// radii are divided by it.
            /// </summary>
            private double verticalScaleFactor = 10;

            /// <summary>
            /// Vertical shift of the upper copy of the grade line, which carries the slope labels
            /// and station symbols.
            /// </summary>
            private double offsetY = 20;

            private bool drawMe(localDisplayList GL)
            {
                bool returnValue = true;
                GeoTool geoTool = new GeoTool();

                GeoPoint previousPoint = new GeoPoint();
                GeoPoint currentPoint = new GeoPoint();
                GeoPoint nextPoint = new GeoPoint();
                GeoPoint topPreviousPoint = new GeoPoint();
                GeoPoint topCurrentPoint = new GeoPoint();
                GeoPoint topNextPoint = new GeoPoint();
                GeoPoint gradPoint1 = new GeoPoint();
                GeoPoint gradPoint2 = new GeoPoint();
                GeoPoint3D actArcCenter = new GeoPoint3D();

                double lastSlope = 0;
                double nextSlope = 0;
                string slopeValue = "";
                double previousXDiff = 0;
                double xDiff = 0;
                double previousTotalDistance = 0;
                double totalDistance = 0;
                double defaultRadius = 2; //Höhe des Halbkreisbogens unterhalb des Stationspunktes.
                double radiusForNextPoint = 0;

                GL.AddAdaptiveModesOff();
                GL.AddBorderFillModes(true, false);
                GL.AddColorDef(Color.Black, Color.Black);
                this.flagRadiusDictionary.Clear();

                if (pointList.Count > 1)
                {
                    for (int i = 0; i < pointList.Count; i++)
                    {
                        try
                        {
                            calculateDrawPoints(i, out previousPoint, out currentPoint, out nextPoint, out topPreviousPoint, out topCurrentPoint, out topNextPoint);

                            // Saves the previous segment's measures before calculateDynamicRadius
                            // overwrites them for the outgoing segment; the last point measures no
                            // new segment.
                            previousXDiff = xDiff;
                            previousTotalDistance = totalDistance;
                            radiusForNextPoint = defaultRadius;

                            // The first point has no incoming segment, so only its outgoing
                            // direction and a flag radius from the first segment are used.
                            if (i == 0)
                            {
                                nextSlope = geoTool.PointDirection(topCurrentPoint, topNextPoint);

                                radiusForNextPoint = calculateDynamicRadius(geoTool, topCurrentPoint, topNextPoint, defaultRadius, out xDiff, out totalDistance);

                                GL.AddLineWidth(0.10);
                                displayObjectLine3D do4 = GL.AddLine2D(currentPoint.X, currentPoint.Y, topCurrentPoint.X, topCurrentPoint.Y + radiusForNextPoint);

                                this.drawCurrentStation(GL, i, topCurrentPoint, 0, nextSlope, radiusForNextPoint);
                            }
                            else
                            {
                                lastSlope = geoTool.PointDirection(topPreviousPoint, topCurrentPoint);
                                if (i != pointList.Count - 1)
                                {
                                    nextSlope = geoTool.PointDirection(topCurrentPoint, topNextPoint);
                                    radiusForNextPoint = calculateDynamicRadius(geoTool, topCurrentPoint, topNextPoint, defaultRadius, out xDiff, out totalDistance);
                                }
                                else
                                {
                                    nextSlope = 0;
                                }

                                // The flag radius is also limited by the room left on the incoming
                                // segment after the previous point's flag, and the smaller value
                                // wins. If the previous point failed before its entry was added,
                                // this lookup throws and this point is skipped as well.
                                double radiusFromBefore = calculateDynamicRadius(defaultRadius, previousXDiff, previousTotalDistance, flagRadiusDictionary[i - 1]);
                                if (radiusFromBefore < radiusForNextPoint)
                                {
                                    radiusForNextPoint = radiusFromBefore;
                                }

                                // Green is the plain scaled grade line; black is the shifted copy
                                // that carries the slope in percent as text.
                                GL.AddColorDef(Color.Green, Color.LightGray);
                                GL.AddLineWidth(0.10);
                                displayObjectLine3D do3 = GL.AddLine2D(previousPoint.X, previousPoint.Y, currentPoint.X, currentPoint.Y);
                                
                                GL.AddColorDef(Color.Black, Color.Black);
                                displayObjectLine3D do2 = GL.AddLine2D(topPreviousPoint.X, topPreviousPoint.Y, topCurrentPoint.X, topCurrentPoint.Y);
                            
                                slopeValue = this.pointList[i].slope.ToString() + " %";
                                GL.AddTextOnLine2D(slopeValue, topPreviousPoint, topCurrentPoint, 0.75, 8, false, false, true, true);

                                GL.AddLineWidth(0.10);
                                GL.AddLine2D(currentPoint.X, currentPoint.Y, topCurrentPoint.X, topCurrentPoint.Y + radiusForNextPoint);

                                this.drawCurrentStation(GL, i, topCurrentPoint, lastSlope, nextSlope, radiusForNextPoint);
                            }

                            // Each index is added once per draw; the Clear at the start keeps Add
                            // from meeting a duplicate key.
                            this.flagRadiusDictionary.Add(i, radiusForNextPoint);

                            // A rounded vertex is drawn as a red arc tangent to both grade
                            // segments, between the scaled curve start and end. Its radius is
                            // divided by the vertical scale and negated.
                            if (this.pointList[i].radius != 0)
                            {
                                gradPoint1 = new GeoPoint(this.pointList[i].startStationTangent, this.pointList[i].startHeightTangent * this.verticalScaleFactor);
                                gradPoint2 = new GeoPoint(this.pointList[i].endStationTangent, this.pointList[i].endHeightTangent * this.verticalScaleFactor);
                                GL.AddBorderFillModes(true, false);

                                GL.AddColorDef(Color.Red, Color.LightGray);
                                GL.AddLineWidth(0.15);

                                GeoArc actArc = new GeoArc();
                                actArc.CreateTangential(gradPoint1, currentPoint, currentPoint, gradPoint2, this.pointList[i].radius / this.verticalScaleFactor * (-1));

                                displayObjectArc2D do5 = GL.AddArc2D(actArc);

                            }
                        }
                        catch
                        {
                            // A failing point marks the whole drawing as failed, but the loop goes
                            // on with the next point.
                            returnValue = false;
                        }
                    }
                }
                else
                {
                    returnValue = false;
                }

                return returnValue;
            }

            /// <summary>
            /// Measures the horizontal difference and the straight distance between two top points,
            /// then passes half of xDiff as tempRadius.
            /// </summary>
            private double calculateDynamicRadius(GeoTool geoTool, GeoPoint point1, GeoPoint point2, double defaultRadius, out double xDiff, out double totalDistance)
            {
                xDiff = geoTool.Diff(point1.X, point2.X);
                totalDistance = geoTool.PointDistance(point1, point2);

                return calculateDynamicRadius(defaultRadius, xDiff, totalDistance, (xDiff / 2));
            }

            /// <summary>
            /// Keeps defaultRadius when xDiff is at least twice it. Otherwise it returns xDiff −
            /// tempRadius, or xDiff when totalDistance reaches xDiff + tempRadius. Example with
            /// defaultRadius 2, xDiff 3 and tempRadius 1.5: the result is 1.5, or 3 if
            /// totalDistance is at least 4.5. With xDiff 5 it is 2.
            /// </summary>
            private double calculateDynamicRadius(double defaultRadius, double xDiff, double totalDistance, double tempRadius)
            {
                double returnValue = defaultRadius;

                if (xDiff < (defaultRadius * 2))
                {
                    returnValue = xDiff - tempRadius;

                    if (totalDistance >= xDiff + tempRadius)
                    {
                        returnValue = xDiff;
                    }
                }

                return returnValue;
            }



            /// <summary>
            /// Draws a circle of the given radius at the top point, the filled symbol inside it,
            /// and the point's description 5.5 units above. Highlighting switches the colour to red
            /// and the shared symbolWidth to 0.15, which drawSymbol then uses.
            /// </summary>
            private void drawCurrentStation(localDisplayList GL, int currentIndex, GeoPoint stationPoint, double lastSlope, double nextSlope, double radius = 2, bool highlightStation = false)
            {
                GL.AddAdaptiveModesOff();
                GL.AddLineWidth(0.10);
                if (highlightStation)
                {
                    GL.AddColorDef(Color.Red, Color.Red);
                    symbolWidth = 0.15;
                }
                else
                {
                    GL.AddColorDef(Color.Black, Color.Black);
                    symbolWidth = 0.1;
                }

                GL.AddBorderFillModes(true, false);
                GL.AddCircle2D(stationPoint.X, stationPoint.Y, radius, symbolWidth);

                this.drawSymbol(GL, stationPoint.X, stationPoint.Y, radius, lastSlope, nextSlope);

                GL.AddText2D(this.pointList[currentIndex].description, stationPoint.X, stationPoint.Y + 5.5, 3d);
            }

            /// <summary>
            /// Builds two closed, filled shapes. One goes from the centre to the point |r| below,
            /// arcs to a point right at angle s2, and returns to the centre. The other goes to the
            /// point above, arcs to a point left at angle s1, and returns. The angles go into
            /// Math.Cos and Math.Sin, so they are taken as radians.
            /// </summary>
            private void drawSymbol(localDisplayList LDL, double x, double y, double r, double s1, double s2)
            {
                GeoConnectedCurve gv1 = new GeoConnectedCurve();
                GeoConnectedCurve gv2 = new GeoConnectedCurve();

                GeoPoint ScenterPoint = new GeoPoint();
                GeoPoint Spoint1 = new GeoPoint();
                GeoPoint Spoint2 = new GeoPoint();
                GeoPoint Spoint3 = new GeoPoint();
                GeoPoint Spoint4 = new GeoPoint();

                // Negating r flips the arcs' radius sign and the y offsets of the side points; the
                // upper and lower points use |r| and are unaffected.
                r = r * -1;

                ScenterPoint.X = x;
                ScenterPoint.Y = y;

                Spoint2.X = x;
                Spoint2.Y = y + Math.Abs(r);

                Spoint1.X = x;
                Spoint1.Y = y - Math.Abs(r);

                Spoint3.X = x - Math.Abs(r * Math.Cos(s1));
                Spoint3.Y = y + r * Math.Sin(s1);

                Spoint4.X = x + Math.Abs(r * Math.Cos(s2));
                Spoint4.Y = y - r * Math.Sin(s2);


                gv1.AddCurvesAddLine(ScenterPoint, Spoint1);
                gv1.AddCurvesAddArc(Spoint1, Spoint4, r);
                gv1.AddCurvesAddLine(Spoint4, ScenterPoint);

                gv2.AddCurvesAddLine(ScenterPoint, Spoint2);
                gv2.AddCurvesAddArc(Spoint2, Spoint3, r);
                gv2.AddCurvesAddLine(Spoint3, ScenterPoint);


                LDL.AddBorderFillModes(true, true);
                
                LDL.AddConnectedCurve2D(gv1, symbolWidth);
                LDL.AddConnectedCurve2D(gv2, symbolWidth);
            }

            /// <summary>
            /// Returns a square of side 2·zoomWidthHalf centred on the point's top position; index
            /// must be a valid list index.
            /// </summary>
            public GeoExtents GetCurrentExtends(int index, double zoomWidthHalf)
            {
                GeoExtents ext = new GeoExtents();
                GeoPoint gradPoint = new GeoPoint();

                gradPoint.X = this.PointList[index].station;
                gradPoint.Y = this.PointList[index].height * this.verticalScaleFactor + offsetY;
                ext.MinPoint = new GeoPoint(gradPoint.X - zoomWidthHalf, gradPoint.Y - zoomWidthHalf);
                ext.MaxPoint = new GeoPoint(gradPoint.X + zoomWidthHalf, gradPoint.Y + zoomWidthHalf);

                return ext;
            }

            /// <summary>
            /// Dient zur Hervorhebung des gewählten Stationspunktes.
            /// </summary>
            public void HighlightStation(localDisplayList GL, int highlightIndex)
            {
                // Draws only this one station symbol again, in red. It uses the flag radius from
                // the last drawMe call, or 2 when that point has not been drawn. Out-of-range
                // indices and lists with fewer than two points add no symbol.
                GeoTool geoTool = new GeoTool();

                GeoPoint previousPoint = new GeoPoint();
                GeoPoint currentPoint = new GeoPoint();
                GeoPoint nextPoint = new GeoPoint();
                GeoPoint topPreviousPoint = new GeoPoint();
                GeoPoint topCurrentPoint = new GeoPoint();
                GeoPoint topNextPoint = new GeoPoint();

                double lastSlope = 0;
                double nextSlope = 0;
                double radiusForNextPoint = 2; //Höhe des Halbkreisbogens unterhalb des Stationspunktes.

                GL.AddAdaptiveModesOff();

                if (pointList.Count > 1)
                {
                    if (highlightIndex >= 0 && highlightIndex < pointList.Count)
                    {
                        calculateDrawPoints(highlightIndex, out previousPoint, out currentPoint, out nextPoint, out topPreviousPoint, out topCurrentPoint, out topNextPoint);

                        if (highlightIndex != 0)
                        {
                            lastSlope = geoTool.PointDirection(topPreviousPoint, topCurrentPoint);
                        }

                        if (highlightIndex != pointList.Count - 1)
                        {
                            nextSlope = geoTool.PointDirection(topCurrentPoint, topNextPoint);
                        }

                        if (this.flagRadiusDictionary.ContainsKey(highlightIndex))
                        {
                            radiusForNextPoint = this.flagRadiusDictionary[highlightIndex];
                        }

                        drawCurrentStation(GL, highlightIndex, topCurrentPoint, lastSlope, nextSlope, radiusForNextPoint, true);
                    }
                }
            }

            #endregion
        }
    }
}
