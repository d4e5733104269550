/*
 * Straight curve that exposes its start and end vertex.
 */
namespace solsaBex
{
    public interface IFGeometricLine : IFGeometricLineAccess, IFGeometricCurve, IFGeometricBase
    {
        IFGeometricVertex IFGeometricLineGetStartVertex();
        IFGeometricVertex IFGeometricLineGetEndVertex();
    }
}
