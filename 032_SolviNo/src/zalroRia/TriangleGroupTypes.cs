/*
 * Classifies triangle groups by orientation and by quantity type. Each quantity type carries a
 * Description attribute with its display label, and the five surface kinds from Top to SideFront
 * also carry a QtyUnit of square metres.
 */
using System.ComponentModel;

namespace zalroRia
{
    public enum TriangleGroupOrientation
    {
        undefined = 0,
        vertical = 1,
        slope = 2,
        horizontal = 3
    }

    public enum TriangleGroupQuantityTypes
    {
        [Description("Nicht relevant")]
        None = 0,
        [Description("Automatisch")]
        Automatic = 1,
        [Description("Oberseite")]
        [solvino.QtyUnit("m²")]
        Top = 2,
        [solvino.QtyUnit("m²")]
        [Description("Unterseite")]
        Bottom = 3,
        [Description("Mantelfläche")]
        [solvino.QtyUnit("m²")]
        SideOuter = 4,
        [solvino.QtyUnit("m²")]
        [Description("Innenseite")]
        SideInner = 5,
        [Description("Stirnseite")]
        [solvino.QtyUnit("m²")]
        SideFront = 6
    }
}
