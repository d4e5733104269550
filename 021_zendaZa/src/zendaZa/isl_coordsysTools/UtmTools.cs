/*
 * Computes two WGS84 quantities: a latitude-dependent earth radius in kilometres, and a factor
 * that scales distances at a given elevation down to that radius. Both work in kilometres, so the
 * radius result fits the radius argument of the scale method.
 */
using System;

namespace zendaZa.isl_coordsysTools
{
    public static class UtmTools
    {
        public const double LARGE_SEMI_AXIS = 6378137;
        public const double FLATTENING = 0.0033528106811823188;

        // Berechnung des Erdradius für einen gegebenen Breitengrad in WGS84
        public static double GetLocalRadiusKilometer(double midLatitude)
        {
            double polarRadius = 6356752.3141403561; // in Meter

            // f is the ratio of the polar to the equatorial radius, and e2 = 1 - f² is the squared
            // first eccentricity used in the latitude term below.
            double f = polarRadius / LARGE_SEMI_AXIS;
            double e2 = 1 - (f * f);
            double latOffset = System.Math.Sin(midLatitude * System.Math.PI / 180);
            double lo2 = latOffset * latOffset;

            // At latitude 0 the sine is 0 and the result is 6356.75 km. At 90° the denominator
            // becomes f², which gives about 6399.59 km.
            return (polarRadius / (1 - (e2 * lo2))) / 1000;
        }

        // Berechnung des elliptischen Skalierungsfaktors
        public static double GetEllipticElevationScale(double midElevationKilometer, double radiusGrs80)
        {
            // A zero elevation returns exactly 1 and skips the fixed 45 m height added below.
            if (midElevationKilometer == 0)
                return 1.0; // Rückgabe einer sinnvollen Standardeinheit

            double geoidHeightGrs80 = 45.0 * 0.001; // Meter in Kilometer
            double eleGrs80 = midElevationKilometer + geoidHeightGrs80;
            // Example: radius 6380 km and elevation 0.5 km give 6380 / 6380.545 ≈ 0.999915.
            return radiusGrs80 / (radiusGrs80 + eleGrs80);
        }
    }
}
