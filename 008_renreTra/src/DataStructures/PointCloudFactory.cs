
/*
 * Static creation methods each return a fresh concrete point-cloud object typed as its interface,
 * so callers depend only on ISinglePointCloud, ICloudPoint, ICloudPointNamed, ICloudLine and
 * ICloudProject.
 */
namespace renreTra.DataStructures
{
    public class PointCloudFactory
    {
        #region Construction

        public PointCloudFactory()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Each call builds a new instance; nothing is cached or shared between callers.
        /// </summary>
        public static ISinglePointCloud CreateSinglePointCloud()
        {
            return new SinglePointCloud();
        }

        public static ICloudPoint CreateCloudPoint()
        {
            return new CloudPoint();
        }

        public static ICloudPointNamed CreateCloudPointNamed()
        {
            return new CloudPointNamed();
        }

        public static ICloudLine CreateCloudLine()
        {
            return new CloudLine();
        }

        public static ICloudProject CreateCloudProject()
        {
            return new CloudProject();
        }

        #endregion
    }
}
