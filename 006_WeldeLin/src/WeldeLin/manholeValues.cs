/*
 * Lists measurable manhole values with German display texts and attaches the SelroRo type
 * converter. They cover pit width, length and depth, diameters, cover and base heights, volume,
 * wall and support thickness, working space, depth, and counts of connections, inflows and
 * outflows.
 */
using System.ComponentModel;
using fennoNor;

namespace WeldeLin
{
    [TypeConverter(typeof(SelroRo))]
    public enum manholeValues
    {
        [Description("Baugrubenbreite")]
        Baugrubenbreite,
        [Description("Baugrubenlänge")]
        Baugrubenlaenge,
        [Description("Baugrubentiefe")]
        Baugrubentiefe,
        [Description("Schachtdurchmesser")]
        Schachtdurchmesser,
        [Description("Schachtaussendurchmesser")]
        Schachtaussendurchmesser,
        [Description("Höhe Schachtdeckel")]
        Hoehe_Schachtdeckel,
        [Description("Höhe Schachtunterteil")]
        Hoehe_Schachtunterteil,
        [Description("Volumen")]
        Volumen,
        [Description("Wandstärke")]
        Wandstaerke,
        [Description("Arbeitsraumbreite")]
        Arbeitsraumbreite,
        [Description("Schachttiefe")]
        Schachttiefe,
        [Description("Auflagerstärke")]
        auflagerstaerke,
        /// <summary>
        /// The counts at values 12 to 14 are whole numbers held as enum choices, not as
        /// measurements.
        /// </summary>
        [Description("Anzahl Anschlüsse")]
        Anzahl_Anschluesse,
        [Description("Anzahl Zuläufe")]
        Anzahl_Zulaeufe,
        [Description("Anzahl Abläufe")]
        Anzahl_Ablaeufe,
        /// <summary>
        /// menge, value 15, is the only member without a Description attribute.
        /// </summary>
        menge
    }
}
