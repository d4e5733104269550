/*
 * Curve vertex: a point with a settable Radius on top of the plain vertex contracts.
 */
namespace solsaBex
{
    public interface IFGeometricCurveVertex : IFGeometricCurveVertexAccess, IFGeometricVertex, IFGeometricVertexAccess, IFGeometricBase, InterfacePointBase
    {
        double Radius { get; set; }
    }
}
