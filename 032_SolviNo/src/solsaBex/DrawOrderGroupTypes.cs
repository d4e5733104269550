/*
 * Groups used for draw order, each with a German Description attribute that System.ComponentModel
 * readers can pick up; None is the zero default.
 */
using System.ComponentModel;

namespace solsaBex
{
    public enum DrawOrderGroupTypes
    {
        [Description("Undefiniert")]
        None = 0,
        [Description("Volumenkörper")]
        Volumenkoerper = 1,
        [Description("Dynamische Bauteilmakros")]
        DynamischeBauteilmakros = 2,
    }
}
