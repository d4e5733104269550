/*
 * Gives the curve-vertex view of a vertex through IFGetCurveVertexData.
 */
namespace solsaBex
{
    public interface IFGeometricCurveVertexAccess : IFGeometricVertex, IFGeometricVertexAccess, IFGeometricBase, InterfacePointBase
    {
        IFGeometricCurveVertex IFGetCurveVertexData();
    }
}
