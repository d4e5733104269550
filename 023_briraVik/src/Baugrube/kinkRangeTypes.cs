/*
 * Declares the kinkRangeTypes enumeration with two members, indetation and outerCut.
 */
namespace Baugrube
{
    public enum kinkRangeTypes
    {
        indetation,
        outerCut
    }
}
