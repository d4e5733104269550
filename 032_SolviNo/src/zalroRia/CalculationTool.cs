/*
 * Static helpers that overwrite the shared global tolerances. Each setter writes one value to both
 * the absolute and the relative epsilon and sets the random maximum to 1.0; the standard and
 * triangulation presets write the same numbers.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using drareTra;
using solsaBex;
using solvino;
using lorlaZa;
using fennoNor;
using fenreNo;
using SharpDX;
using Plane = valtenia.VectorGeometry.Plane;
using Point = valtenia.VectorGeometry.Point;

namespace zalroRia
{
    public static class CalculationTool
    {
        public static void SetToleranceToStandard()
        {
            Global.AbsoluteEpsilon = 0.000000000001;
            Global.RelativeEpsilon = 0.000000000001;
            Global.MaxRandom       = 1.0;
        }

        /// <summary>
        /// Uses the given value for both epsilons without checking its sign or size; it stays in
        /// effect until another setter or other code changes Global.
        /// </summary>
        public static void SetToleranceToValue(double value)
        {
            Global.AbsoluteEpsilon = value;
            Global.RelativeEpsilon = value;
            Global.MaxRandom       = 1.0;
        }

        public static void SetToleranceToTriangulation()
        {
            Global.AbsoluteEpsilon = 0.000000000001;
            Global.RelativeEpsilon = 0.000000000001;
            Global.MaxRandom       = 1.0;
        }
    }
}
