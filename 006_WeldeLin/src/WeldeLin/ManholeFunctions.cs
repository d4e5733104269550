/*
 * Manhole function codes with fixed values 1, 2 and 7; the default 0 matches no member.
 */
namespace WeldeLin
{
    public enum ManholeFunctions
    {
        Schacht = 1,
        Sonderschacht = 2,
        Hausrevisionsschacht = 7
    }
}
