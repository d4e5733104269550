/*
 * Lists measurable values of a connection line, each with a German display text, and attaches the
 * SelroRo type converter. The members cover lengths, trench and support sizes, pipe and main pipe
 * dimensions, end manhole values and the number of bends.
 */
using fennoNor;
using System.ComponentModel;

namespace WeldeLin
{
    /// <summary>
    /// Several names also exist in sewerValues with other values, e.g. grabenbreite is 8 here and 4
    /// there, so the two enums cannot be cast into each other.
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    public enum connValues
    {
        [Description("Haltungslänge")]
        haltungslaenge,
        [Description("Rohrlänge 2D")]
        rohrlaenge2D,
        [Description("Rohrlänge 3D")]
        rohrlaenge3D,
        [Description("Rohrlänge Gemessen")]
        rohrlaengeGem,
        /// <summary>
        /// Values 4 to 7 split the 2D and 3D pipe lengths into private and public parts.
        /// </summary>
        [Description("Rohrlänge 2D privat")]
        rohrlaenge2Dpri,
        [Description("Rohrlänge 2D öffentlich")]
        rohrlaenge2Dpub,
        [Description("Rohrlänge 3D privat")]
        rohrlaenge3Dpri,
        [Description("Rohrlänge 3D öffentlich")]
        rohrlaenge3Dpub,
        [Description("Grabenbreite")]
        grabenbreite,
        [Description("Auflagerstärke")]
        auflagerstaerke,
        [Description("Rohrbreite [DN bei Kreis]")]
        rohrbreite,
        [Description("Wandstärke Sohle")]
        wandstaerkeSohle,
        /// <summary>
        /// This value and the next one refer to the main pipe, not to the connection itself.
        /// </summary>
        [Description("Wandstärke Kämpfer Hauptleitung")]
        wandstaerkeHaltung,
        [Description("Rohrbreite Hauptleitung")]
        rohrbreiteHaltung,
        [Description("Wandstärke Anschluss - Schacht")]
        wandstaerkeEndSchacht,
        [Description("Durchmesser Anschluss - Schacht")]
        durchmesserEndSchacht,
        [Description("Arbeitsraum Anschluss - Schacht")]
        arbeitsraumEndSchacht,
        [Description("Tiefe Anschluss - Schacht")]
        tiefeEndSchacht,
        [Description("Anzahl Knicke")]
        anzahlKnicke,
        /// <summary>
        /// menge, value 19, is the only member without a Description attribute.
        /// </summary>
        menge,
    }
}
