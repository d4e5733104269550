namespace OblaVo.Maths
{
    /// <summary>
    /// 2D vector
    /// </summary>
    public interface IVector2i
    {
        /// <summary>
        /// Integer counterpart of IVector2.
        /// </summary>
        int X { get; set; }
        int Y { get; set; }
    }
}
