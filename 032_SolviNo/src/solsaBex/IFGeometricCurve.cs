namespace solsaBex
{
    /// <summary>
    /// A curve; callers test it for the segment, line and complex curve interfaces.
    /// </summary>
    public interface IFGeometricCurve
    {
    }
}
