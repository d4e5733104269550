/*
 * Slope direction choice: automatic, up or down, with automatic as the zero default.
 */
namespace solsaBex
{
    public enum SlopeResultTypes
    {
        automatic = 0,
        up = 1,
        down = 2,
    }
}
