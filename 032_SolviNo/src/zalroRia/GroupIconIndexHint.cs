/*
 * Names group icon indices 0 to 5.
 */
namespace zalroRia
{
    public enum GroupIconIndexHint
    {
        Grey = 0,
        Green = 1,
        Opened = 2,
        Closed = 3,
        BuildingPart = 4,
        Milieu = 5
    }
}
