/*
 * Gives the distance from the static Point to the static Ellipse's point at a parameter; set both
 * statics first.
 */
using System.Windows;

namespace valtenia.VectorGeometry
{
    internal class Objectives
    {
        internal static Point Point;
        internal static Ellipse Ellipse;

        internal static double DistancePointEllipse(double tetha)
        {
            return Point.DistanceTo(Ellipse.GetPointAtParameter(tetha));
        }
    }
}
