/*
 * Compares numbers after scaling the difference by 10000 and cutting it to an integer.
 */
using System;

namespace WeldeLin
{
    public static class compareTool
    {
        /// <summary>
        /// Sind mit 4 Nachkommastellen gleich
        /// </summary>
        public static bool isEqual(double val1, double val2)
        {
            bool result = false;
            // The cast cuts toward zero, so any difference below 0.0001 counts as equal. Example:
            // 1.00005 against 1.0 gives 0.5, and 0.5 becomes 0.
            if ((int)(Math.Abs(val1 - val2) * 10000.0) == 0)
            {
                result = true;
            }
            return result;
        }

        public static bool isInTolerance(double valFix, double valToTest, double tolerance)
        {
            bool result = false;
            int toleranceMM = (int)(tolerance * 10000.0);
            // Here the difference is rounded, not cut, and must be strictly below the scaled
            // tolerance. With tolerance 0.001, a difference of 0.0005 gives 5 < 10 and passes,
            // while 0.001 gives 10 and fails.
            int diffSizes = (int)Math.Round(Math.Abs(valFix - valToTest) * 10000.0, MidpointRounding.AwayFromZero);
            if (diffSizes < toleranceMM)
                result = true;
            return result;
        }
    }
}
