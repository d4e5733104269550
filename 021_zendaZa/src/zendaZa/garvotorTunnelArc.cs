/*
 * Builds the cross-section ring of a tunnel at one station. createSegmentPoints places points on a
 * circular arc of the station's radius around a center, across the floor direction, with optional
 * straight walls, offsets and a downward flip for channels. It appends each ring to a list the
 * caller passes in, such as pointList for the inner face or pointListOuter for the face widened by
 * wall thickness. Arcs sort by station value, so neighbouring rings can be stitched in order.
 */
using valtenia.VectorGeometry;
using solsaBex;
using caldero;
using fennoNor;
using zalroRia;
using System.Collections.Generic;
using System.Data.SqlTypes;
using GeometrieManager;
using System;
using valtenia;

namespace zendaZa
{
    public   class garvotorTunnelArc
        : System.IComparable<garvotorTunnelArc>
    {
        public garvotorTunnelStation station;
        public GeoPoint3D centerPoint;
        public List<TriangulationPoint> pointList = new List<TriangulationPoint>();
        public List<TriangulationPoint> pointListOuter;
        /// <summary>
        /// Starts at the lowest double as a marker for no direction set; createContainer tests for
        /// values below -999 to tell user stations from interpolated ones that carry a vertex
        /// direction.
        /// </summary>
        public double direction = -1.7976931348623157E+308;
        private const double quarterCircle = Math.PI / 2.0;
        public garvotorTunnelArc( garvotorTunnelStation stat)
        {
            station = stat;
        }

        public override string ToString()
        {
            return garvotorFormat.format(station.StationValue, 3) + " -> " + this.pointList.Count.ToString();
        }

        /// <summary>
        /// Orders by station value only; arcs at equal stations compare as 0.
        /// </summary>
        public int CompareTo(garvotorTunnelArc otherStat)
        {
            int result = 0;
            if (this.station.StationValue < otherStat.station.StationValue)
            {
                result = -1;
            }
            else if (this.station.StationValue > otherStat.station.StationValue)
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// Appends in a fixed order: the left bottom point, the arc points from the left bottom
        /// point's side over the crown at pi/2 to the other side, an exact end point if the step
        /// leaves a remainder, then the right bottom point.
        /// </summary>
        public void createSegmentPoints(GeoPoint3D center, double directionFloor, double startAngleExt, double endAngleExt, double segmAngle, double verticalSegment, double thickness, bool isChanel, double offset,double offsetZ, ref List<TriangulationPoint> localPointList)
        {
            double Angle1 = quarterCircle - startAngleExt;

            double Angle2 = quarterCircle + endAngleExt;


            // Adding pi moves the arc to the lower half, where the sine is negative, giving a
            // trough below the center.
            if (isChanel)
            {
                Angle1 += Math.PI;
                Angle2 += Math.PI;
            }

            GeoPoint3D actCenter = center.createCopy();


            // A nonzero offset moves the center sideways by its absolute value, perpendicular to
            // the floor direction, to the side given by its sign; Z is kept.
            if (offset!=0)
            {

                GeoPoint ptHelp = new GeoPoint();
                bool valOffset = GeoTool.Get().CalculatePointVector(center, Math.Abs(offset), GeoTool.Get().TrimAngle(directionFloor - quarterCircle * Math.Sign(offset)), ref ptHelp);
                
                actCenter.X = ptHelp.X;
                actCenter.Y = ptHelp.Y;
            }

            if (offsetZ != 0)
            {
                actCenter.Z = actCenter.Z + offsetZ;
            }
            double totalAngle = startAngleExt + endAngleExt;
            // Example: 100 degrees in total with 30-degree steps gives 3 whole steps, so there are
            // points at 0, 30, 60 and 90 degrees past Angle1, and the remainder adds a last point
            // at Angle2.
            int pointCount = (int)(totalAngle / segmAngle);
            bool isAdditionalPoint = false;

            if ((totalAngle / segmAngle) % 1 != 0)
            {
                //not all segments lie on the arch, and a end point must be computet;
                isAdditionalPoint = true;
            }
            if (verticalSegment > 0.001)
            {
                localPointList.Add(createBottomPoint(actCenter, directionFloor, true, thickness));
            }
            for (int p = 0; p < pointCount+1; p++)
            {
                localPointList.Add(createSegmentPoint(actCenter, directionFloor, Angle1 + p * segmAngle, verticalSegment, thickness));
            }

            if (isAdditionalPoint)
            {
                localPointList.Add(createSegmentPoint(actCenter, directionFloor, Angle2, verticalSegment, thickness));
            }

            if (verticalSegment > 0.001)
            {
                localPointList.Add(createBottomPoint(actCenter, directionFloor, false, thickness));
            }
        }

        public TriangulationPoint createBottomPoint(GeoPoint3D center, double direction, bool isLeft, double thickness)
        {

            double radius = this.station.RadiusValue + thickness;

            GeoPoint ptBase = new GeoPoint();
            // A negative radius places the right point on the opposite side along the same
            // perpendicular.
            if (!isLeft)
            {
                radius = radius * -1.0;
            }
            bool isvalid = GeoTool.Get().CalculatePointVector(center, radius, direction + quarterCircle, ref ptBase);
            // The foot lies thickness below the center, so the wall of an outer ring reaches
            // lower.
            return new TriangulationPoint(ptBase.X, ptBase.Y, center.Z - thickness);
        }
        public TriangulationPoint createSegmentPoint(GeoPoint3D center, double direction, double actAngle, double verticalSegment, double thickness)
        {
            // The height adds the vertical segment, so the arc sits on straight walls of that
            // height; the thickness widens the radius in both the height and the horizontal term.
            double actPointZ = center.Z + (this.station.RadiusValue + thickness) * Math.Sin(actAngle) + verticalSegment;
            double actPointRadius = (this.station.RadiusValue + thickness) * Math.Cos(actAngle);

            GeoPoint pt1 = new GeoPoint();
            // At the crown the cosine is nearly zero, so the center's X and Y are used directly.
            if( Math.Abs(actAngle- quarterCircle )>0.001)
            {
                bool isvalid = GeoTool.Get().CalculatePointVector(center, actPointRadius, direction + quarterCircle, ref pt1);

                return new TriangulationPoint(pt1.X, pt1.Y, actPointZ);
            }
            else
            {
                return new TriangulationPoint(center.X, center.Y, actPointZ);
            }
        }


    }
}
