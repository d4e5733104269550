/*
 * Declares sideAreaTypes with five members, starting with unbekannt at 0.
 */
namespace priteRia
{
    public enum sideAreaTypes { unbekannt, Bankett, Fuell, Mulde, Rinne }
}
