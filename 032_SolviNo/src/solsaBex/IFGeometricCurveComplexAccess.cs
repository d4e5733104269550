/*
 * Lets a curve hand out its complex-curve view through IFGetComplexCurveData.
 */
namespace solsaBex
{
    public interface IFGeometricCurveComplexAccess : IFGeometricCurve, IFGeometricBase
    {
        IFGeometricCurveComplex IFGetComplexCurveData();
    }
}
