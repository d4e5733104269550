using System;
using valtenia.VectorGeometry;

namespace solvino.zalroRia
{
    /// <summary>
    /// Comparisons of pairs where (a, b) and (b, a) are the same pair.
    /// </summary>
    public static class ValueTupleCompare
    {
        public static Func<(Triangle, Triangle), (Triangle, Triangle), bool> TupleNumOrderInsensitive(Func<Triangle, Triangle, bool> equals)
        {
            return (x, y) => (equals(x.Item1, y.Item1) && equals(x.Item2, y.Item2)) || (equals(x.Item1, y.Item2) && equals(x.Item2, y.Item1));
        }

        public static Func<(Triangle, Triangle), int> TupleNumOrderInsensitive(Func<Triangle, int> getHashCode)
        {
            // XOR does not depend on the order of the two items.
            return t => getHashCode(t.Item1) ^ getHashCode(t.Item2);
        }
    }
}
