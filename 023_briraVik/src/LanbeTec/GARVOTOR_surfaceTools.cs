/*
 * Computes terrain-surface helpers: the percent slope from a reference surface point to a
 * coordinate, a bisecting direction at a polyline vertex from its two neighbours, and a colour for
 * a slope value. The class is a lazily created singleton with no state of its own. Distances and
 * directions come from GeoTool, and colour thresholds and colours are read from the TorlaViaCLS
 * instance on every call. getColorFromSlope picks a band and passes each RGB channel to
 * calcColorFromSlope for linear interpolation.
 */
using System;
using GeometrieManager;
using System.Drawing;

namespace LanbeTec
{
    /// <summary>
    /// Klasse zur Berechnung von GOK-Daten ->
    /// </summary>
    public sealed class GARVOTOR_SurfaceTools
    {
        private static GARVOTOR_SurfaceTools instance = null;

        private GARVOTOR_SurfaceTools() { }

        //:: Instanzierung der GARVOTOR-Surface-Daten Klasse ->
        public static GARVOTOR_SurfaceTools _Instance
        {
            get
            {
                // The single instance is created on the first access of _Instance and returned on
                // every later access.
                if (instance == null)
                {
                    instance = new GARVOTOR_SurfaceTools();
                }
                return instance;
            }
        }

        /// <summary>
        /// Berechnung des Gefälles zwischen einem GARVOTOR-SurfacePoint und eines Punktes in der Fläche ->
        /// </summary>
        public double getSlopeToPoint(GARVOTOR_SurfacePoint refPoint, double x, double y, double z)
        {
            double Dist = GeoTool.Get().CoordDistance2D(refPoint._PositionX, refPoint._PositionY, x, y);
            double dz = z - refPoint._PositionZ;

            // Slope is rise over horizontal run in percent, rounded to three decimals: a run of 50
            // and a dz of 2 give 4.0. When x,y match the reference point the run is 0, and the
            // double division yields Infinity, or NaN if dz is also 0.
            return Math.Round((dz / Dist) * 100, 3);
        }

        /// <summary>
        /// Berechnung des Winkelhalbierenden ->
        /// </summary>
        public double getBisectingAngleOld(GeoPoint p, GeoPoint pPrevios, GeoPoint pNext, bool isClockwise)
        {
            double dTeta = 0;
            double dTetaDri = 0; // Richtung P -> PreviosPoint
            double dTetaNext = 0; // Richtung P -> NextPoint

            dTetaDri = GeoTool.Get().CoordDirection(p.X, p.Y, pPrevios.X, pPrevios.Y);
            dTetaNext = GeoTool.Get().CoordDirection(p.X, p.Y, pNext.X, pNext.Y);

            // Branches on the vertical order of the neighbours. The result is the half-way
            // direction between the two neighbour directions, turned by π when the next point lies
            // lower. When both neighbours share Y, the result is fixed at ±π/2 depending on which
            // neighbour lies further in X.
            if (pNext.Y > pPrevios.Y)
            {
                dTeta = dTetaNext + ((dTetaDri - dTetaNext) / 2);
            }
            else if (pNext.Y < pPrevios.Y)
            {
                dTeta = dTetaDri + ((dTetaNext - dTetaDri) / 2) + Math.PI;
            }
            else if (pNext.Y == pPrevios.Y)
            {
                if (pNext.X > pPrevios.X)
                {
                    dTeta = (Math.PI / 2);
                }
                else
                {
                    dTeta = -(Math.PI / 2);
                }
            }
            // Counter-clockwise rings get the opposite side by adding π. The angle is not wrapped
            // back into any range afterwards.
            if (!isClockwise)
            {
                dTeta += Math.PI;
            }

            return dTeta;
        }

        /// <summary>
        /// Farbe aus Gefälle oder Höhen erstellen ->
        /// </summary>
        public System.Drawing.Color getColorFromSlope(double slope)
        {
            //:: Slope-Berechnung ->
            double step0 = TorlaVia.TorlaViaCLS._Instance._Step0;
            double step1 = TorlaVia.TorlaViaCLS._Instance._Step1;
            double step2 = TorlaVia.TorlaViaCLS._Instance._Step2;
            System.Drawing.Color color0 = TorlaVia.TorlaViaCLS._Instance._Color0;
            System.Drawing.Color color1 = TorlaVia.TorlaViaCLS._Instance._Color1;
            System.Drawing.Color color2 = TorlaVia.TorlaViaCLS._Instance._Color2;
            int r = 0, g = 0, b = 0;

            // The bands assume step0 < step1 < step2, and below or above them the end colours are
            // returned. A NaN slope fails every comparison and falls through to color2.
            if (slope < step0) { return color0; }
            if (slope >= step0 && slope < step1)
            {
                r = calcColorFromSlope(Convert.ToInt32(color0.R), Convert.ToInt32(color1.R), step0, step1, slope);
                g = calcColorFromSlope(Convert.ToInt32(color0.G), Convert.ToInt32(color1.G), step0, step1, slope);
                b = calcColorFromSlope(Convert.ToInt32(color0.B), Convert.ToInt32(color1.B), step0, step1, slope);
                return Color.FromArgb(r, g, b);
            }
            if (slope >= step1 && slope < step2)
            {
                r = calcColorFromSlope(Convert.ToInt32(color1.R), Convert.ToInt32(color2.R), step1, step2, slope);
                g = calcColorFromSlope(Convert.ToInt32(color1.G), Convert.ToInt32(color2.G), step1, step2, slope);
                b = calcColorFromSlope(Convert.ToInt32(color1.B), Convert.ToInt32(color2.B), step1, step2, slope);
                return Color.FromArgb(r, g, b);
            }
            return color2;
        }

        private int calcColorFromSlope(int val1, int val2, double step1, double step2, double slope)
        {
            int returnVal = 0;
            double diffProz = 0;

            // Interpolates one channel linearly from val1 at step1 to val2 at step2. Rising
            // example: val1 0, val2 255, steps 0 and 10, slope 4 gives 255*4/10 = 102. The falling
            // branch adds delta*(step2 - slope)/(step2 - step1) to val2, which equals val1 at
            // slope = step1.
            int delta = val2 - val1;
            if (delta < 0) // Abnehmender Farbwert
            {
                delta = delta * -1;
                diffProz = (delta * step2) / (step2 - step1) - (delta * 1) / (step2 - step1) * slope;
                returnVal = val2 + (int)diffProz;
            }
            else if (delta > 0) // Zunehmender Farbwert
            {
                // Both branches truncate the offset toward zero with (int). Equal channel values
                // return val2 unchanged.
                diffProz = (int)(-((delta * step1) / (step2 - step1)) + (delta * 1) / (step2 - step1) * slope);
                returnVal = val1 + (int)diffProz;
            }
            else
            {
                returnVal = val2;
            }
            return returnVal;
        }
    }
}
