/*
 * Line types with explicit values. 1 has no member, so casting 1 gives an unnamed value.
 */
namespace zendaZa.easyGIS
{
    internal enum LinienTyp
    {
        Linie = 0,
        Fläche = 2
    }
}
