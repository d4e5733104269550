/*
 * Provides factorials, binomial coefficients and a gon-to-radian conversion.
 */
using solsaBex;
using ralvelin;
using SharpDX;
using Svg;
using System;
using System.Windows;

namespace GeometrieManager
{
    public static class MathExtension
    {
        /// <summary>
        /// Multiplies in decimal, which throws OverflowException beyond 27!.
        /// </summary>
        static decimal FakultaetIntern(uint zahl)
        {
            decimal result = 1;
            if ((zahl == 0) || (zahl == 1))
            {
                result = 1;
            }
            else
            {
                for (uint zaehler = 1; zaehler <= zahl; zaehler++)
                {
                    result = result * zaehler;
                }
            }

            return result;
        }

        /// <summary>
        /// The cast to ulong throws OverflowException for values above 20!.
        /// </summary>
        public static ulong Fakultaet(uint zahl)
        {
            return (ulong)Math.Round(FakultaetIntern(zahl), 0, MidpointRounding.AwayFromZero);
        }


        /// <summary>
        /// Needs unten not above oben; unten 2 and oben 5 give 120 / (2 * 6) = 10.
        /// </summary>
        public static decimal Binomialkoeffizient(uint unten, uint oben)
        {
            return FakultaetIntern(oben) / (FakultaetIntern(unten) * FakultaetIntern(oben - unten));
        }

        /// <summary>
        /// This multiplies by π/200, which is the conversion for gon.
        /// </summary>
        public static void ConvertGONToRAD(ref double angle)
        {
            // 100 gon gives π/2.
            angle = angle * Math.PI / 200;
        }
    }
}
