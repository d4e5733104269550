/*
 * BIM coordinate system X, Y and rotation angle, all as read-only doubles.
 */
namespace solvino.solsaBex
{
    public interface ILocalSiteData
    {
        double BIMCoordinateSystemX { get; }
        double BIMCoordinateSystemY { get; }
        double BIMCoordinateSystemRotationAngle { get; }
    }
}
