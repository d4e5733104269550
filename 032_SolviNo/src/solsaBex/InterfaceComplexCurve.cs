/*
 * Curve built from sub-curves, itself a curve, with list-style add, index access, and removal by
 * item or by index.
 */
namespace solsaBex
{
    public interface InterfaceComplexCurve : InterfaceCurveBase
    {
        void Clear();
        int GetCurveCount();
        void Add(InterfaceCurveBase curve);
        InterfaceCurveBase GetCurveAt(int index);
        void Remove(InterfaceCurveBase curve);
        void RemoveAt(int index);
    }
}
