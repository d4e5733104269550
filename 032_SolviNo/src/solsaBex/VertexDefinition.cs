/*
 * Holds three vertex-related enums: how a vertex was constructed, which edge it lies on, and a
 * slope angle mode. The first two are converted through fennoNor.SelroRo and carry German
 * descriptions.
 */
using System.ComponentModel;

namespace solsaBex
{
    public static class VertexDefinition
    {
        /// <summary>
        /// Values are powers of two (1, 2, 4, 8), so they can be combined bit by bit, for example
        /// Fix | Cut = 6. The enum has no Flags attribute, so ToString on 6 gives "6" and not
        /// member names.
        /// </summary>
        [TypeConverter(typeof(fennoNor.SelroRo))]
        public enum ConstructionType
        {
            [Description("Undefiniert")]
            None = 0,
            [Description("Frei Konstruiert")]
            Free = 1,
            [Description("Fixer Wert")]
            Fix = 2,
            [Description("Schnittpunkt")]
            Cut = 4,
            /// <summary>
            /// Unlike the other members, kink has no Description.
            /// </summary>
            kink = 8
        }

        [TypeConverter(typeof(fennoNor.SelroRo))]
        public enum EdgeType
        {
            [Description("Undefiniert")]
            None = 0,
            [Description("Oberkante")]
            OK = 1,
            [Description("Unterkante")]
            UK = 2,
        }

        /// <summary>
        /// Plain enum with no converter and no descriptions, numbered 0 to 3.
        /// </summary>
        public enum SlopeAngleTypeDef
        {
            Complete = 0,
            WithoutFrostProtection = 1,
            ChangeAngle2Half = 2,
            Connect = 3,
        }
    }
}
