using System;
using System.Drawing;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Point by offsets: the point at the entered horizontal and vertical offsets from the reference point.
    /// </summary>
    public class CPunkte : CPointConstruction
    {
        private static CPunkte cPunkteForm = null;

        public static CPunkte Get()
        {
            return cPunkteForm;
        }

        public static void CallFunction(object referencePoint, string referenceHorizonName)
        {
            cPunkteForm = new CPunkte();
            open(cPunkteForm, referencePoint);
        }

        protected override PointF calculatePoint(double first, double second)
        {
            return new PointF((float)(referencePoint.X + first), (float)(referencePoint.Y + second));
        }
    }
}
