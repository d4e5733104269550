/*
 * Enumerable collection of values that can be read and replaced by key.
 */
using System.Collections.Generic;

namespace fennoNor.telnezo
{
    public interface IIndex<TKey, TValue> : IEnumerable<TValue>
    {
        TValue this[TKey key] { get; set; }
    }
}
