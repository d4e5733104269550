/*
 * Editable vertex list of a complex curve. Each vertex has x, y, z and a radius and can be read,
 * set, inserted or removed by index. IFChangeLength3D changes the 3D length at both ends through
 * separate start and end offsets.
 */
namespace solsaBex
{
    public interface IFGeometricCurveComplex : IFGeometricCurveComplexAccess, IFGeometricCurve, IFGeometricBase
    {
        int IFGetVertexCount();
        IFGeometricCurveVertex IFAddVertex(double xc, double yc, double zc, double radius);
        IFGeometricCurveVertex IFGetVertexAt(int index);
        void IFSetVertexAt(int index, double xc, double yc, double zc, double radius);
        IFGeometricCurveVertex IFInsertVertexAt(int index, double xc, double yc, double zc, double radius);
        void IFRemoveVertexAt(int index);
        void IFChangeLength3D(double offsetstart, double offsetend);
    }
}
