/*
 * Works on groups of named lines to find or build a closed border. TC_testGroup picks the border
 * of a group: the only closed line, or the closed line with the largest absolute 2D area.
 * Optionally it rejects that line when it has an overhang. TC_closeBorder joins two open lines
 * into one closed border. It first orients the second line against the first. It can insert, into
 * each gap between the lines, endpoints of the group's other lines that lie near that gap, sorted
 * by distance along it. Both classes are used through a locked static _Instance property.
 */
using System;
using System.Collections.Generic;

using System.Linq;

using GeometrieManager;
using solsaBex;
using zendaZa.torvaRel;
using torvaRel;

namespace ixderen.LineDataFunctions
{
    public class TC_testGroup
    {
        private TC_testGroup() { }
        private static TC_testGroup _instance = new TC_testGroup();
        private static readonly object padlock = new object();
        /// <summary>
        /// Every access takes the lock. The field is set at type initialisation and not reset here,
        /// so the null branch is only a fallback.
        /// </summary>
        public static TC_testGroup _Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new TC_testGroup();
                    }

                    return _instance;
                }
            }
        }
        /// <summary>
        /// Reports only whether a border can be chosen: the selected line goes into a throwaway
        /// object and no overhang test runs.
        /// </summary>
        public bool hasGroupBorder(CommonDataLineGroupInternal selectedGroup)
        {
            CommonDataNamedLine v = new CommonDataNamedLine();
            string mssg;

            return extractBorder(selectedGroup, ref v, false, out mssg);
        }

        /// <summary>
        /// On success selectedLine holds the border and mssg is empty. On failure mssg says why.
        /// When the overhang test fails, selectedLine has already been overwritten.
        /// </summary>
        public bool extractBorder(CommonDataLineGroupInternal selectedGroup, ref CommonDataNamedLine selectedLine, bool testOverhang, out string mssg)
        {
            mssg = "";
            List<CommonDataNamedLine> closedList = new List<CommonDataNamedLine>();
            foreach (var v in selectedGroup.LineList)
            {
                if (v.IsClosed())
                {
                    closedList.Add(v);
                }
            }

            if (closedList.Count == 0)
            {
                mssg = "No closed line inside group";
                return false;
            }
            else if (closedList.Count == 1)
            {
                selectedLine = closedList[0];
            }
            else
            {
                // find biggest area
                int markX = -1;
                // The areas are absolute values, so the first valid area always beats this
                // starting value.
                double oldArea = -999;
                double currArea = -999;

                for (int n = 0; n < closedList.Count; n++)
                {
                    currArea = Math.Abs(closedList[n].CreateArcPolyline3D(5, 0.02, false).CalculateArea2D());
                    // Strict comparison keeps the first of equal areas: with areas 4, 9, 9 the
                    // line at index 1 wins.
                    if (currArea > oldArea)
                    {
                        oldArea = currArea;
                        markX = n;
                    }
                }

                // This branch is reached only if no area passed the comparison, for example when
                // every area is NaN.
                if (markX == -1)
                {
                    mssg = "Biggest Area cannot evaluated";
                    return false;
                }
                selectedLine = closedList[markX];
            }

            if (testOverhang)
            {
                if (selectedLine.hasOverHang(out mssg))
                {
                    return false;
                }
            }
            return true;
        }



    }
    public class TC_closeBorder
    {
        /// <summary>
        /// Largest distance, as reported by CheckPointOnLineDistance, at which an inner-line
        /// endpoint still counts as lying on a gap between the two lines.
        /// </summary>
        double sideTolerance = 0.15;

        private TC_closeBorder() { }
        private static TC_closeBorder _instance = new TC_closeBorder();
        private static readonly object padlock = new object();
        public static TC_closeBorder _Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new TC_closeBorder();
                    }

                    return _instance;
                }
            }
        }

        /// <summary>
        /// The border is line one, then the optional gap points, then line two (possibly reversed),
        /// then the gap points back to line one's start; Close is called last.
        /// </summary>
        public bool closeBorderByLines(ref CommonDataLineGroupInternal selectedGroup, CommonDataNamedLine selectedLineOne, CommonDataNamedLine selectedLineTwo, bool includeInner, out CommonDataNamedLine newBorder, out string errMssg)
        {
            errMssg = "";
            newBorder = new CommonDataNamedLine();
            if (!testAndReverse(ref selectedLineOne, ref selectedLineTwo, out errMssg))
            {
                return false;
            }

            List<CommonDataNamedLine> innerLineList = null;
            if (selectedGroup != null)
            {
                // Inner lines are gathered only when the group has lines besides the two selected
                // ones, which are excluded by Equals.
                if (selectedGroup.LineList.Count > 2)
                {
                    innerLineList = new List<CommonDataNamedLine>();
                    foreach (var v in selectedGroup.LineList)
                    {
                        if (!v.Equals(selectedLineOne))
                        {
                            if (!v.Equals(selectedLineTwo))
                            {
                                innerLineList.Add(v);
                            }
                        }
                    }
                }
            }

            newBorder.VertexList.AddRange(selectedLineOne.VertexList);

            CommonDataLineVertex firstPoint;
            CommonDataLineVertex lastPoint;
            List<bufferPoint> innerPoints;

            // This gap runs from the end of line one to the start of line two, which
            // testAndReverse has oriented to follow on from it.
            if (innerLineList != null && includeInner)
            {
                firstPoint = selectedLineOne.GetLastVertex();
                lastPoint = selectedLineTwo.GetFirstVertex();
                innerPoints = findEndPoints(innerLineList, firstPoint, lastPoint);
                if (innerPoints != null)
                {
                    foreach (var v in innerPoints)
                    {
                        newBorder.VertexList.Add(v.innerPoint);
                    }
                }
            }
            
            newBorder.VertexList.AddRange(selectedLineTwo.VertexList);
            // This second gap runs from the end of line two back to the start of line one, closing
            // the loop.
            if (innerLineList != null && includeInner)
            {
                firstPoint = selectedLineTwo.GetLastVertex();
                lastPoint = selectedLineOne.GetFirstVertex();
                innerPoints = findEndPoints(innerLineList, firstPoint, lastPoint);

                foreach (var v in innerPoints)
                {
                    newBorder.VertexList.Add(v.innerPoint);
                }
            }

            newBorder.Name = "Close_" + selectedLineOne.Name + " + " + selectedLineTwo.Name;
            newBorder.Close();

            return true;
            
        }

        /// <summary>
        /// Both endpoints of each inner line are tested on their own, so an inner line may add
        /// zero, one or two points.
        /// </summary>
        private List<bufferPoint> findEndPoints(List<CommonDataNamedLine> innerLineList, CommonDataLineVertex startP, CommonDataLineVertex endP)
        {
            List<bufferPoint> tempList = new List<bufferPoint>();

            foreach (var v in innerLineList)
            {
                testPoint(ref tempList, startP, endP, v.VertexList[0]);
                testPoint(ref tempList, startP, endP, v.VertexList.Last());
            }

            // Sorting by station, the distance from startP, lists the points in order along the
            // gap, from startP toward endP.
            tempList.Sort();
            return tempList;
        }

        private void testPoint(ref List<bufferPoint> tempList, CommonDataLineVertex startP, CommonDataLineVertex endP, CommonDataLineVertex testP)
        {
            bufferPoint oPoint = null;
            GeometrieManager.GeoPoint checkPointOnLine = new GeoPoint();
            double checkPointOnLineDistance = 0;

            // Endpoints within 0.0011 of either gap end are skipped, since those ends are already
            // in the border.
            if (GeoTool.Get().PointDistance(startP, testP) < 0.0011)
            {
                return;
            }
            if (GeoTool.Get().PointDistance(endP, testP) < 0.0011)
            {
                return;
            }

            GeoTool.MeetPointDef res = GeoTool.Get().CheckPointOnLineDistance(startP, endP, testP, ref checkPointOnLine, out checkPointOnLineDistance);

            if (checkPointOnLineDistance < sideTolerance)
            {
                oPoint = new bufferPoint(testP);
                // The station is the straight distance from the gap start, not the distance along
                // the segment.
                oPoint.station = GeoTool.Get().PointDistance(testP, startP);
                tempList.Add(oPoint);
            }
        }

        /// <summary>
        /// Rejects lines with fewer than two vertices. It reverses line two when its first vertex
        /// is nearer to line one's first vertex than its last vertex is.
        /// </summary>
        private bool testAndReverse(ref CommonDataNamedLine selectedLineOne, ref CommonDataNamedLine selectedLineTwo, out string errMssg)
        {
            errMssg = "";
            if (selectedLineOne.VertexList.Count< 2)
            {
                errMssg = "lineOne has less than 2 vertices";
                return false;
            }
            if (selectedLineTwo.VertexList.Count < 2)
            {
                errMssg = "lineTwo has less than 2 vertices";
                return false;
            }
            double d0 = GeoTool.Get().PointDistance(selectedLineOne.VertexList[0], selectedLineTwo.VertexList[0]);
            double d0e = GeoTool.Get().PointDistance(selectedLineOne.VertexList[0], selectedLineTwo.VertexList.Last());
            // Example: line one starts at (0,0), and line two has first vertex (0,1) and last
            // vertex (10,1). Then d0 = 1 and d0e is about 10, so line two is reversed and runs
            // from (10,1) back toward line one's start.
            if (d0 < d0e)
            {
                selectedLineTwo.Reverse();
            }
            return true;
        }
    }

    public class bufferPoint : IComparable<bufferPoint>
    {
        public CommonDataLineVertex innerPoint = null;
        public double station = 0;

        public bufferPoint(CommonDataLineVertex iPoint)
        {
            innerPoint = iPoint;
        }

        /// <summary>
        /// Orders ascending by station and returns 0 for equal stations. List.Sort is not stable,
        /// so points at equal distance may end up in either order.
        /// </summary>
        public int CompareTo(bufferPoint other)
        {
            int erg = 0;
            if (this.station < other.station)
            {
                erg = -1;
            }
            else if (this.station > other.station)
            {
                erg = 1;
            }
            return erg;
        }
    }
}
