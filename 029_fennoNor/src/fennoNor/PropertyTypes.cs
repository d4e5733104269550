/*
 * Value kinds of a property; Undefined comes first, so the default value 0 means unknown. Texts
 * are German, with SelroRo as the converter.
 */
using System;
using System.ComponentModel;

namespace fennoNor
{
    [TypeConverter(typeof(SelroRo))]
    public enum PropertyTypes
    {
        [Description("Unbekannt")]
        Undefined,
        [Description("Text")]
        String,
        [Description("Zahl")]
        Double
    }
}
