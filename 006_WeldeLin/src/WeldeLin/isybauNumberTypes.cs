/*
 * Holds two option enums, one for connection numbers and one for pipe numbers.
 */
namespace WeldeLin
{
    public enum isybauConnNumberType
    {
        fromDescr,
        fromPipe
    }

    public enum isybauPipeNumberType
    {
        likeDescr,
        fromTo,
        from
    }
}
