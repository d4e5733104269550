using System;

namespace valtenia.ComputationalGeometry
{
    /// <summary>
    /// Shared random numbers of the triangulation algorithms.
    /// </summary>
    internal static class RandomGenerator
    {
        private static readonly Random _random = new Random();

        /// <summary>
        /// Random number in [0, 1).
        /// </summary>
        internal static double NextDouble_0_1()
        {
            lock (_random)
            {
                return _random.NextDouble();
            }
        }

        /// <summary>
        /// Random integer in [0, maxValue).
        /// </summary>
        internal static int Next(int maxValue)
        {
            lock (_random)
            {
                return _random.Next(maxValue);
            }
        }
    }
}
