/*
 * Enumerates property kinds; Unbekannt comes first, so it is the default value 0.
 */
namespace WeldeLin.BuzzWordTools
{
    public enum PropertyTypes
    {
        Unbekannt,
        Tiefe,
        Dicke,
        Breite,
        Laenge,
        Kategorie
    }
}
