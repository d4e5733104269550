/*
 * Chooses which line ends get arrow tips, numbered 0 to 3.
 */
namespace alveRo
{
    public enum ArrowTips
    {
        None = 0,
        Head = 1,
        HeadAndTail = 2,
        Tail = 3
    }
}
