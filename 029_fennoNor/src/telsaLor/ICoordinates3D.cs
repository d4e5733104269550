/*
 * Reads and writes a 3D point as three double coordinates.
 */
namespace telsaLor
{
    public interface ICoordinates3D
    {
        void GetCoordinates(out double x, out double y, out double z);
        void SetCoordinates(double x, double y, double z);
    }
}
