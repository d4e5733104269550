/*
 * Returns the plain vertex view of a point object through IFGetVertexData.
 */
namespace solsaBex
{
    public interface IFGeometricVertexAccess : IFGeometricBase, InterfacePointBase
    {
        IFGeometricVertex IFGetVertexData();
    }
}
