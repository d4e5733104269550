/*
 * Lists manhole component types, each with a German display text and a second number in an
 * FbsValue attribute. The enum values run from -1 for undefined to 8. Each FbsValue is the enum
 * value plus one, so undefined maps to 0, Schachtabdeckung maps to 1 and Uebergangsplatte maps to
 * 9. Conversion between the two numberings must add or subtract one.
 */
using System.ComponentModel;

namespace WeldeLin
{
    /// <summary>
    /// The default value 0 is Schachtabdeckung, not undefined, so a field that is never set reads
    /// as a cover, and undefined must be assigned explicitly.
    /// </summary>
    public enum IslSchachtbauteilTyp
    {
        /// <summary>
        /// unbekannt
        /// </summary>
        [Description("unbekannt"), EnunAttributes.FbsValue(0)]
        undefined = -1,
        /// <summary>
        /// Schachtabdeckung
        /// </summary>
        [Description("Schachtabdeckung"), EnunAttributes.FbsValue(1)]
        Schachtabdeckung = 0,
        /// <summary>
        /// Ausgleichsring
        /// </summary>
        [Description("Ausgleichsring"), EnunAttributes.FbsValue(2)]
        Ausgleichsring = 1,
        /// <summary>
        /// Abdeckplatte
        /// </summary>
        [Description("Abdeckplatte"), EnunAttributes.FbsValue(3)]
        Abdeckplatte = 2,
        /// <summary>
        /// Schachtkonus
        /// </summary>
        [Description("Schachtkonus"), EnunAttributes.FbsValue(4)]
        Schachtkonus = 3,
        /// <summary>
        /// Schachtring
        /// </summary>
        [Description("Schachtring"), EnunAttributes.FbsValue(5)]
        Schachtring = 4,
        /// <summary>
        /// Fussauflagerring
        /// </summary>
        [Description("Fussauflagerring"), EnunAttributes.FbsValue(6)]
        Fussauflagerring = 5,
        /// <summary>
        /// Schachtunterteil
        /// </summary>
        [Description("Schachtunterteil"), EnunAttributes.FbsValue(7)]
        Schachtunterteil = 6,
        /// <summary>
        /// sonstiges
        /// </summary>
        [Description("sonstiges"), EnunAttributes.FbsValue(8)]
        sonstiges = 7,
        /// <summary>
        /// Übergangsplatte
        /// </summary>
        [Description("Übergangsplatte"), EnunAttributes.FbsValue(9)]
        Uebergangsplatte = 8,
    }
}
