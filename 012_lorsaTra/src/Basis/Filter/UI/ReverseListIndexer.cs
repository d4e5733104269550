using System;
using System.Collections;

namespace lorsaTra.Basis.Filter.UI
{
    /// <summary>
    /// Walks a list from its last entry to its first. The entry at CurrentListIndex may be removed
    /// while walking, because the entries still to be visited keep their indices.
    /// </summary>
    public sealed class ReverseListIndexer<T> : IDisposable
    {
        readonly IList _list;

        public ReverseListIndexer(IList list)
        {
            _list = list ?? throw new ArgumentNullException(nameof(list));
            CurrentListIndex = list.Count;
        }

        public int CurrentListIndex { get; private set; }

        public T Current => (T)_list[CurrentListIndex];

        public bool MoveNext()
        {
            // A removal at the current index can shorten the list below it, so the index is clamped first.
            CurrentListIndex = Math.Min(CurrentListIndex, _list.Count) - 1;
            return CurrentListIndex >= 0;
        }

        public void Dispose()
        {
        }
    }
}
