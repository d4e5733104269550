/*
 * Turns a distance and an angle in degrees into a point around the reference point. CallFunction
 * replaces the static instance that Get returns, which is null until the first call.
 */
using System;
using System.Drawing;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Polar point: distance and direction (degrees from the horizontal) from the reference point.
    /// </summary>
    public class CPolar : CPointConstruction
    {
        private static CPolar cPolarForm = null;

        public static CPolar Get()
        {
            return cPolarForm;
        }

        public static void CallFunction(object referencePoint, string referenceHorizonName)
        {
            cPolarForm = new CPolar();
            open(cPolarForm, referencePoint);
        }

        protected override PointF calculatePoint(double first, double second)
        {
            // E.g. reference (10, 5), first 2 and second 90 give about (10, 7).
            return new PointF((float)(referencePoint.X + Math.Cos(second * Math.PI / 180) * first), (float)(referencePoint.Y + Math.Sin(second * Math.PI / 180) * first));
        }
    }
}
