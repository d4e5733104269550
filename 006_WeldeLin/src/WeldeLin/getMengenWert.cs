/*
 * Returns a total for an OZ filter, optionally narrowed to one QtoTypes kind.
 */
namespace WeldeLin
{
    public interface getMengenWert
    {
        double getTotalvalue(string filterOZ);
        double getTotalvalue(QtoTypes mTyp, string filterOZ);
    }
}
