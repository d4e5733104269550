namespace OblaVo.Core.GIS
{
    public interface ICCdElevation
    {
        /// <param name="height"> 如果 找不到高度 返回NAN </param>
        bool getElevation(double lon, double lat, out float height,int targetLevel = -1);
    }
}
