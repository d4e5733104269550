/*
 * Holds a geographic position as longitude, latitude and height. The values are exposed both as X,
 * Y, Z and as Lon, Lat, Alt over the same three fields, so writing through either set of names
 * changes the other. toVector3D copies the values unchanged into a new Vector3D.
 */
using OblaVo.Maths.Three;

namespace OblaVo.GIS
{
    public class OblaVoCartographic3 : IGeographic3, IVector3
    {
        double _lon;
        double _lat;
        double _height;
        #region 01. IVector3
        public double X { get => _lon; set => _lon = value; }
        public double Y { get => _lat; set => _lat = value; }
        public double Z { get => _height; set => _height = value; }
        #endregion 01. IVector3
        #region 02. IGeographic3
        public double Lon { get => _lon; set => _lon = value; }
        public double Lat { get => _lat; set => _lat = value; }
        public double Alt { get => _height; set => _height = value; }
        #endregion 02. IGeographic3

        /// <summary>
        /// Per-axis reciprocals of the ellipsoid radii, with the shorter polar radius on Y and the
        /// equatorial radius on X and Z. The table below holds their squares.
        /// </summary>
        static readonly Vector3D wgs84OneOverRadii = new Vector3D(
               1.0 / 6378137.0,
               1.0 / 6356752.3142451793,
               1.0 / 6378137.0
               );

        static readonly Vector3D wgs84OneOverRadiiSquared = new Vector3D(
        1.0 / (6378137.0 * 6378137.0),
        1.0 / (6356752.3142451793 * 6356752.3142451793),
        1.0 / (6378137.0 * 6378137.0));


        public OblaVoCartographic3()
        {

        }
        public OblaVoCartographic3(double lon, double lat, double height = 0)
        {
            _lon = lon;
            _lat = lat;
            _height = height;
        }
        public Vector3D toVector3D()
        {
            return new Vector3D(_lon, _lat, _height);
        }
    }
}
