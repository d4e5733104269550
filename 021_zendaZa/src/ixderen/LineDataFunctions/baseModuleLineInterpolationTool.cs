/*
 * Interpolates heights and other numeric vertex properties along a named line by station. A
 * station axis built from a line is cached in axisDef together with that line, and iniAxisDef
 * rebuilds it whenever a method is called with a different line, so calls that alternate between
 * lines rebuild it each time. Stations come from the baseModuleLineTool singleton. The index and
 * point overloads turn their input into a station and pass it to the station overload, which reads
 * the two bracketing vertices' values and hands them to the static linear interpolation.
 */
using GeometrieManager;
using static dalnoRix.EQPAxisTool;
using torvaRel;
using System;

namespace ixderen.LineDataFunctions
{
    public class baseModuleLineInterpolationTool
    {
        private EQPTAxisDef axisDef = null;
        private CommonDataNamedLine currentLine = null;
        public baseModuleLineInterpolationTool() { }
        /// <summary>
        /// Lets a caller supply a prebuilt axis; it is reused only while later calls pass this same
        /// line reference, otherwise iniAxisDef replaces it.
        /// </summary>
        public baseModuleLineInterpolationTool(EQPTAxisDef axisDef, CommonDataNamedLine line)
        {
            this.axisDef = axisDef;
            this.currentLine = line;
        }

        /// <summary>
        /// Rebuilds the cached axis when none exists or when line != currentLine, then remembers
        /// line so the next call with it skips the rebuild.
        /// </summary>
        private void iniAxisDef(CommonDataNamedLine line)
        {
            if (axisDef == null || line != currentLine)
            {
                axisDef = new EQPTAxisDef();
                line.AddLineDataToAxis(axisDef);
            }
            currentLine = line;
        }

        /// <summary>
        /// Unlike the singleton's overload that takes a line, this reuses the cached axis across
        /// repeated calls with the same line.
        /// </summary>
        public GeoPoint GetPointOnAxis(CommonDataNamedLine line, double station)
        {
            iniAxisDef(line);
            return baseModuleLineTool._Instance.GetPointOnAxis(axisDef, station);
        }

