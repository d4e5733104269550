using System;

namespace brisaVia
{
    /// <summary>
    /// Station range tests of the supply pipe objects.
    /// </summary>
    public static class RangeExtensions
    {
        /// <summary>
        /// True when value lies between the two bounds, bounds included, in either order.
        /// </summary>
        public static bool isInRange(this double value, double bound1, double bound2)
        {
            return value >= Math.Min(bound1, bound2) && value <= Math.Max(bound1, bound2);
        }
    }
}
