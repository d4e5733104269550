/*
 * Classifies what an input step produced, as returned by MouseMove; InputUndefined is 0.
 */
namespace lorlaZa
{
    public enum InputKind
    {
        InputUndefined = 0,
        InputNothing = 1,
        InputCanceled = 2,
        InputCoord = 3,
        InputSelect = 4,
        InputSelectMultiple = 5,
        InputSpecialEvent = 6,
        InputMouseMove = 7
    }
}
