/*
 * Enumerable collection of values that can be read by key but not set.
 */
using System.Collections.Generic;

namespace fennoNor.telnezo
{
    public interface IReadOnlyIndex<TKey, TValue> : IEnumerable<TValue>
    {
        TValue this[TKey key] { get; }
    }
}
