using System;

namespace AchsManager
{
    /// <summary>
    /// Angle constants of the axis geometry (radians).
    /// </summary>
    public static class garvotor_math
    {
        public const double PI = Math.PI;
        public const double PIHALF = Math.PI / 2.0;
    }
}
