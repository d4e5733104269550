/*
 * Returns the line view of a curve through IFGeometricLineGet.
 */
namespace solsaBex
{
    public interface IFGeometricLineAccess : IFGeometricCurve, IFGeometricBase
    {
        IFGeometricLine IFGeometricLineGet();
    }
}
