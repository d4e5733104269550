using GeometrieManager;

namespace renriRel
{
    public static class GARVOTOR_Calculation
    {
        //******************************************************
        /// <summary>
        /// Erforderlich, um im Limit-Fall den Interpolationspunkt für die beiden Maximum/Minimum Y-Werte berechnen zu können.
        /// </summary>
        /// <param name="gp1"></param>
        /// <param name="gp2"></param>
        /// <param name="interpolX"></param>
        /// <returns></returns>
        public static double calcInterpolationY(GeoPoint gp1, GeoPoint gp2, double interpolX)
        {
            double xi = interpolX - gp1.X;
            double x = gp2.X - gp1.X;
            double h = gp1.Y - gp2.Y; // Höhe: Unterschied aus gp2.Y - gp1.Y, da ich sonst später immer *-1 rechnen muss. 
            double k = 0;

            if(gp1.Y < gp2.Y)
            {
                // k is the lower of the two heights, and factorYX is the X distance measured from
                // the lower point.
                k = gp1.Y;
            }
            else
            {
                k = gp2.Y;
            }

            double factorYX = 0;
            if(gp1.Y < gp2.Y)
            {
                factorYX = xi;
            }
            else
            {
                factorYX = x - xi;
            }

            // When gp2 is higher, h is negative; flipping x keeps h / x positive. Example: gp1
            // (0,10), gp2 (10,20), interpolX 4 gives 10 + (-10 / -10) * 4 = 14.
            if(h < 0) // Da ich mich am größeren Y-Wert des zu berechnenden Abschnitts orientiere, ist die Höhe negativ, daher hier nochmal korrektes vorzeichen.
            {
                x *= -1;
            }
            
            // Equal X values make x zero, so the division gives infinity or NaN.
            double interpolZ = k + (h / x) * factorYX; // Ziel Y + Unterschied_Y * Unterschied_X-Wert/ Gesamtlänge
            
            return interpolZ;
        }
    }
}
