/*
 * Lists measurable values of a pipe section with German display texts and attaches the SelroRo
 * converter. They cover lengths, trench and support sizes, pipe width, and the wall thickness,
 * diameter and working space at the start and end manholes.
 */
using System.ComponentModel;
using fennoNor;

namespace WeldeLin
{
    [TypeConverter(typeof(SelroRo))]
    public enum sewerValues
    {
        [Description("Haltungslänge")]
        haltungslaenge,
        [Description("Rohrlänge 2D")]
        rohrlaenge2D,
        [Description("Rohrlänge 3D")]
        rohrlaenge3D,
        /// <summary>
        /// From grabenbreite on, names shared with connValues have other values, e.g. grabenbreite
        /// is 4 here and 8 there, and rohrbreite is 8 here and 10 there.
        /// </summary>
        [Description("Rohrlänge 3DGraben")]
        rohrlaenge3DGraben,
        [Description("Grabenbreite")]
        grabenbreite,
        [Description("Grabenlänge")]
        grabenlaenge,
        [Description("Auflagerstärke")]
        auflagerstaerke,
        [Description("Höhe Leitungszone")]
        hoeheLeitungszone,
        [Description("Rohrbreite [DN bei Kreis]")]
        rohrbreite,
        [Description("Wandstärke Sohle")]
        wandstaerkeSohle,
        [Description("Wandstärke Startschacht")]
        wandstaerkeStartSchacht,
        [Description("Wandstärke Endschacht")]
        wandstaerkeEndSchacht,
        [Description("Durchmesser Startschacht")]
        durchmesserStartSchacht,
        [Description("Durchmesser Endschacht")]
        durchmesserEndSchacht,
        [Description("Arbeitsraum Startschacht")]
        arbeitsraumStartSchacht,
        [Description("Arbeitsraum Endschacht")]
        arbeitsraumEndSchacht,
        [Description("Anzahl Anschlüsse")]
        anzahl_Anschluesse,
        /// <summary>
        /// menge, value 17, is the only member without a Description attribute.
        /// </summary>
        menge
    }
}
