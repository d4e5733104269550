using System;
using System.Drawing;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Height specification: the point at the entered horizontal distance from the reference point and at the entered absolute height.
    /// </summary>
    public class CNHöhe : CPointConstruction
    {
        private static CNHöhe cNHöheForm = null;

        public static CNHöhe Get()
        {
            return cNHöheForm;
        }

        public static void CallFunction(object referencePoint, string referenceHorizonName)
        {
            cNHöheForm = new CNHöhe();
            open(cNHöheForm, referencePoint);
        }

        protected override PointF calculatePoint(double first, double second)
        {
            return new PointF((float)(referencePoint.X + first), (float)(referencePoint.Y + second - referencePoint.Y));
        }
    }
}
