/*
 * Declares an axis-aligned rectangle with settable min and max bounds on X and Y, plus read-only
 * width and height.
 */
namespace OblaVo.Core.Maths
{
    public interface ICCdRect
    {
        double minX { get; set; }
        double maxX { get; set; }
        double minY { get; set; }
        double maxY { get; set; }

        double width { get; }
        double height { get; }
    }
}
