using torvaRel;

namespace norviRo
{
    /// <summary>
    /// Interface für RK, um sich an VisualisierungsObjekten anzuhängen
    /// </summary>
    public interface garvotor_rk_connection
    {
        /// <summary>
        /// connectes and returns RK parameters
        /// </summary>
        /// <returns></returns>
        RKConnectionData GetRKData();
    }
}
