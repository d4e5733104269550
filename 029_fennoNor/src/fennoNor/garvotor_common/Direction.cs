/*
 * Right or left direction, each with a German Description text.
 */
using System.ComponentModel;

namespace fennoNor.garvotor_common
{
    public enum Direction
    {
        [Description("Rechts")]
        Right,
        [Description("Links")]
        Left
    }
}
