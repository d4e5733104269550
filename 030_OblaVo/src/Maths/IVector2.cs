namespace OblaVo.Maths
{
    /// <summary>
    /// 2D vector
    /// for some reason  C# don't have a  vector{x,y} 
    /// </summary>
    public interface IVector2
    {
        /// <summary>
        /// Axis naming only; no convention is implied.
        /// </summary>
        double X { get; set; }
        double Y { get; set; }
    }
}
