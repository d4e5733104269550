using System;
using GeometrieManager;

namespace garvotor_naviConnection
{
    /// <summary>
    /// Free stationing from two known points: the station lies on both circles around the
    /// points with the measured horizontal distances. Of the two intersections, the one whose
    /// directions to the points differ by the measured angle difference is taken.
    /// </summary>
    public static class FreePositioning
    {
        public static GeoPoint PositioningPoint { get; private set; } = new GeoPoint();

        /// <summary>
        /// Angles in gon, measured clockwise as a total station does.
        /// </summary>
        public static void calcPosition(GeoPoint point1, GeoPoint point2, double angle1, double angle2, double distance1, double distance2)
        {
            double dx = point2.X - point1.X;
            double dy = point2.Y - point1.Y;
            double baseLength = Math.Sqrt(dx * dx + dy * dy);
            if (baseLength == 0)
            {
                PositioningPoint = new GeoPoint(point1.X, point1.Y);
                return;
            }
            // Foot of the station on the base line and its distance from the base line.
            double along = (distance1 * distance1 - distance2 * distance2 + baseLength * baseLength) / (2 * baseLength);
            double across = Math.Sqrt(Math.Max(0, distance1 * distance1 - along * along));
            double footX = point1.X + along * dx / baseLength;
            double footY = point1.Y + along * dy / baseLength;
            GeoPoint left = new GeoPoint(footX - across * dy / baseLength, footY + across * dx / baseLength);
            GeoPoint right = new GeoPoint(footX + across * dy / baseLength, footY - across * dx / baseLength);

            double measured = Normalize(angle2 - angle1);
            PositioningPoint = Deviation(left, point1, point2, measured) <= Deviation(right, point1, point2, measured) ? left : right;
        }

        private static double Deviation(GeoPoint station, GeoPoint point1, GeoPoint point2, double measured)
        {
            double d = Math.Abs(Normalize(Bearing(station, point2) - Bearing(station, point1)) - measured);
            return Math.Min(d, 400 - d);
        }

        /// <summary>Direction in gon, clockwise from the Y axis.</summary>
        private static double Bearing(GeoPoint from, GeoPoint to)
        {
            return Normalize(Math.Atan2(to.X - from.X, to.Y - from.Y) * 200 / Math.PI);
        }

        private static double Normalize(double gon)
        {
            gon %= 400;
            return gon < 0 ? gon + 400 : gon;
        }
    }
}
