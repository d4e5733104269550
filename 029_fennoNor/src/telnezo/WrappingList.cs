/*
 * Wraps a List<T> so that every index is taken modulo the count, with negative numbers counting
 * back from the end. Index reads, writes, inserts, removals and the forward and backward walks all
 * pass through WrappingIndex.GetAdjustedIndex. WrapExisting shares a caller's list instead of
 * copying it. Enumerating the list itself goes in plain order without wrapping.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace telnezo
{
    /// <summary>
    /// Lets the compiler infer T from the argument when wrapping or creating a list.
    /// </summary>
    public static class WrappingList
    {
        #region Methods

        public static WrappingList<T> WrapExisting<T>(ref List<T> existing)
        {
            return WrappingList<T>.WrapExisting(ref existing);
        }

        public static WrappingList<T> Create<T>(IEnumerable<T> t)
        {
            return new WrappingList<T>(t);
        }

        #endregion
    }
    
    public sealed class WrappingList<T> : IList<T>, IReadOnlyList<T>
    {
        #region Fields

        private readonly List<T> _list;

        #endregion

        #region Constructors

        public WrappingList()
        {
            _list = new List<T>();
        }

        public WrappingList(int capacity)
        {
            _list = new List<T>(capacity);
        }

        public WrappingList(IEnumerable<T> collection)
        {
            _list = new List<T>(collection);
        }

        /// <summary>
        /// Keeps the caller's list instance, so changes made through either the caller's list or
        /// the wrapper are seen by both.
        /// </summary>
        private WrappingList(ref List<T> existing)
        {
            _list = existing ?? throw new ArgumentNullException(nameof(existing));
        }

        #endregion

        #region Properties

        /// <summary>
        /// With Count 4, index -1 reads element 3 and index 5 reads element 1. On an empty list the
        /// modulo by zero throws DivideByZeroException.
        /// </summary>
        public T this[int index]
        {
            get => _list[GetAdjustedIndex(index, _list.Count)];
            set => _list[GetAdjustedIndex(index, _list.Count)] = value;
        }

        public int Count => _list.Count;

        public bool IsReadOnly => false;

        #endregion

        #region Methods

        public static WrappingList<T> WrapExisting(ref List<T> existing)
        {
            return new WrappingList<T>(ref existing);
        }

        public static int GetAdjustedIndex(int index, int count)
        {
            return WrappingIndex.GetAdjustedIndex(index, count);
        }
        
        public int GetAdjustedIndex(int index)
        {
            return GetAdjustedIndex(index, _list.Count);
        }

        /// <summary>
        /// Runs lazily and gives count items, going round the list again when count is larger than
        /// Count. For the list a,b,c, TakeForward(5,1) gives b,c,a,b,c.
        /// </summary>
        public IEnumerable<T> TakeForward(int count, int startIndex = 0)
        {
            for (int i = 0; i < count; ++i)
            {
                yield return _list[GetAdjustedIndex(startIndex)];

                ++startIndex;

                startIndex = GetAdjustedIndex(startIndex);
            }
        }

        /// <summary>
        /// The default start of -1 is the last element. For the list a,b,c, TakeBackward(2) gives
        /// c,b.
        /// </summary>
        public IEnumerable<T> TakeBackward(int count, int startIndex = -1)
        {
            for (int i = 0; i < count; ++i)
            {
                yield return _list[GetAdjustedIndex(startIndex)];

                --startIndex;

                startIndex = GetAdjustedIndex(startIndex);
            }
        }

        /// <summary>
        /// Visits every element exactly once, starting at start and wrapping around.
        /// </summary>
        public IEnumerable<T> CycleForward(int start)
        {
            return TakeForward(_list.Count, start);
        }

        public IEnumerable<T> CycleBackward(int start)
        {
            return TakeBackward(_list.Count, start);
        }

        /// <summary>
        /// Includes both ends and wraps forward. For the list a,b,c,d, SliceForward(3,1) gives
        /// d,a,b. When start equals end it gives a single item.
        /// </summary>
        public IEnumerable<T> SliceForward(int start, int end)
        {
            start = GetAdjustedIndex(start);
            end = GetAdjustedIndex(end);

            var current = start;

            yield return _list[current];

            while (current != end)
            {
                current = GetAdjustedIndex(current + 1);

                yield return _list[current];
            }
        }

        /// <summary>
        /// For the list a,b,c,d, SliceBackward(1,3) gives b,a,d.
        /// </summary>
        public IEnumerable<T> SliceBackward(int start, int end)
        {
            start = GetAdjustedIndex(start);
            end = GetAdjustedIndex(end);

            var current = start;

            yield return _list[current];

            while (current != end)
            {
                current = GetAdjustedIndex(current - 1);

                yield return _list[current];
            }
        }

        /// <summary>
        /// Used to return pairs of items that go from start to end.
        /// 
        /// (0,1), (1,2), (2,3), (3,0)
        /// </summary>
        /// <returns></returns>
        public IEnumerable<(T first, T second)> GetPairs()
        {
            if (_list.Count == 0)
                yield break;
            // A single element is paired with itself, which closes the ring. An empty list gives
            // no pairs.
            if (_list.Count == 1)
            {
                yield return (_list[0], _list[0]);
                yield break;
            }

            for (var i = 0; i < _list.Count - 1; ++i)
            {
                yield return (_list[i], _list[i + 1]);
            }

            yield return (_list[_list.Count - 1], _list[0]);
        }

        #endregion

        #region IList<T> Methods

        public void Add(T item)
        {
            _list.Add(item);
        }

        public void Clear()
        {
            _list.Clear();
        }

        public bool Contains(T item)
        {
            return _list.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _list.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Goes through the list in plain order from index 0, without any wrapping.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        public int IndexOf(T item)
        {
            return _list.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            // Inserting at Count appends; any other index is wrapped.
            if (index == _list.Count)
            {
                _list.Add(item);
                return;
            }

            // With Count 3, index -1 inserts at position 2, which is before the last element.
            _list.Insert(GetAdjustedIndex(index, _list.Count), item);
        }

        public bool Remove(T item)
        {
            return _list.Remove(item);
        }

        public void RemoveAt(int index)
        {
            // Index -1 removes the last element. On an empty list the modulo by zero throws.
            _list.RemoveAt(GetAdjustedIndex(index, _list.Count));
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion
    }
}
