/*
 * Classifies ISYBAU objects; unbekannt is value 5, not the default 0.
 */
namespace WeldeLin
{
    public enum IsybauObjectTypes
    {
        schacht,
        bauwerk,
        haltung,
        anschluss,
        anschlussPunkt,
        unbekannt
    }
}
