/*
 * Tests two doubles for near-equality against an absolute tolerance.
 */
using System;

namespace OblaVo.Core.Maths
{
    public class OblaVoTolerance
    {
        public static bool isTolerance(double v1, double v2, double tolerance = 1e-08)
        {
            // The comparison is strict, so a gap exactly equal to the tolerance returns false, and
            // a NaN input also returns false.
            if (Math.Abs(v1 - v2) < tolerance)
                return true;
            return false;
        }
    }
}
