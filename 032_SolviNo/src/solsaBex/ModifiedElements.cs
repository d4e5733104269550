/*
 * Pairs up elements from an old list and a new list by a key, and yields the pairs whose
 * serialization comparer reports a difference. An instance stores the key selector, and the static
 * overload does the work.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace solsaBex
{
    public class ModifiedElements<T, TKey> where T : ISerializationEquality<T>
    {
        protected readonly Func<T, TKey> _keySelector;

        public ModifiedElements(Func<T, TKey> keySelector)
        {
            _keySelector = keySelector ?? throw new ArgumentNullException(nameof(keySelector));
        }

        public IEnumerable<(T old, T @new)> RetrieveModified(IEnumerable<T> list1, IEnumerable<T> list2)
        {
            return RetrieveModified(list1, list2, _keySelector);
        }

        /// <summary>
        /// This is an iterator, so the null checks and the dictionary building run only when
        /// enumeration starts, not when the method is called.
        /// </summary>
        public static IEnumerable<(T old, T @new)> RetrieveModified(IEnumerable<T> list1, IEnumerable<T> list2, Func<T, TKey> keySelector)
        {
            if (list1 == null)
                throw new ArgumentNullException(nameof(list1));
            if (list2 == null)
                throw new ArgumentNullException(nameof(list2));
            if (keySelector == null) throw new ArgumentNullException(nameof(keySelector));

            // ToDictionary throws if two elements in one list share a key, or if a key is null.
            var dict1 = list1.ToDictionary(p => keySelector(p));
            var dict2 = list2.ToDictionary(p => keySelector(p));

            // Only keys present in both lists are compared, so added or removed elements never
            // appear in the result.
            var sameIds = dict1.Keys.Intersect(dict2.Keys).ToList();
            foreach (var id in sameIds)
            {
                var val1 = dict1[id];
                var val2 = dict2[id];
                // The comparer of the old element decides equality, for example old A(v1) and new
                // A(v2) with differing serialization yields (A(v1), A(v2)).
                if (!val1.SerializationEqualityComparer.Equals(val1, val2))
                {
                    yield return (val1, val2);
                }
            }
        }
    }
}
