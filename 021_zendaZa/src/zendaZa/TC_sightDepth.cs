/*
 * Keeps static, shared state for a depth filter. Draw objects report their Z through setMinMax,
 * which widens a global range that is never reset here. isVisible keeps values no more than
 * sightDepth below the highest Z seen so far.
 */
using lorlaZa;

namespace zendaZa
{
    public static class TC_sightDepth
    {
        static double minZ =  double.MaxValue;
        static double maxZ = double.MinValue;
        static double sightDepth = 100.0;
        static double sightDepthAbs = double.MinValue;


        public static double SightDepth { get => sightDepth; }
        public static void setDepth(double userVal)
        {
            sightDepth = userVal;
            // sightDepthAbs is based on maxZ at the moment of the call, so it does not follow
            // later setMinMax updates.
            sightDepthAbs = maxZ - userVal;
        }
        public static void setMinMax(double significantZ)
        {
            if (minZ > significantZ)
            {
                minZ = significantZ;
            }
            if (maxZ < significantZ)
            {
                maxZ = significantZ;
            }
        }
        /// <summary>
        /// tests and objects z value against the real z sightdepth
        /// </summary>
        public static bool isVisible(double significantZ)
        {
            // Example: maxZ 12 and sightDepth 5 keep objects with Z of 7 or more.
            if( significantZ >= maxZ - sightDepth)
            {
                return true;
            }
            return false;
        }
       
    }
}
