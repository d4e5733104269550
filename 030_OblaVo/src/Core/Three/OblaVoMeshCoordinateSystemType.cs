using OblaVo.Cores;

namespace OblaVo.Core.Three
{
    public enum OblaVoMeshCoordinateSystemType
    {
        /// <summary>
        /// Values are powers of two up to userFixed, so they can be combined as flags.
        /// </summary>
        none = 0,
        /// <summary>
        ///  创建mesh时，把值写入失真后的Rtc_center中
        /// </summary>
        origin = 1,
        /// <summary>
        /// 由GIS经纬度集合计算最优中心点
        /// </summary>
        gis = 2,
        /// <summary>
        /// 由ECEF坐标集合计算最优中心点
        /// </summary>
        ecef = 4,

        userFixed = 0x08
    }
}
