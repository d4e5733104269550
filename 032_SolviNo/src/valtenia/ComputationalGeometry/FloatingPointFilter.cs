/*
 * Computes, once per process, the floating-point rounding unit, a splitting constant and a set of
 * error-bound factors for orientation, in-circle and 3D-orientation tests. All state is static:
 * every field reads 1.0 until Initialize runs and sets isInitialized. The instance constructor
 * does nothing.
 */
namespace valtenia.ComputationalGeometry
{
    internal class FloatingPointFilter
    {
        public FloatingPointFilter()
        {
            
        }
        internal static bool isInitialized = false;
        internal static double resulterrbound = 1.0;
        internal static double splitter = 1.0;
        internal static double ccwerrboundA = 1.0, ccwerrboundB = 1.0, ccwerrboundC = 1.0;
        internal static double iccerrboundA = 1.0;
        internal static double o3derrboundA = 1.0, o3derrboundB = 1.0, o3derrboundC = 1.0;

        /// <summary>
        /// The loop halves epsilon until 1 + epsilon rounds to 1, doubling splitter on every other
        /// pass. For IEEE doubles this ends with epsilon = 2^-53 and splitter = 2^27, which becomes
        /// 2^27 + 1 after the increment.
        /// </summary>
        internal static void Initialize()
        {
            splitter = 1.0;
            double half = 0.5;
            double check = 1.0;
            double lastcheck;
            bool everyothertime = true;
            double epsilon = 1.0;

            do
            {
                lastcheck = check;

                epsilon *= half;

                if (everyothertime)
                { splitter *= 2.0; }

                everyothertime = !everyothertime;

                check = 1.0 + epsilon;

                if (check == 1.0) { break; }
            } while (check != lastcheck);
            
            splitter++;
            
            // Each bound has the form (k + m·epsilon)·epsilon, or ·epsilon² for the C-level
            // bounds, so it scales with the rounding unit found above.
            resulterrbound = (3.0 + 8.0 * epsilon) * epsilon;
            
            ccwerrboundA = (3.0 + 16.0 * epsilon) * epsilon;
            ccwerrboundB = (2.0 + 12.0 * epsilon) * epsilon;
            ccwerrboundC = (9.0 + 64.0 * epsilon) * epsilon * epsilon;

            iccerrboundA = (10.0 + 96.0 * epsilon) * epsilon;

            o3derrboundA = (7.0 + 56.0 * epsilon) * epsilon;
            o3derrboundB = (3.0 + 28.0 * epsilon) * epsilon;
            o3derrboundC = (26.0 + 288.0 * epsilon) * epsilon * epsilon;

            isInitialized = true;
        }
    }
}
