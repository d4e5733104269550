/*
 * Curve with settable start, end, center and mid points and a radius; HasRadius tells whether a
 * radius applies.
 */
namespace solsaBex
{
    public interface InterfaceCurveBase
    {
        InterfacePointBase StartPoint { get; set; }
        InterfacePointBase EndPoint { get; set; }
        InterfacePointBase CenterPoint { get; set; }
        InterfacePointBase MidPoint { get; set; }

        bool HasRadius();

        double Radius { get; set; }
    }
}
