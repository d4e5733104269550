namespace solsaBex
{
    /// <summary>
    /// The common base of the geometric interfaces (IFGeometric...).
    /// </summary>
    public interface IFGeometricBase
    {
    }
}
