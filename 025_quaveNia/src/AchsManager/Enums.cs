/*
 * Enumerations for alignment element kinds and for left, right or undefined sides.
 */
namespace AchsManager
{
    public enum elementType
    {
        straigt = 0,
        arc = 1,
        spiral = 2,
        zero = 3
    }

    public enum side
    {
        left = 0,
        right = 1,
        undefined = 2
    }
}