        /// <summary>
        /// Height at an arbitrary point. Stations come from an axis over the line extended far past
        /// its ends, so points beyond either end still get a station, while the bracketing vertices
        /// come from the closest segment of the unextended 2D polyline. GetExtendedLine returns a
        /// new line object on every call, so the axis is rebuilt each time. An empty line yields 0
        /// before any axis work.
        /// </summary>
        public double GetInterpolatedHeight(CommonDataNamedLine line, GeoPoint3D point)
        {
            if (line.VertexList.Count == 0) return 0.0;
            GeoObjectPolyline poly = null;
            CommonDataNamedLine extendedLine = baseModuleLineTool._Instance.GetExtendedLine(line, out poly);
            iniAxisDef(extendedLine);

            double interpolationStation = baseModuleLineTool._Instance.GetStation(this.axisDef, point);
            double startStation = baseModuleLineTool._Instance.GetStation(axisDef, new GeoPoint(extendedLine.VertexList[0]));
            double endStation = baseModuleLineTool._Instance.GetStation(axisDef, new GeoPoint(extendedLine.VertexList[extendedLine.VertexList.Count - 1]));
            if (startStation == 0)
            {
                if (endStation == 0) endStation = 999999999.0;
            }
            int prevIndex = -1;
            int nextIndex = line.VertexList.Count;
            // poly is replaced by the unextended line's 2D polyline so the segment indices refer
            // to line.VertexList.
            poly = line.CreatePolyline2D();
            double outValue1 = 0;
            double outValue2 = 0;
            GeoTool.SideDef outSide = default(GeoTool.SideDef);
            int outIndex1 = 0;
            int outIndex2 = 0;
            GeoPoint outCutPoint = new GeoPoint();
            // outIndex1 and outIndex2 become the vertex indices around the closest segment; if no
            // segment is found, prevIndex stays -1 and nextIndex stays Count.
            if (poly.GetClosestSegment(point, ref outCutPoint, out outValue1, out outValue2, out outSide, out outIndex1, out outIndex2, false))
            {
                prevIndex = outIndex1;
                nextIndex = outIndex2;
                if (prevIndex >= 0)
                {
                    if (prevIndex < line.VertexList.Count)
                    {
                        double prevStation = baseModuleLineTool._Instance.GetStation(this.axisDef, new GeoPoint3D(line.VertexList[prevIndex]));
                    }
                }
                if (nextIndex >= 0)
                {
                    if (nextIndex < line.VertexList.Count)
                    {
                        endStation = baseModuleLineTool._Instance.GetStation(this.axisDef, new GeoPoint3D(line.VertexList[nextIndex]));
                    }
                }
                // Closed lines skip the clamping below and take the index-based path, which
                // handles a pair that wraps past the axis end; that path rebuilds the axis from
                // the unextended line.
                if (line.IsClosed())
                {
                    return GetInterpolatedHeight(line, point, prevIndex, nextIndex);
                }
            }
            // Clamps out-of-range indices to the nearest end segment so the result extrapolates
            // from it. Example with 5 vertices: prev -1 and next 0 (before the start) become 0 and
            // 1; prev 4 and next 5 (past the end) become 3 and 4; prev -1 and next 5 (no segment
            // found) become 0 and 4. A one-vertex line with no segment found ends with both
            // indices 0, and the equal heights make the interpolation return that height.
            if (prevIndex == -1)
            {
                prevIndex++;
                if (nextIndex == 0)
                {
                    nextIndex++;
                }
                else if (nextIndex == line.VertexList.Count)
                {
                    nextIndex--;
                }
            }
            else if (nextIndex == line.VertexList.Count)
            {
                nextIndex--;
                if (prevIndex == line.VertexList.Count - 1)
                {
                    prevIndex--;
                }
            }

            GeoPoint3D prevPoint = null;
            GeoPoint3D nextPoint = null;
            if (prevIndex >= 0)
            {
                if (prevIndex < line.VertexList.Count) prevPoint = new GeoPoint3D(line.VertexList[prevIndex]);
            }
            if (nextIndex >= 0)
            {
                if (nextIndex < line.VertexList.Count) nextPoint = new GeoPoint3D(line.VertexList[nextIndex]);
            }
            // Interpolates on the extended line's axis that iniAxisDef cached above.
            return getInterpolatedHeight(this.axisDef, point, prevPoint, nextPoint);
        }

        private double getInterpolatedHeight(EQPTAxisDef axisDef, GeoPoint interpolationPoint, GeoPoint3D prevPoint, GeoPoint3D nextPoint)
        {
            double interpolationStation = baseModuleLineTool._Instance.GetStation(axisDef, interpolationPoint);
            double prevStation = baseModuleLineTool._Instance.GetStation(axisDef, prevPoint);
            double nextStation = baseModuleLineTool._Instance.GetStation(axisDef, nextPoint);
            // A nextStation below prevStation means the pair straddles the axis start, so the last
            // station is added to shift next (and an interpolation station lying before it) past
            // the end. Example: last station 100, prev 90, next 10 and point 5 become 90, 110 and
            // 105, so the height lies three quarters of the way from prev to next.
            if (nextStation < prevStation)
            {
                if (interpolationStation < nextStation)
                {
                    interpolationStation = axisDef.GetLastStation().StationValue + interpolationStation;
                }
                nextStation = axisDef.GetLastStation().StationValue + nextStation;
            }
            return baseModuleLineInterpolationTool.GetInterpolatedValue(prevPoint.Z, nextPoint.Z, interpolationStation,
                        prevStation, nextStation);
        }

        public double GetInterpolatedHeight(CommonDataNamedLine line, int interpolationIndex, int prevIndex, int nextIndex)
        {
            // The local vertex only feeds nameof, which gives the constant "Z", so heights are
            // read through getValueOfVertex like any other property.
            CommonDataLineVertex vertex = new CommonDataLineVertex();
            return this.GetInterpolatedValue(nameof(vertex.Z), line, interpolationIndex, prevIndex, nextIndex);
        }

        public double GetInterpolatedHeight(CommonDataNamedLine line, GeoPoint interpolationPoint, int prevIndex, int nextIndex)
        {
            CommonDataLineVertex vertex = new CommonDataLineVertex();
            return this.GetInterpolatedValue(nameof(vertex.Z), line, interpolationPoint, prevIndex, nextIndex);
        }

