using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace fennoNor.garvotor_Extensions.Generic
{
    /// <summary>
    /// Extension helpers for sets, lists, queues and dictionaries. Methods written as iterators run
    /// nothing, argument checks included, until enumeration starts.
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>
        /// Returns true if an equal element was already present. Either way the stored element ends
        /// up being this value instance, because HashSet.Add never replaces an equal element.
        /// </summary>
        public static bool SetValue<T>(this HashSet<T> set, T value)
        {
            if (set == null) throw new ArgumentNullException(nameof(set));
            // Removing first lets the following Add store the new instance in place of the old
            // equal one.
            if (set.Remove(value)) { set.Add(value); return true; }
            else { set.Add(value); return false; }
        }

        /// <summary>
        /// Returns the set value if exists, otherwise resolves a new value, adds it and returns it
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="set"></param>
        /// <param name="key"></param>
        /// <param name="valueResolver"></param>
        /// <returns></returns>
        public static T GetOrAdd<T>(this HashSet<T> set, T key, Func<T> valueResolver)
        {
            if (set == null) throw new ArgumentNullException(nameof(set));
            if (valueResolver == null) throw new ArgumentNullException(nameof(valueResolver));
            // A hit returns the instance stored in the set, which may be a different object from
            // the key.
            if (set.TryGetValue(key, out var value)) return value;
            else
            {
                // The set stores whatever the resolver returns; the key is used only for the
                // lookup.
                value = valueResolver();
                set.Add(value);
                return value;
            }
        }
        /// <summary>
        /// Returns the set value if exists, otherwise resolves the default value, adds it and returns it
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="set"></param>
        /// <param name="key"></param>
        /// <param name="keyToValueResolver"></param>
        /// <returns></returns>
        public static T GetOrAdd<T>(this HashSet<T> set, T key, Func<T, T> keyToValueResolver)
        {
            if (set == null) throw new ArgumentNullException(nameof(set));
            if (keyToValueResolver == null) throw new ArgumentNullException(nameof(keyToValueResolver));
            if (set.TryGetValue(key, out var value)) return value;
            else
            {
                // The resolver gets the key, and its result is what is stored and returned.
                value = keyToValueResolver(key);
                set.Add(value);
                return value;
            }
        }
        /// <summary>
        /// Returns the set value if exists, otherwise the specified value
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="set"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static T GetOrAdd<T>(this HashSet<T> set, T value)
        {
            if (set == null) throw new ArgumentNullException(nameof(set));
            // Returns the stored instance when an equal one exists, so equal values resolve to one
            // shared object.
            if (set.TryGetValue(value, out var result)) return result;
            else
            {
                set.Add(value);
                return value;
            }
        }

        public static void RemoveAll<T>(this BindingList<T> list, Func<T, bool> predicate)
        {
            if (list == null) throw new ArgumentNullException(nameof(list));
            if (predicate == null) throw new ArgumentNullException(nameof(predicate));

            // Walking from the end keeps the indices of unvisited items valid after each RemoveAt.
            // Each removal is a separate BindingList change.
            for (int i = (list.Count - 1); i >= 0; i--)
            {
                if (predicate(list[i])) list.RemoveAt(i);
            }
        }
        public static IReadOnlyDictionary<TKey, TValue> AsReadOnly<TKey, TValue>(this Dictionary<TKey, TValue> dict)
        {
            if (dict == null) throw new ArgumentNullException(nameof(dict));
            return new ReadOnlyDictionary<TKey, TValue>(dict);
        }
        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> dict, IEnumerable<KeyValuePair<TKey, TValue>> keyValuePairs)
        {
            if (dict == null) throw new ArgumentNullException(nameof(dict));
            if (keyValuePairs == null) throw new ArgumentNullException(nameof(keyValuePairs));

            // Add throws on a key that is already present; pairs added before that one stay in the
            // dictionary.
            foreach (var kvp in keyValuePairs)
            {
                dict.Add(kvp.Key, kvp.Value);
            }
        }
        public static int RemoveAll<TKey, TValue>(this IDictionary<TKey, TValue> dict, Func<TKey, TValue, bool> predicate)
        {
            if (dict == null) throw new ArgumentNullException(nameof(dict));
            if (predicate == null) throw new ArgumentNullException(nameof(predicate));

            int count = 0;
            // The snapshot lets entries be removed while iterating, since changing a dictionary
            // invalidates its live enumerator.
            foreach (var kvp in dict.ToList())
            {
                if (predicate(kvp.Key, kvp.Value))
                {
                    dict.Remove(kvp.Key);
                    count++;
                }
            }
            return count;
        }
        public static bool TryAdd<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey key, TValue value)
        {
            // Check and add are two separate calls, so they are not one atomic step.
            if (dict == null) throw new ArgumentNullException(nameof(dict));
            else if (dict.ContainsKey(key)) return false;
            else { dict.Add(key, value); return true; }
        }
        public static bool Remove<T>(this IList<T> list, T item, IEqualityComparer<T> equality)
        {
            // Only the first matching element is removed.
            for (int i = 0; i < list.Count; i++)
            {
                if (equality.Equals(list[i], item)) { list.RemoveAt(i); return true; }
            }
            return false;
        }

        public static bool InBounds<T>(this IReadOnlyList<T> list, int index)
        {
            if (list == null) throw new ArgumentNullException(nameof(list));
            // An empty list has no valid index, so this is always false for it.
            return index >= 0 && index < list.Count;
        }
        /// <summary>
        /// Enumerates starting backwards 'index' (exclusive by default).
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="index"></param>
        /// <param name="includeIndex"></param>
        /// <returns></returns>
        public static IEnumerable<T> EnumerateToStart<T>(this IReadOnlyList<T> list, int index, bool includeIndex = false)
        {
            // Because this is an iterator, the bounds check runs on the first MoveNext, not at the
            // call. Example: 5 items and index 2 yield items 1 and 0, or 2, 1, 0 with
            // includeIndex.
            if (!list.InBounds(index)) throw new ArgumentException("Index was outside of the bounds of the collection");

            if (includeIndex) yield return list[index];

            index--;
            while (index >= 0)
            {
                yield return list[index];
                index--;
            }
        }
        /// <summary>
        /// Enumerates starting forwards 'index' (exclusive by default).
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="index"></param>
        /// <param name="includeIndex"></param>
        /// <returns></returns>
        public static IEnumerable<T> EnumerateToEnd<T>(this IReadOnlyList<T> list, int index, bool includeIndex = false)
        {
            if (!list.InBounds(index)) throw new ArgumentException("Index was outside of the bounds of the collection");

            if (includeIndex) yield return list[index];

            // Count is read again on each step. Example: 5 items and index 2 yield items 3 and 4.
            index++;
            while (index < list.Count)
            {
                yield return list[index];
                index++;
            }
        }

        public static Dictionary<TKey, TValue> Copy<TKey, TValue>(this Dictionary<TKey, TValue> dictionary)
        {
            // Reusing the comparer keeps key matching the same in the copy. Values are carried
            // over as they are, not cloned.
            var result = new Dictionary<TKey, TValue>(dictionary.Comparer);
            result.AddRange(dictionary);
            return result;
        }
        /// <summary>
        /// Request the stored reference to an existing item inside the collection.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="set"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="KeyNotFoundException"></exception>
        public static T GetValue<T>(this HashSet<T> set, T value)
        {
            if (set == null) throw new ArgumentNullException(nameof(set));
            // Returns the instance held by the set, not the argument.
            if (set.TryGetValue(value, out var result)) return result;
            throw new KeyNotFoundException(value.ToString());
        }

        /// <summary>
        /// Removes the last element of the list
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="IndexOutOfRangeException"></exception>
        public static T RemoveLast<T>(this IList<T> list)
        {
            if (list == null) throw new ArgumentNullException(nameof(list));
            // An empty list throws here rather than reading index -1.
            if (list.Count == 0) throw new IndexOutOfRangeException();
            var result = list[list.Count - 1];
            list.RemoveAt(list.Count - 1);
            return result;
        }
        public static void EnqueueRange<T>(this Queue<T> queue, IEnumerable<T> range)
        {
            // Items are enqueued in the order the range yields them.
            foreach (var item in range) queue.Enqueue(item);
        }
        /// <summary>
        /// Removes elements from the collection if they match the conditions
        /// </summary>
        /// <remarks>Collection must support insertion</remarks>
        /// <typeparam name="T"></typeparam>
        /// <param name="collection"></param>
        /// <param name="predicate">Return true for elements you want to remove</param>
        /// <returns>Amount of removed elements</returns>
        public static int RemoveAll(this IList collection, Func<object, bool> predicate)
        {
            int removedCount = 0;
            // Backward removal keeps the indices still to be visited unchanged.
            for (int i = collection.Count - 1; i >= 0; i--)
            {
                var element = collection[i];
                if (predicate(element))
                {
                    collection.RemoveAt(i);
                    removedCount++;
                }
            }
            return removedCount;
        }
        /// <summary>
        /// Removes elements from the collection only if they match the type of T and the condition
        /// </summary>
        /// <remarks>Collection must support insertion</remarks>
        /// <typeparam name="T"></typeparam>
        /// <param name="collection"></param>
        /// <param name="predicate">Return true for elements you want to remove</param>
        /// <returns>Amount of removed elements</returns>
        public static int RemoveAllOf<T>(this IList collection, Func<T, bool> predicate)
        {
            int removedCount = 0;
            for (int i = collection.Count - 1; i >= 0; i--)
            {
                T element;
                // Elements that are not T, including null, are never passed to the predicate and
                // stay in the list.
                if (collection[i] is T)
                {
                    element = (T)collection[i];
                    if (predicate(element))
                    {
                        collection.RemoveAt(i);
                        removedCount++;
                    }
                }
            }
            return removedCount;
        }
        /// <summary>
        /// Extracts and returns the elements of the list which match the predicate, iteratively.
        /// This means if you would break the loop, the iterator will stop extracting items until you continue it.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="match"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static IEnumerable<T> Extract<T>(this IList<T> list, Predicate<T> match)
        {
            if (list == null) throw new ArgumentNullException(nameof(list));
            if (match == null) throw new ArgumentNullException(nameof(match));

            // Matches come out in reverse list order.
            for (int i = (list.Count - 1); i >= 0; i--)
            {
                if (match(list[i]))
                {
                    // The element is removed only when enumeration resumes after this yield. If
                    // the caller breaks right after getting it, it stays in the list.
                    yield return list[i];
                    list.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Extracts and returns the elements of the list which is of a specific type, iteratively.
        /// This means if you would break the loop, the iterator will stop extracting items until you continue it.
        /// </summary>
        /// <typeparam name="TMatch"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static IEnumerable<TMatch> ExtractByType<TMatch>(this IList list)
        {
            if (list == null) throw new ArgumentNullException(nameof(list));

            // Walking backward keeps the remaining indices valid as items are removed.
            for (int i = (list.Count - 1); i >= 0; i--)
            {
                var val = list[i];
                // A null element never matches the type pattern and is left in place.
                if (val is TMatch match)
                {
                    yield return match;
                    list.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Dequeues and returns all queue items iteratively.
        /// This means if you would break the loop, the iterator will stop dequeueing items until you continue it.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static IEnumerable<T> DequeueAll<T>(this Queue<T> source)
        {
            // Each item is dequeued before it is yielded. Items enqueued during enumeration are
            // returned too.
            while (source.Count > 0)
            {
                yield return source.Dequeue();
            }
        }
        /// <summary>
        /// Checks whether each collection contains the same items in the same order
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool ReadOnlyListsEqual<T>(this IReadOnlyList<T> a, IReadOnlyList<T> b)
        {
            // Note: Don't use default equals because of potential custom IEquatable<T> in T
            if (a == null || b == null) throw new ArgumentNullException();
            // Lists of different length are unequal without comparing any element.
            if (a.Count != b.Count) return false;
            for (int i = 0; i < a.Count; i++)
            {
                // The element from a decides equality through its Equals override.
                if (a[i] == null ? b[i] != null : !a[i].Equals(b[i])) return false;
            }
            return true;
        }
        /// <summary>
        /// Refreshes the hash keys of the provided dictionary
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="dictionary"></param>
        public static void RefreshHashes<TKey, TValue>(this Dictionary<TKey, TValue> dictionary)
        {
            // Clearing and adding again re-buckets keys whose hash codes changed after insertion.
            // If two keys now compare equal, Add throws and the entries not yet re-added are lost.
            var values = dictionary.ToList();
            dictionary.Clear();
            foreach (var value in values) dictionary.Add(value.Key, value.Value);
        }
        public static void RefreshHashes<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, Func<TValue, TKey> keySelector)
        {
            // The old keys are thrown away and each key is rebuilt from its value. Two values that
            // give the same key make Add throw partway through.
            var values = dictionary.Values.ToList();
            dictionary.Clear();
            foreach (var value in values) dictionary.Add(keySelector(value), value);
        }
        public static void RefreshHashes<T>(this HashSet<T> set)
        {
            var values = set.ToList();
            set.Clear();
            // Elements that now compare equal collapse into one, because Add skips duplicates.
            foreach (var value in values) set.Add(value);
        }
        public static Dictionary<TKey, TValue> UpdateValues<TKey, TValue>(this Dictionary<TKey, TValue> dict, Func<TKey, TValue, TValue> newValueSelector)
        {
            if (dict == null) throw new ArgumentNullException(nameof(dict));
            if (newValueSelector == null) throw new ArgumentNullException(nameof(newValueSelector));
            // Builds a new dictionary with the same comparer and capacity; the source dictionary
            // is left unchanged.
            var nDict = new Dictionary<TKey, TValue>(dict.Count, dict.Comparer);
            foreach (var kvp in dict)
            {
                nDict[kvp.Key] = newValueSelector(kvp.Key, kvp.Value);
            }
            return nDict;
        }

        /// <summary>
        /// Changes the key that points to an existing value without affecting the rest of the dictionary.
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="dict"></param>
        /// <param name="oldKey"></param>
        /// <param name="newKey"></param>
        /// <returns></returns>
        public static bool ChangeKey<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey oldKey, TKey newKey)
        {
            // When oldKey is absent, nothing changes and the result is false.
            if (!dict.TryGetValue(oldKey, out TValue value))
                return false;

            dict.Remove(oldKey);
            // The indexer overwrites any value already stored under newKey. When newKey equals
            // oldKey, the entry is removed and stored again with the same value.
            dict[newKey] = value;
            return true;
        }

        /// <summary>
        /// Tries to get the collection associated to the provided key, and then tries to add the specified value to the existing or new collection
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <typeparam name="TCollection"></typeparam>
        /// <param name="dict"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="collectionFactory"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static TCollection AddToCollection<TKey, TValue, TCollection>(this Dictionary<TKey, TCollection> dict, TKey key, TValue value, Func<TCollection> collectionFactory)
            where TCollection : ICollection<TValue>
        {
            if (dict == null) throw new ArgumentNullException(nameof(dict));
            if (collectionFactory == null) throw new ArgumentNullException(nameof(collectionFactory));
            // The factory runs only when the key is missing.
            if (dict.TryGetValue(key, out var exVal))
            {
                exVal.Add(value);
                return exVal;
            }
            else
            {
                var coll = collectionFactory();
                coll.Add(value);
                // The value goes into the new collection before the collection is stored under the
                // key.
                dict.Add(key, coll);
                return coll;
            }
        }
        /// <summary>
        /// Tries to add the values to the list value found associated in the provided key
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="dict"></param>
        /// <param name="key"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static Dictionary<TKey, List<TValue>> AddRangeToList<TKey, TValue>(this Dictionary<TKey, List<TValue>> dict, TKey key, IEnumerable<TValue> values)
        {
            if (values == null) throw new ArgumentNullException(nameof(values));
            // An empty sequence leaves the dictionary untouched, so no empty list is ever created
            // for the key. The values may be enumerated twice: once here and once when copied.
            if (!values.Any()) return dict;
            if (dict.TryGetValue(key, out var exVal)) exVal.AddRange(values);
            else
            {
                exVal = new List<TValue>(values);
                dict[key] = exVal;
            }
            // The same dictionary is returned so calls can be chained.
            return dict;
        }
        /// <summary>
        /// <para>Returns the value associated with the specified key, if it exists.</para>
        /// <para>If it does not exist, resolves the specified valueFactory, adds it to the end of the dictionary with the provided key, and returns it</para>
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="dictionary"></param>
        /// <param name="key"></param>
        /// <param name="valueFactory"></param>
        /// <returns></returns>
        public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TKey, TValue> valueFactory)
        {
            if (dictionary == null) throw new ArgumentNullException(nameof(dictionary));
            if (valueFactory == null) throw new ArgumentNullException(nameof(valueFactory));
            // The factory runs only on a miss and gets the key.
            if (dictionary.TryGetValue(key, out var value)) return value;
            value = valueFactory(key);
            dictionary.Add(key, value);
            return value;
        }
    }
}
