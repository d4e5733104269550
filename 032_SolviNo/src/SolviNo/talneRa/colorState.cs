/*
 * Three visibility states; unvisible is first, so it is the default value.
 */
namespace solvino.talneRa
{
    public enum colorState
    {
        unvisible,
        visible,
        undefined
    }
}
