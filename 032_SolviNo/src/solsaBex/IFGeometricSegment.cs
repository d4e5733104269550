/*
 * One segment of a curve. It has start and end vertices, its index, and a radius that can be read
 * and set. IFGeometricSegmentIsArc tells whether the segment is an arc, and
 * IFGeometricSegmentCreateArc builds a GeoArc from it.
 */
namespace solsaBex
{
    public interface IFGeometricSegment : IFGeometricSegmentAccess, IFGeometricCurve, IFGeometricBase
    {
        IFGeometricCurveVertex IFGeometricSegmentGetStartVertex();
        IFGeometricCurveVertex IFGeometricSegmentGetEndVertex();
        bool IFGeometricSegmentIsArc();
        double IFGeometricSegmentGetRadius();
        void IFGeometricSegmentSetRadius(double radius);
        int IFGeometricSegmentGetIndex();
        GeometrieManager.GeoArc IFGeometricSegmentCreateArc();
    }
}
