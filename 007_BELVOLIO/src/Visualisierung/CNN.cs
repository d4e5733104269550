using System;
using System.Drawing;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// New slope: the point at the entered horizontal distance from the reference point, rising by the entered slope in percent.
    /// </summary>
    public class CNN : CPointConstruction
    {
        private static CNN cNNForm = null;

        public static CNN Get()
        {
            return cNNForm;
        }

        public static void CallFunction(object referencePoint, string referenceHorizonName)
        {
            cNNForm = new CNN();
            open(cNNForm, referencePoint);
        }

        protected override PointF calculatePoint(double first, double second)
        {
            return new PointF((float)(referencePoint.X + first), (float)(referencePoint.Y + first * second / 100));
        }
    }
}
