// Stand-in for DotSpatial.Projections: reprojection of interleaved x/y arrays in place through ProjNET.
// Geographic coordinates are longitude, latitude in degrees; heights (z) are left as they are.
using ProjNet.CoordinateSystems.Transformations;

namespace DotSpatial.Projections
{
    public static class Reproject
    {
        public static void ReprojectPoints(double[] xy, double[] z, ProjectionInfo source, ProjectionInfo dest, int startIndex, int numPoints)
        {
            ICoordinateTransformation transformation = new CoordinateTransformationFactory().CreateFromCoordinateSystems(source.CoordinateSystem, dest.CoordinateSystem);
            MathTransform math = transformation.MathTransform;
            for (int i = startIndex; i < startIndex + numPoints; i++)
            {
                (double x, double y) = math.Transform(xy[2 * i], xy[2 * i + 1]);
                xy[2 * i] = x;
                xy[2 * i + 1] = y;
            }
        }
    }
}
