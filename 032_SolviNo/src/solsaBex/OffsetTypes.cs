/*
 * Ways to shift coordinates on export, each with a German Description: none, to zero,
 * user-defined, or project (BIM) coordinates.
 */
using System.ComponentModel;

namespace solsaBex
{
    public enum OffsetTypes
    {
        [Description("Keine Verschiebung")]
        Default = 0,
        [Description("Nach 0")]
        ToZero = 1,
        [Description("Benutzerdefiniert")]
        Custom = 2,
        [Description("BIM-Koordinaten")]
        ProjectCoordinates = 3,
    }
}
