/*
 * Mutable point of longitude, latitude and height, usable through both IGeographic3 and IVector3.
 * The three fields are the only storage: X, Lon and getLon/setLon all reach lon; Y, Lat and
 * getLat/setLat reach lat; Z, Alt and getAlt/setAlt reach height. A write through one view is
 * therefore seen by all the others. toVector3D builds a new Vector3D from the same three values.
 */
using OblaVo.Maths.Three;

namespace OblaVo.GIS
{
    public class GeoCoord3 : IGeographic3, IVector3
    {
        public double lon;
        public double lat;
        public double height;

        public double X { get => lon; set => lon = value; }
        public double Y { get => lat; set => lat = value; }
        public double Z { get => height; set => height = value; }

        public double Lon { get => lon; set => lon = value; }
        public double Lat { get => lat; set => lat = value; }
        public double Alt { get => height; set => height = value; }

        /// <summary>
        /// Height defaults to 0 when it is omitted.
        /// </summary>
        public GeoCoord3(double lon, double lat, double height = 0)
        {
            this.lon = lon;
            this.lat = lat;
            this.height = height;
        }

        /** Convert to Vector3D type.
         */
        public Vector3D toVector3D()
        { return new Vector3D(lon, lat, height); }

        public double getLon()
        {
            return lon;
        }

        public void setLon(double lon)
        {
            this.lon = lon;
        }

        public double getLat()
        {
            return lat;
        }

        public void setLat(double lat)
        {
            this.lat = lat;
        }

        public double getAlt()
        {
            return height;
        }

        public void setAlt(double alt)
        {
            height = alt;
        }
    }
}
