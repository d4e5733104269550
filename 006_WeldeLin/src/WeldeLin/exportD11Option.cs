/*
 * Chooses the export scope: everything, only the non-private part, or only the private part.
 */
namespace WeldeLin
{
    public enum exportD11Option
    {
        all,
        notPrivatePart,
        privatePart
    }
}
