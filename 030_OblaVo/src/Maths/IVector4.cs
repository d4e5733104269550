namespace OblaVo.Maths
{
    /// <summary>
    /// 4D vector
    /// for some reason  C# don't have a  vector{x,y,z,w} 
    /// </summary>
    public interface IVector4
    {
        /// <summary>
        /// W is the fourth component.
        /// </summary>
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
        double W { get; set; }
    }
}
