using OblaVo.Cores;

namespace OblaVo.GIS
{
    /// <summary>
    /// Values are the EPSG codes themselves and can be passed on where an EPSG number is expected.
    /// </summary>
    public enum OblaVoEPSGCode
    {
        /// <summary>
        ///  web mercator
        /// </summary>
        webMer = 3857,

        /// <summary>
        ///  wgs 84
        /// </summary>
        geographic = 4326,
        /// <summary>
        /// google custom for web mercator
        /// </summary>
        google = 900913
    }
}
