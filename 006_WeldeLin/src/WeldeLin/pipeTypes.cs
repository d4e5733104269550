/*
 * Lists kinds of pipe pieces with German display texts. GelenkMuffMoeglich, the last member at
 * value 8, has no Description, and Standard at value 0 is the default.
 */
using System.ComponentModel;

namespace WeldeLin
{
    public enum PipeTypes
    {
        [Description("Standardlänge")]
        Standard,
        [Description("Gelenk mit Spitzende (DS)")]
        GelenkSpitzende,
        [Description("Gelenk mit Muffe (SM)")]
        GelenkMuffe,
        [Description("Sonderlänge")]
        Sonder,
        [Description("Abzweig")]
        Abzweig,
        [Description("Bogen/Krümmer")]
        Bogen,
        [Description("Uebergang wegen Materialwechsel")]
        Uebergang,
        [Description("Ende Abschnitt")]
        End,
        GelenkMuffMoeglich
    }
}
