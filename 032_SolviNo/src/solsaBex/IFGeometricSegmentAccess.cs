/*
 * Returns the segment view of a curve through IFGeometricSegmentGet.
 */
namespace solsaBex
{
    public interface IFGeometricSegmentAccess : IFGeometricCurve, IFGeometricBase
    {
        IFGeometricSegment IFGeometricSegmentGet();
    }
}