        public double GetInterpolatedHeight(CommonDataNamedLine line, double interpolationStation, int prevIndex, int nextIndex)
        {
            CommonDataLineVertex vertex = new CommonDataLineVertex();
            return this.GetInterpolatedValue(nameof(vertex.Z), line, interpolationStation, prevIndex, nextIndex);
        }

        /// <summary>
        /// The station of vertex interpolationIndex comes from GetStation(line, axisDef, index),
        /// which measures the last vertex of a closed line from just before it.
        /// </summary>
        public double GetInterpolatedValue(string propertyName, CommonDataNamedLine line, int interpolationIndex, int prevIndex, int nextIndex)
        {
            iniAxisDef(line);
            double station = baseModuleLineTool._Instance.GetStation(line, axisDef, interpolationIndex);
            return GetInterpolatedValue(propertyName, line, station, prevIndex, nextIndex);
        }

        public double GetInterpolatedValue(string propertyName, CommonDataNamedLine line, GeoPoint interpolationPoint, int prevIndex, int nextIndex)
        {
            iniAxisDef(line);
            double station = baseModuleLineTool._Instance.GetStation(axisDef, interpolationPoint);
            return GetInterpolatedValue(propertyName, line, station, prevIndex, nextIndex);
        }

        /// <summary>
        /// prevIndex and nextIndex must be valid indices into line.VertexList, since both vertices
        /// are read directly. Stations are shifted the same way as in getInterpolatedHeight when
        /// the pair wraps past the axis start.
        /// </summary>
        public double GetInterpolatedValue(string propertyName, CommonDataNamedLine line, double interpolationStation, int prevIndex, int nextIndex)
        {
            iniAxisDef(line);
            double prevStation = baseModuleLineTool._Instance.GetStation(line, axisDef, prevIndex);
            double nextStation = baseModuleLineTool._Instance.GetStation(line, axisDef, nextIndex);
            if (nextStation < prevStation)
            {
                if (interpolationStation < nextStation)
                {
                    interpolationStation = axisDef.GetLastStation().StationValue + interpolationStation;
                }
                nextStation = axisDef.GetLastStation().StationValue + nextStation;
            }
            CommonDataLineVertex prevVertex = line.VertexList[prevIndex];
            CommonDataLineVertex nextVertex = line.VertexList[nextIndex];
            double prevValue = getValueOfVertex(prevVertex, propertyName);
            double nextValue = getValueOfVertex(nextVertex, propertyName);
            return GetInterpolatedValue(prevValue, nextValue, interpolationStation, prevStation, nextStation);
        }

        /// <summary>
        /// Linear interpolation by station that also extrapolates outside the pair. Example: values
        /// 10 and 20 at stations 0 and 100 give 15 at station 50. When both values are equal, the
        /// ratio is infinite or NaN, and when both stations are equal it is 0; either way prevValue
        /// is returned.
        /// </summary>
        public static double GetInterpolatedValue(double prevValue, double nextValue, double interpolationStation, double previousStation, double nextStation)
        {
            // stationDiff holds the difference of the values, so the quotient is stations per unit
            // of value; dividing a station offset by it yields the value offset.
            double stationDiff = nextValue - prevValue;
            double interpolationPerUnitStation = (nextStation - previousStation) / stationDiff;
            if (!Double.IsNaN(interpolationPerUnitStation) && interpolationPerUnitStation != 0)
            {
                // Both branches give the same linear result; the second handles stations before
                // previousStation. For instance, values 10 and 20 at stations 0 and 100 give 5 at
                // station -50.
                if (interpolationStation >= previousStation) return prevValue + ((interpolationStation - previousStation) / interpolationPerUnitStation);
                else return prevValue - ((previousStation - interpolationStation) / interpolationPerUnitStation);
            }
            else return prevValue;
        }

        /// <summary>
        /// Returns 0 when the property value is not a boxed double, such as null or an int.
        /// </summary>
        private double getValueOfVertex(CommonDataLineVertex vertex, string propertyName)
        {
            double value = 0;
            object propertyValue = vertex.GetValueByPropertyName(propertyName);
            if (propertyValue is double) value = (double)propertyValue;
            return value;
        }
    }
}
