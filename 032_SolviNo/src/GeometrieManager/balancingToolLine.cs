/*
 * Fits a least-squares regression line y = slope·x + shift through a list of 2D points. The points
 * are copied into balancingPoint records, the means of x and y are computed, and each point's
 * deviations from the means are stored. The slope is the sum of the deviation products divided by
 * the sum of squared x deviations, and the line passes through the mean point. The result runs
 * from the first list point's X to the last one's X. Lists with fewer than three points give null
 * and a slope of 0. The sums live in fields that every call resets, so one instance cannot serve
 * two calls at the same time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GeometrieManager
{
    public class balancingToolLine
    {
        private double sumX, sumY, middleX, middleY, sumXMXM, sumYMYM, sumXMXM_YMYM, sumXMYM_XMXM;
        private List<balancingPoint> bpList = new List<balancingPoint>();   //GeoPoint as balancingPoint
        public balancingToolLine()
        {

        }
        public GeoLine createBalancingLine(List<GeoPoint> pointList)
        {
            double slope;
            // The computed slope is discarded; only the line is returned.
            return createBalancingLine(pointList, out slope);
        }


        public GeoLine createBalancingLine(List<GeoPoint> pointList, out double slope)
        {
            if (pointList.Count < 3)
            {
                slope = 0;
                return null;
            }
            GeoLine balancingLine = new GeoLine();
            // Clearing the list and zeroing the sums keeps values from a previous call out of this
            // fit.
            bpList.Clear();
            sumX = sumY = sumXMXM = sumYMYM = sumXMXM_YMYM = sumXMYM_XMXM = 0;
            foreach (var pnt in pointList)
            {
                balancingPoint bp = new balancingPoint(pnt.X, pnt.Y);
                bpList.Add(bp);
            }
            foreach (var bpPoint in bpList)
            {
                sumX += bpPoint.x;
                sumY += bpPoint.y;
            }
            middleX = sumX / bpList.Count;
            middleY = sumY / bpList.Count;
            foreach (var bpPoint in bpList)
            {
                bpPoint.xMxm = bpPoint.x - middleX;
                sumXMXM += bpPoint.xMxm;
                bpPoint.yMym = bpPoint.y - middleY;
                sumYMYM += bpPoint.yMym;
                bpPoint.xmYm = bpPoint.xMxm * bpPoint.yMym;
                bpPoint.xmXm = bpPoint.xMxm * bpPoint.xMxm;
                sumXMXM_YMYM += bpPoint.xmYm;
                sumXMYM_XMXM += bpPoint.xmXm;
            }
            // Example: (0,1), (1,3), (2,5) have means (1,3), deviation products summing to 4 and
            // squared x deviations summing to 2, so slope = 2 and shift = 1. If every x is equal
            // the divisor is 0 and the slope becomes infinity or NaN.
            slope = sumXMXM_YMYM / sumXMYM_XMXM;
            double shift = middleY - (slope * middleX);
            // The end X values come from the first and last list entries, not the smallest and
            // largest, so the list order determines the span of the line.
            balancingLine.SP.X = pointList[0].X;
            balancingLine.SP.Y = balancingLine.SP.X * slope + shift;
            balancingLine.EP.X = pointList.Last().X;
            balancingLine.EP.Y = balancingLine.EP.X * slope + shift;
            return balancingLine;
        }
    }
    public class balancingPoint
    {
        /// <summary>
        /// Holds the raw coordinates, the deviations from the means, their product and the squared
        /// x deviation.
        /// </summary>
        public double x, y, xMxm, yMym, xmYm, xmXm;
        public balancingPoint( double xCoord, double yCoord)
        {
            this.x = xCoord;
            this.y = yCoord;
        }
    }
}
