/*
 * Enum of the four compass directions, numbered 1 to 4.
 */
namespace OblaVo.GIS
{
    public enum OblaVoCompassDirection
    {
        east = 1,
        west = 2,
        south = 3,
        north = 4
    }
}
