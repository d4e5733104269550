/*
 * Lists the manhole attributes that can be addressed individually, numbered explicitly from 0 to
 * 11.
 */
namespace WeldeLin.toolClasses
{
    /// <summary>
    /// Auflistung aller möglichen Eigenschaften eines Schachtes
    /// </summary>
    public enum SchachtProperties
    {
        /// <summary>
        /// Explicit values keep each member's number fixed even if members are reordered.
        /// </summary>
        Bodenstäke = 0,
        Arbeitsraum = 1,
        Sohlhöhe = 2,
        Deckeldurchmesser = 3,
        Schachtdurchmesser = 4,
        Gerinnetyp = 5,
        MaterialAufbau = 6,
        MaterialUnterteil = 7,
        Beschriftungswinkel = 8,
        GefälleAutomatisch = 9,
        Altbestand = 10,
        Übergangsplatte = 11
    }
}
