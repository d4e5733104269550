/*
 * Declares settable longitude, latitude and altitude properties.
 */
namespace OblaVo.GIS
{
    public interface IGeographic3
    {
        double Lon { get; set; }
        double Lat { get; set; }
        double Alt { get; set; }
    }
}
