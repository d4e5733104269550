using OblaVo.Core.Cores;

namespace OblaVo.Core.GIS
{
    /// <summary>
    /// measure x or u  and y or v
    /// </summary>
    public enum  OblaVoCoordinatePlaneDir
    {
        /// <summary>
        ///  measure x = left to right  and y = bottom to top
        /// </summary>
        LBRT = 0,

        /// <summary>
        ///  measure u = left to right  and y = top to bottom
        /// </summary>
        LTRB = 1
    }
}
