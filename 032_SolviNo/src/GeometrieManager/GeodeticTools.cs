/*
 * Converts angles and point pairs into surveying direction angles in gon, where a full circle is
 * 400. These angles are measured clockwise from north, with north taken as +Y and east as +X.
 * GetDirectionAngle computes the bearing from one point to another. GetNewPointByDirectionAndAngle
 * does the reverse step, from a bearing and a distance to a new point. AddToDirectionAngle keeps
 * sums in range by wrapping them once.
 */
using System;

namespace GeometrieManager
{
    public static class GeodeticTools
    {
        /// <summary>
        /// Returns the Orientation in gon for an angle given in bogenmaß
        /// </summary>
        public static double GetDirectionAngleGon(double otherAngleRad)
        {
            double directionAngleGon = 0;


            otherAngleRad = GeoTool.Get().TrimAngle(otherAngleRad);

            // Radians to gon: π becomes 200.
            double otherAngle = otherAngleRad * 200 / Math.PI;
            // Turns an angle counted counterclockwise from east into one counted clockwise from
            // north. Examples: 50 becomes 50, 150 becomes 350, 300 becomes 200 (south).
            if (otherAngle >= 0 && otherAngle <= 100)
            {
                directionAngleGon = 100 - otherAngle;
            }
            else
            {
                directionAngleGon = 500 - otherAngle;
            } 

            return directionAngleGon;
        }

        public static double GetDirectionAngle(double east1, double north1, double east2, double north2)
        {
            double dEast = east2 - east1;
            double dNorth = north2 - north1;
            double k = 0;

            // Points on the same north or east line are answered directly, so the Atan below never
            // divides by zero. Identical points fall through, and 0/0 then makes the result NaN.
            if (dNorth == 0 && dEast != 0)
            {
                if (dEast > 0)
                {
                    return 100;
                }
                if (dEast < 0)
                {
                    return 300;
                }
            }

            if (dNorth != 0 && dEast == 0)
            {
                if (dNorth > 0)
                {
                    return 0;
                }
                if (dNorth < 0)
                {
                    return 200;
                }
            }


            // Atan of dEast/dNorth lies between -100 and 100 gon; the lines below move it into its
            // quadrant. Examples: (1,-1) gives -50+200=150, (-1,-1) gives 50+200=250, and (-1,1)
            // gives -50+400=350.
            k = Math.Atan(dEast / dNorth) * 200 / Math.PI;
            if (dEast > 0 & dNorth < 0) { k = k + 200; }
            if (dEast < 0 & dNorth < 0) { k = k + 200; }
            if (dEast < 0 & dNorth > 0) { k = k + 400; }

            return k;
        }

        public static double GetDirectionAngle(solsaBex.InterfacePointBase p1, solsaBex.InterfacePointBase p2)
        {
            // X is read as east and Y as north.
            return GetDirectionAngle(p1.X, p1.Y, p2.X, p2.Y);
        }
        public static double GetDirectionAngle(GeoPoint p1, GeoPoint p2)
        {
            return GetDirectionAngle(p1.X, p1.Y, p2.X, p2.Y);
        }

        public static double AddToDirectionAngle(double directionAngleGon, double diffAngleGon)
        {
            double resultGon = directionAngleGon + diffAngleGon;
            return GetPositveAngleGon(resultGon);
        }

        /// <summary>
        /// Wraps only once, so input must lie between -400 and 800. Examples: -30 becomes 370 and
        /// 450 becomes 50, while exactly 400 stays 400.
        /// </summary>
        public static double GetPositveAngleGon(double angleGon)
        {
            if (angleGon < 0)
            {
                angleGon = angleGon + 400;
            }

            if (angleGon > 400)
            {
                angleGon = angleGon - 400;
            }
            return angleGon;
        }

        public static GeoPoint GetNewPointByDirectionAndAngle(solsaBex.InterfacePointBase startpunkt, double distance, double directionAngleGon)
        {
            GeoPoint newPoint = new GeoPoint();
            // Sine drives X and cosine drives Y because the bearing starts at north. A bearing of
            // 100 therefore moves only along +X, and a bearing of 0 moves only along +Y.
            newPoint.X = startpunkt.X + distance * Math.Sin(directionAngleGon * Math.PI / 200);
            newPoint.Y = startpunkt.Y + distance * Math.Cos(directionAngleGon * Math.PI / 200);

            return newPoint;
        }

        
    }
}
