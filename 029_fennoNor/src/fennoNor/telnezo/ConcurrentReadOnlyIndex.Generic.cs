using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace fennoNor.telnezo
{
    /// <summary>
    /// Read-only index over a concurrent dictionary; enumerates the values.
    /// </summary>
    public class ConcurrentReadOnlyIndex<TKey, TValue> : ConcurrentReadOnlyIndex, IReadOnlyIndex<TKey, TValue>
    {
        private readonly ConcurrentDictionary<TKey, TValue> _dictionary;

        public ConcurrentReadOnlyIndex(ConcurrentDictionary<TKey, TValue> dictionary)
        {
            _dictionary = dictionary ?? throw new System.ArgumentNullException(nameof(dictionary));
        }

        public TValue this[TKey key] => _dictionary[key];

        public IEnumerator<TValue> GetEnumerator()
        {
            return _dictionary.Values.GetEnumerator();
        }

        protected override IEnumerator GetEnumeratorInternal()
        {
            return GetEnumerator();
        }
    }
}
