/*
 * Wrappers that give index-style access to an underlying collection through delegates.
 * Index.FromCollection and FromDictionary build an Index<TKey,TValue,TSource> whose get, set and
 * enumerate lambdas forward to the wrapped list or dictionary, so reads and writes go straight to
 * the source. ReadOnlyIndex does the same with only get and enumerate. Enumeration yields values
 * only; a dictionary index walks its Values, not key-value pairs.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;


namespace fennoNor.telnezo
{
    /// <summary>
    /// Read-only Index that is associated with a concurrent dictionary
    /// </summary>
    public abstract class ConcurrentReadOnlyIndex : IEnumerable
    {
        /// <summary>
        /// Static factory method to create an instance of a ConcurrentReadOnlyIndex/<TKey, TValue>
        /// </summary>
        /// <typeparam name="TKey">Type of the Index keys</typeparam>
        /// <typeparam name="TValue">Type of the Index values</typeparam>
        /// <param name="dictionary">Concurrent dictionary instance where the data is stored</param>
        /// <returns>Instance of a ConcurrentReadOnlyIndex/<TKey, TValue></returns>
        public static ConcurrentReadOnlyIndex<TKey, TValue> Create<TKey, TValue>( ConcurrentDictionary<TKey, TValue> dictionary)
        {
            return new ConcurrentReadOnlyIndex<TKey, TValue>(dictionary);
        }

        /// <summary>
        /// The explicit implementation routes non-generic enumeration to GetEnumeratorInternal, so
        /// subclasses supply it without exposing a public GetEnumerator.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorInternal();
        }

        protected abstract IEnumerator GetEnumeratorInternal();
    }

    /// <summary>
    /// Index access on a wrapped collection or dictionary
    /// </summary>
    public abstract class Index : IEnumerable
    {
        /// <summary>
        /// Static factory method to create an instance of an Index for a collection
        /// </summary>
        /// <typeparam name="T">Type of the Index values</typeparam>
        /// <param name="collection">Collection instance where the data is stored</param>
        /// <returns>Instance of an Index for a collection</returns>
        public static Index<int, T, IList<T>> FromCollection<T>(IList<T> collection)
        {
            // Keys are list positions, e.g. index[2] reads and writes collection[2], with bounds
            // checked by the list itself. Enumeration uses the list's own enumerator, so the order
            // matches the list.
            return new Index<int, T, IList<T>>(
                collection,
                (c, i) => c[i],
                (c, i, v) => c[i] = v,
                c => c.GetEnumerator());
        }


        /// <summary>
        /// Static factory method to create an instance of an Index for a dictionary
        /// </summary>
        /// <typeparam name="TKey">Type of the Index keys</typeparam>
        /// <typeparam name="TValue">Type of the Index values</typeparam>
        /// <param name="dictionary">Dictionary instance where the data is stored</param>
        /// <returns>Instance of an Index for a dictionary</returns>
        public static Index<TKey, TValue, IDictionary<TKey, TValue>> FromDictionary<TKey, TValue>(IDictionary<TKey, TValue> dictionary)
        {
            // Reads and writes use the dictionary indexer, so with Dictionary<TKey,TValue> reading
            // a missing key throws KeyNotFoundException and assigning adds or replaces.
            // Enumeration covers Values only, so keys are not visible that way.
            return new Index<TKey, TValue, IDictionary<TKey, TValue>>(
                dictionary,
                (d, k) => d[k],
                (d, k, v) => d[k] = v,
                d => d.Values.GetEnumerator());
        }

        /// <summary>
        /// Subclasses return a fresh enumerator from their enumerate delegate on each call.
        /// </summary>
        public abstract IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Read-only index that lets us peek at the contents of a collection
    /// </summary>
    /// <typeparam name="TKey">Type of the index key</typeparam>
    /// <typeparam name="TValue">Type of the value</typeparam>
    /// <typeparam name="TSource">Type of the collection</typeparam>
    public class ReadOnlyIndex<TKey, TValue, TSource> : Index, IReadOnlyIndex<TKey, TValue>
        where TSource : class
    {
        /// <summary>
        /// The class constraint makes this a reference, so changes made to the source after
        /// construction show through the index.
        /// </summary>
        private readonly TSource _source;
        private readonly Func<TSource, TKey, TValue> _get;
        private readonly Func<TSource, IEnumerator<TValue>> _enumerate;

        /// <summary>
        /// Initializes a new instance of the ReadOnlyIndex/<TKey, TValue, TSource>
        /// </summary>
        /// <param name="source">Source collection</param>
        /// <param name="get">Function to invoke when we lookup a particular item in the collection</param>
        /// <param name="enumerate">Function to invoke when we enumerate our collection</param>
        public ReadOnlyIndex(TSource source, Func<TSource, TKey, TValue> get, Func<TSource, IEnumerator<TValue>> enumerate)
        {
            // Null delegates or source are rejected here, so a bad setup fails at construction
            // rather than at the first lookup.
            _source = source ?? throw new ArgumentNullException(nameof(source));
            _get = get ?? throw new ArgumentNullException(nameof(get));
            _enumerate = enumerate ?? throw new ArgumentNullException(nameof(enumerate));
        }

        /// <summary>
        /// Each lookup calls the delegate anew; nothing is cached.
        /// </summary>
        public TValue this[TKey key] => _get(_source, key);

        /// <summary>
        /// A foreach over the concrete type binds to this public method by pattern and yields
        /// object. A foreach through IReadOnlyIndex or IEnumerable&lt;TValue&gt; uses the typed
        /// version below.
        /// </summary>
        public override IEnumerator GetEnumerator()
        {
            return _enumerate(_source);
        }

        /// <summary>
        /// Each call starts a new enumeration from the current state of the source.
        /// </summary>
        IEnumerator<TValue> IEnumerable<TValue>.GetEnumerator()
        {
            return _enumerate(_source);
        }
    }


    /// <summary>
    /// Index that lets us peek at and overwrite the contents of a collection
    /// </summary>
    /// <typeparam name="TKey">Type of the index key</typeparam>
    /// <typeparam name="TValue">Type of the value</typeparam>
    /// <typeparam name="TSource">Type of the collection</typeparam>
    public class Index<TKey, TValue, TSource> : Index, IIndex<TKey, TValue>
        where TSource : class
    {
        private readonly TSource _source;
        private readonly Func<TSource, TKey, TValue> _get;
        /// <summary>
        /// Only this delegate separates Index from ReadOnlyIndex; it is what makes writes possible.
        /// </summary>
        private readonly Action<TSource, TKey, TValue> _set;
        private readonly Func<TSource, IEnumerator<TValue>> _enumerate;

        /// <summary>
        /// Initializes a new instance of the Index/<TKey, TValue, TSource>
        /// </summary>
        /// <param name="source">Source collection</param>
        /// <param name="get">Function to invoke when we lookup a particular item in the collection</param>
        /// <param name="set">Function to invoke when we overwrite a particular item in the collection</param>
        /// <param name="enumerate">Function to invoke when we enumerate our collection</param>
        public Index(TSource source, Func<TSource, TKey, TValue> get, Action<TSource, TKey, TValue> set, Func<TSource, IEnumerator<TValue>> enumerate)
        {
            // All four delegates are required, so a read-only Index cannot be built by passing
            // null for set; ReadOnlyIndex serves that case.
            _source = source ?? throw new ArgumentNullException(nameof(source));
            _get = get ?? throw new ArgumentNullException(nameof(get));
            _set = set ?? throw new ArgumentNullException(nameof(set));
            _enumerate = enumerate ?? throw new ArgumentNullException(nameof(enumerate));
        }

        public TValue this[TKey key]
        {
            get => _get(_source, key);
            // Writes go straight to the source, e.g. FromDictionary(d)["a"] = 5 performs d["a"] =
            // 5.
            set => _set(_source, key, value);
        }

        /// <summary>
        /// As in ReadOnlyIndex, foreach on the concrete type gets this untyped enumerator, yielding
        /// object rather than TValue.
        /// </summary>
        public override IEnumerator GetEnumerator()
        {
            return _enumerate(_source);
        }

        /// <summary>
        /// The typed enumerator calls the same delegate, so both paths walk identical data.
        /// </summary>
        IEnumerator<TValue> IEnumerable<TValue>.GetEnumerator()
        {
            return _enumerate(_source);
        }
    }
}
