/*
 * Provides shared line-data helpers through the single instance exposed as _Instance. They rebuild
 * the project tree node for line groups, lengthen lines and axes far past their ends, pick an
 * intersection point, turn points into stations and stations into points, and split arrays at
 * divider elements. The interpolation tool relies on the station and extended-line methods, and a
 * failed station lookup yields 0 rather than an error. CurrentRootNode is the only instance state
 * and is set by RefreshNodeData.
 */
using GeometrieManager;
using static dalnoRix.EQPAxisTool;
using torvaRel;
using solsaBex;
using lorlaZa;
using caltaBex;
using fennoNor.Extensions.Generic;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixderen.LineDataFunctions
{
    public class baseModuleLineTool
    {
        public CommonDataObjectNode CurrentRootNode;

        private baseModuleLineTool() { }
        private static baseModuleLineTool _instance = new baseModuleLineTool();
        public static baseModuleLineTool _Instance { get { return _instance; } }

        /// <summary>
        /// Rebinds the "Line data" node to the current project's line source and rebuilds its
        /// children: one node per line group, with both the draw buffer visibility and the node
        /// visibility taken from IsActive, and each group passed to AddBufferedObject. The
        /// completion callback and the full redraw run only after all children are added.
        /// </summary>
        public void RefreshNodeData()
        {
            CommonDataLineSource lineSource = projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
            CurrentRootNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("Line data");
            CurrentRootNode.DisplayType = "Line data";
            CurrentRootNode.DisplayName = "Line data";
            CurrentRootNode.InternalObject = lineSource;
            // Clearing first keeps groups from being listed twice when this runs again.
            CurrentRootNode.SubObjectList.Clear();
            foreach (CommonDataLineGroupInternal lineGroup in lineSource.LineGroupList)
            {
                lineGroup.GetDrawDataBuffer().SetVisibility(lineGroup.IsActive);
                baseModuleInterface._Instance.GC.AddBufferedObject(lineGroup);
                CommonDataObjectNode objectNode = new CommonDataObjectNode();
                objectNode.DisplayType = "LineGroup";
                objectNode.DisplayName = lineGroup.Name;
                objectNode.InternalObject = lineGroup;
                objectNode.IsVisible = lineGroup.IsActive;
                CurrentRootNode.AddSubNode(objectNode);
            }
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            projectManagermentInterface._Instance.GraphicConnection.RedrawAll();
        }

        /// <summary>
        /// For callers that need no polyline; the polyline allocated here is overwritten by the out
        /// parameter and discarded.
        /// </summary>
        public CommonDataNamedLine GetExtendedLine(CommonDataNamedLine line)
        {
            GeoObjectPolyline polyline3D = new GeoObjectPolyline();
            return GetExtendedLine(line, out polyline3D);
        }
        /// <summary>
        /// Builds a new line from the arc-approximated 3D polyline. An open line is lengthened by
        /// 999999999.0 at both ends so points beyond its ends still project onto it, while a closed
        /// one keeps its length. The out polyline is the matching 2D polyline, extended the same
        /// way.
        /// </summary>
        public CommonDataNamedLine GetExtendedLine(CommonDataNamedLine line, out GeoObjectPolyline polyline)
        {
            CommonDataNamedLine extendedLine = new CommonDataNamedLine();
            GeoObjectPolyline3D polyline3D = line.CreateArcPolyline3D(1, 0.02);
            polyline = polyline3D.Create2DPolyline();
            if(!polyline.isClosed())
            {
                polyline3D.ChangeLength(999999999.0, 999999999.0);
                polyline.ChangeLength(999999999.0, 999999999.0);
            }
            extendedLine.AddPolyline3D(polyline3D);
            return extendedLine;
        }

        public EQPTAxisDef GetExtendedAxis(EQPTAxisDef axis)
        {
            return GetExtendedAxis(axis, 999999999.0, 999999999.0);
        }

        /// <summary>
        /// Lengthens the axis curve by startOffset before it and endOffset after it and builds a
        /// fresh axis from the result; an axis without stations is treated as starting at 0.
        /// </summary>
        public EQPTAxisDef GetExtendedAxis(EQPTAxisDef axis, double startOffset, double endOffset)
        {
            GeoConnectedCurve conCurve = axis.createDrawingConnectedCurve(-1, null);
            conCurve.ChangeLength(startOffset, endOffset);
            double startStation = axis.AxisStations.Count > 0 ? axis.GetStartStation() : 0.0;
            EQPTAxisDef extendedAxis = new EQPTAxisDef();
            CommonDataNamedLine extendedLine = new CommonDataNamedLine();
            extendedLine.CreateByConnectedCurve(conCurve);
            // The start is lowered by startOffset, the length added before the old start, so the
            // old start point keeps its station. Example: a start of 100 with an offset of 50
            // makes the extended axis begin at 50.
            extendedLine.AddLineDataToAxis(extendedAxis, startStation - startOffset);
            return extendedAxis;
        }

        public GeoPoint GetClosestCutPoint(GeoCurve curve1, GeoCurve curve2, InterfacePointBase referencePoint)
        {
            return GetClosestCutPoint(curve1, curve2, referencePoint, null);
        }

        /// <summary>
        /// Collects the absolute intersection points of both curves and returns the one closest to
        /// referencePoint1, or the one with the smallest sum of distances when referencePoint2 is
        /// also given; on a tie the earlier point is kept. Without referencePoint1 the first
        /// intersection is returned, and null comes back when there is none or Perform fails.
        /// </summary>
        public GeoPoint GetClosestCutPoint(GeoCurve curve1, GeoCurve curve2, InterfacePointBase referencePoint1, InterfacePointBase referencePoint2)
        {
            GeoPoint closestCutPoint = null;
            List<GeoPoint> cutPointList = new List<GeoPoint>();
            GeoToolIntersection geoToolIntersection = new GeoToolIntersection();
            geoToolIntersection.SetData(curve1, curve2);
            geoToolIntersection.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
            if (geoToolIntersection.Perform())
            {
                for (int index = 0; index < geoToolIntersection.GetCutCount(); index++)
                {
                    cutPointList.Add((GeoPoint)geoToolIntersection.GetCutPoint(index));
                }
            }
            if (referencePoint1 != null)
            {
                double minDistance = Double.MaxValue;
                foreach (GeoPoint curPoint in cutPointList)
                {
                    double curDistance = GeoTool.Get().PointDistance(referencePoint1, curPoint);
                    if (referencePoint2 != null) curDistance += GeoTool.Get().PointDistance(referencePoint2, curPoint);
                    if (curDistance < minDistance)
                    {
                        minDistance = curDistance;
                        closestCutPoint = curPoint;
                    }

                }
            }
            else
            {
                if (cutPointList.Count > 0) closestCutPoint = cutPointList[0];
            }
            return closestCutPoint;
        }

        /// <summary>
        /// Returns null for a null line and otherwise a fresh axis on each call, so callers that
        /// want reuse must keep it.
        /// </summary>
        public EQPTAxisDef GetAxisDef(CommonDataNamedLine line)
        {
            if (line == null) return null;
            EQPTAxisDef axisDef = new EQPTAxisDef();
            line.AddLineDataToAxis(axisDef);
            return axisDef;
        }

        public double GetStation(CommonDataNamedLine line, EQPTAxisDef axisDef, int pointIndex)
        {
            GeoPoint point = new GeoPoint();
            // For the last vertex of a closed line, the station is measured at a point 0.001 from
            // that vertex toward the previous polyline point, and 0.001 is added back, so the
            // value is taken from the end side of the axis. All other vertices use their own
            // position.
            if (line.IsClosed())
            {
                if (pointIndex == line.VertexList.Count - 1)
                {
                    GeoObjectPolyline extendPolyline = line.CreateArcPolyline3D(1, 0.02).Create2DPolyline();
                    double angle = GeoTool.Get().PointDirection(extendPolyline.PL[extendPolyline.PL.Count - 1], extendPolyline.PL[extendPolyline.PL.Count - 2]);
                    bool success = GeoTool.Get().CalculatePointVector(line.VertexList[pointIndex], 0.001, angle, ref point);
                    return GetStation(axisDef, point) + 0.001;
                }
            }
            point = new GeoPoint(line.VertexList[pointIndex]);
            return GetStation(axisDef, point);
        }

        public double GetStation(CommonDataNamedLine line, InterfacePointBase point)
        {
            EQPTAxisDef axisDef = new EQPTAxisDef();
            line.AddLineDataToAxis(axisDef);
            return GetStation(axisDef, point);
        }

        /// <summary>
        /// Returns 0 both for a null axis and when no station is found, so a 0 result does not by
        /// itself mean the point lies at station 0.
        /// </summary>
        public double GetStation(EQPTAxisDef axisDef, InterfacePointBase point)
        {
            if (axisDef == null) return 0;
            double station = 0;
            GeoTool.SideDef side = default(GeoTool.SideDef);
            bool stationFound = axisDef.GetStationByPoint(point, out station, out side);
            if (!stationFound) return 0;
            return station;
        }

        public GeoPoint GetPointOnAxis(CommonDataNamedLine line, double station)
        {
            EQPTAxisDef axisDef = new EQPTAxisDef();
            line.AddLineDataToAxis(axisDef);
            return GetPointOnAxis(axisDef, station);
        }

        /// <summary>
        /// Takes the axis point at station from CreateLineAtStation and copies only X and Y;
        /// returns null when that call fails.
        /// </summary>
        public GeoPoint GetPointOnAxis(EQPTAxisDef axisDef, double station)
        {
            GeoPoint curPoint = null;
            GeoLine stationLine = new GeoLine();
            GeoPoint point = new GeoPoint();
            if (axisDef.CreateLineAtStation(station, 5, 5, ref stationLine, ref point))
            {
                curPoint = new GeoPoint();
                curPoint.X = point.X;
                curPoint.Y = point.Y;
            }
            return curPoint;
        }

        /// <summary>
        /// Splits source into arrays whose boundaries are index 0, each inner index whose element
        /// matches dividerSelector, and the last index. The first and last elements are never
        /// tested; an empty source yields nothing, and a single element yields one copy.
        /// </summary>
        public static IEnumerable<T[]> SubDivide<T>(T[] source, Func<T, bool> dividerSelector)
        {
            // Because this is an iterator, nothing runs, not even this null check, until the
            // result is first enumerated.
            if (dividerSelector == null)
            {
                throw new ArgumentNullException(nameof(dividerSelector));
            }

            if (source.Length == 0)
            {
                yield break;
            }

            if (source.Length == 1)
            {
                yield return source.ToArray();
                yield break;
            }

            foreach ((int startIndex, int endIndex) dividerPair in Enumerable.Range(1, source.Length - 2)
                .Where(index => dividerSelector(source[index]))
                .Prepend(0)
                .Append(source.Length - 1)
                .Pair())
            {
                // A chunk includes both boundary elements, so its length is endIndex - startIndex
                // + 1; pairs giving fewer than two elements are skipped.
                int length = dividerPair.endIndex - dividerPair.startIndex + 1;
                if (length < 2) continue;
                T[] subDividedValues = new T[length];
                Array.Copy(source, dividerPair.startIndex, subDividedValues, 0, length);
                yield return subDividedValues;
            }
        }
    }

}
