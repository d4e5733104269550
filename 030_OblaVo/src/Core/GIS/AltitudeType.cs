/*
 * Enum with two numbered values: position is 0 and ground is 1.
 */
namespace OblaVo.Core.GIS
{
    public enum AltitudeType
    {
        position = 0,
        ground = 1,
    }
}
