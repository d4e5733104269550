namespace OblaVo.Maths.Three
{
    /// <summary>
    /// 3D vector
    /// for some reason  C# don't have a  vector{x,y,z} 
    /// </summary>
    public interface IVector3
    {
        /// <summary>
        /// Implemented by GeoCoord3, where X, Y, Z are lon, lat, height.
        /// </summary>
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
    }
}
