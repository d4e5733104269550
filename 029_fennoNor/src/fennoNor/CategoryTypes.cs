/*
 * Three category levels, each with a German display text in its Description attribute; the
 * TypeConverter attribute names SelroRo as the converter for the enum.
 */
using fennoNor.garvotor_Extensions;
using fennoNor.garvotor_system.Attributes;
using System.ComponentModel;

namespace fennoNor
{
    [TypeConverter(typeof(SelroRo))]
    public enum CategoryTypes
    {
        [Description("Kategorie")]
        headline,
        [Description("Gruppe")]
        content,
        [Description("Objekt")]
        container
    }
}
