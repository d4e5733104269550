/*
 * Decides whether an object's size exceeds a trade-dependent threshold. isCalculation computes a
 * volume, or an area when thickness is near zero, and compares it with the limit that getLimit
 * returns for the GewerkTyp and that mode.
 */
using solsaBex;

namespace zendaZa.garvotor_d11Export
{
    public static class garvotor_VOB_Rules
    {

        /// <summary>
        /// BODENMARKIERUNG and SCHWELLEN get 2.5 for areas and 0.5 for volumes. Every other
        /// GewerkTyp gets 0.
        /// </summary>
        public static double getLimit(garvotor_interface_oberbauten3D_Definition.GewerkTyp Gewerk, bool isArea)
        {

            switch (Gewerk)
            {
                case garvotor_interface_oberbauten3D_Definition.GewerkTyp.Merkmal_BODENMARKIERUNG:
                case garvotor_interface_oberbauten3D_Definition.GewerkTyp.Merkmal_SCHWELLEN:
                    if (isArea)
                    {
                        return 2.5;
                    }
                    else
                    {

                        return 0.5;
                    }
            }
            return 0;
        }
        /// <summary>
        /// True if the dimensions come within the calculation of the GewerkTyp VOB-Rules
        /// </summary>
        /// <param name="len"></param>
        /// <param name="height"></param>
        /// <param name="thickness"></param>
        /// <param name="Gewerk"></param>
        /// <param name="objValue">result from the dimensions</param>
        /// <returns></returns>
        public static bool isCalculation(double len, double height, double thickness, garvotor_interface_oberbauten3D_Definition.GewerkTyp Gewerk, out double objValue)
        {
            bool isArea = false;
            // Thickness up to 0.001 counts as an area. Example: 4 × 1 × 0 gives area 4, which
            // exceeds 2.5 and returns true.
            if (thickness > 0.001)
            {
                objValue = len * height * thickness;
            }
            else
            {
                objValue = len * height;
                isArea = true;
            }
            double limit = getLimit(Gewerk, isArea);

            // A value exactly at the limit returns false. For trades with limit 0, any positive
            // value returns true.
            if (objValue <= limit)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
