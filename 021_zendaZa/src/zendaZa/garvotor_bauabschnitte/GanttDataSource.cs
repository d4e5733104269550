using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace zendaZa.garvotor_bauabschnitte
{
    /// <summary>
    /// Keeps a list for display order and a dictionary from each entry's GUID to the entry. Only
    /// the mutators below touch both, so every add, insert, remove or clear must go through them to
    /// keep the two in step.
    /// </summary>
    public abstract class GanttDataSource<T> : IList<T>, IList where T : class, telsaLor.InterfaceReferenceGUID
    {
        private List<T> datasource = new List<T>();

        public GanttDataSource()
        {
            this.DataSourceIDs = new Dictionary<Guid, T>();
        }

        /// <summary>
        /// One entry per GUID, taken from GetID().GetGUID() when the item is added. A second item
        /// with the same GUID makes the dictionary Add throw ArgumentException.
        /// </summary>
        internal Dictionary<Guid, T> DataSourceIDs { get; private set; }

        public event Action<T> RecordAdded;
        private void RaiseRecordAdded(T item)
        {
            RecordAdded?.Invoke(item);
        }

        public event Action<T> RecordRemoved;
        private void RaiseRecordRemoved(T item)
        {
            RecordRemoved?.Invoke(item);
        }
        public event Action RecordCleared;
        private void RaiseRecordCleared()
        {
            RecordCleared?.Invoke();
        }

        #region IList<T> implementation
        public int Count => ((ICollection<T>)this.datasource).Count;

        public bool IsReadOnly => ((ICollection<T>)this.datasource).IsReadOnly;

        public bool IsFixedSize => ((IList)this.datasource).IsFixedSize;

        public object SyncRoot => ((ICollection)this.datasource).SyncRoot;

        public bool IsSynchronized => ((ICollection)this.datasource).IsSynchronized;

        /// <summary>
        /// The setter passes a T to the typed indexer, which keeps DataSourceIDs in step and raises
        /// the events; any other value goes straight to the list.
        /// </summary>
        object IList.this[int index]
        {
            get => ((IList)this.datasource)[index];
            set
            {
                if (value is T newItem)
                    this[index] = newItem;
                else
                    ((IList)this.datasource)[index] = value;
            }
        }

        /// <summary>
        /// Assigning here replaces the old entry's GUID with the new one in the dictionary and
        /// raises RecordRemoved for the old item and RecordAdded for the new one.
        /// </summary>
        public T this[int index]
        {
            get => ((IList<T>)this.datasource)[index];
            set
            {
                this.RemoveAt(index);
                this.Insert(index, value);
            }
        }

        public int IndexOf(T item)
        {
            return ((IList<T>)this.datasource).IndexOf(item);
        }

        /// <summary>
        /// The list insert runs before the dictionary add. If the GUID is already present, Add
        /// throws after the item is already in the list, and RecordAdded is not raised.
        /// </summary>
        public void Insert(int index, T item)
        {
            ((IList<T>)this.datasource).Insert(index, item);
            this.DataSourceIDs.Add(item.GetID().GetGUID(), item);
            this.RaiseRecordAdded(item);
        }

        /// <summary>
        /// The item is read before removal so the GUID can be removed and handlers receive the
        /// removed entry. An index outside 0..Count-1 throws here, before anything changes.
        /// </summary>
        public void RemoveAt(int index)
        {
            var itemToRemove = datasource[index];
            DataSourceIDs.Remove(itemToRemove.GetID().GetGUID());
            ((IList<T>)this.datasource).RemoveAt(index);
            this.RaiseRecordRemoved(itemToRemove);
        }

        /// <summary>
        /// The same order as Insert: on a duplicate GUID the item stays in the list but is missing
        /// from the dictionary.
        /// </summary>
        public void Add(T item)
        {
            ((ICollection<T>)this.datasource).Add(item);
            this.DataSourceIDs.Add(item.GetID().GetGUID(), item);
            this.RaiseRecordAdded(item);
        }

        /// <summary>
        /// Raises one RecordCleared, not a RecordRemoved per item. Handlers must treat it as a
        /// removal of every entry.
        /// </summary>
        public void Clear()
        {
            ((ICollection<T>)this.datasource).Clear();
            this.DataSourceIDs.Clear();
            this.RaiseRecordCleared();
        }

        public bool Contains(T item)
        {
            return ((ICollection<T>)this.datasource).Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            ((ICollection<T>)this.datasource).CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// RecordRemoved is raised and the GUID key is dropped even when the item was not in the
        /// list (res false). Because the key is looked up by GUID, another item with the same GUID
        /// loses its dictionary entry.
        /// </summary>
        public bool Remove(T item)
        {
            var res = ((ICollection<T>)this.datasource).Remove(item);
            var resI = this.DataSourceIDs.Remove(item.GetID().GetGUID());

            this.RaiseRecordRemoved(item);
            return res;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return ((IEnumerable<T>)this.datasource).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<T>)this.datasource).GetEnumerator();
        }

        /// <summary>
        /// Values that are not T are ignored and -1 is returned, with no exception and no event. A
        /// null value is also ignored because the pattern match fails.
        /// </summary>
        public int Add(object value)
        {
            int res = -1;
            if (value is T newItem)
            {
                res = ((IList)datasource).Add(value);
                this.DataSourceIDs.Add(newItem.GetID().GetGUID(), newItem);
                this.RaiseRecordAdded(newItem);
            }
            return res;
        }

        public bool Contains(object value)
        {
            return ((IList)this.datasource).Contains(value);
        }

        public int IndexOf(object value)
        {
            return ((IList)this.datasource).IndexOf(value);
        }

        /// <summary>
        /// Values that are not T are silently ignored. Otherwise this follows the same
        /// list-then-dictionary order as the typed Insert.
        /// </summary>
        public void Insert(int index, object value)
        {
            if (value is T newItem)
            {
                ((IList)this.datasource).Insert(index, newItem);
                this.DataSourceIDs.Add(newItem.GetID().GetGUID(), newItem);
                this.RaiseRecordAdded(newItem);
            }
        }

        /// <summary>
        /// Raises RecordRemoved for any T, whether or not it was present in the list.
        /// </summary>
        public void Remove(object value)
        {
            if (value is T itemToRemove)
            {
                ((IList)this.datasource).Remove(itemToRemove);
                var res = this.DataSourceIDs.Remove(itemToRemove.GetID().GetGUID());

                this.RaiseRecordRemoved(itemToRemove);
            }
        }

        public void CopyTo(Array array, int index)
        {
            ((IList)this.datasource).CopyTo(array, index);
        }
        #endregion

        #region List<T> wrapped.
        /// <summary>
        /// <para>Searches for an element that matches the conditions defined by the specified predicate and returns the first occurrence within the entire <see cref="T:System.Collections.Generic.List`1"></see>.</para>
        /// </summary>
        /// <returns>
        ///   <para>The first element that matches the conditions defined by the specified predicate, if found; otherwise, the default value for type T.</para>
        /// </returns>
        /// <param name="match">
        ///   <para>The <see cref="T:System.Predicate`1"></see> delegate that defines the conditions of the element to search for.</para>
        /// </param>
        public T Find(Predicate<T> match)
        {
            return datasource.Find(match);
        }
        /// <summary>
        /// <para>Retrieves all the elements that match the conditions defined by the specified predicate.</para>
        /// </summary>
        /// <returns>
        ///   <para>A <see cref="T:System.Collections.Generic.List`1"></see> containing all the elements that match the conditions defined by the specified predicate, if found; otherwise, an empty <see cref="T:System.Collections.Generic.List`1"></see>.</para>
        /// </returns>
        /// <param name="match">
        ///   <para>The <see cref="T:System.Predicate`1"></see> delegate that defines the conditions of the elements to search for.</para>
        /// </param>
        public List<T> FindAll(Predicate<T> match)
        {
            return datasource.FindAll(match);
        }
        /// <summary>
        /// <para>Searches for an element that matches the conditions defined by the specified predicate and returns the zero-based index of the first occurrence within the entire <see cref="T:System.Collections.Generic.List`1"></see>.</para>
        /// </summary>
        /// <returns>
        ///   <para>The zero-based index of the first occurrence of an element that matches the conditions defined by <paramref name="match">match</paramref>, if found; otherwise, –1.</para>
        /// </returns>
        /// <param name="match">
        ///   <para>The <see cref="T:System.Predicate`1"></see> delegate that defines the conditions of the element to search for.</para>
        /// </param>
        public int FindIndex(Predicate<T> match)
        {
            return datasource.FindIndex(match);
        }
        /// <summary>
        /// <para>Searches for an element that matches the conditions defined by the specified predicate and returns the zero-based index of the first occurrence within the range of elements in the <see cref="T:System.Collections.Generic.List`1"></see> that extends from the specified index to the last element.</para>
        /// </summary>
        /// <returns>
        ///   <para>The zero-based index of the first occurrence of an element that matches the conditions defined by <paramref name="match">match</paramref>, if found; otherwise, –1.</para>
        /// </returns>
        /// <param name="startIndex">
        ///   <para>The zero-based starting index of the search.</para>
        /// </param>
        /// <param name="match">
        ///   <para>The <see cref="T:System.Predicate`1"></see> delegate that defines the conditions of the element to search for.</para>
        /// </param>
        public int FindIndex(int startIndex, Predicate<T> match)
        {
            return datasource.FindIndex(startIndex, match);
        }
        /// <summary>
        /// <para>Searches for an element that matches the conditions defined by the specified predicate and returns the zero-based index of the first occurrence within the range of elements in the <see cref="T:System.Collections.Generic.List`1"></see> that starts at the specified index and contains the specified number of elements.</para>
        /// </summary>
        /// <returns>
        ///   <para>The zero-based index of the first occurrence of an element that matches the conditions defined by <paramref name="match">match</paramref>, if found; otherwise, –1.</para>
        /// </returns>
        /// <param name="startIndex">
        ///   <para>The zero-based starting index of the search.</para>
        /// </param>
        /// <param name="count">
        ///   <para>The number of elements in the section to search.</para>
        /// </param>
        /// <param name="match">
        ///   <para>The <see cref="T:System.Predicate`1"></see> delegate that defines the conditions of the element to search for.</para>
        /// </param>
        public int FindIndex(int startIndex, int count, Predicate<T> match)
        {
            return datasource.FindIndex(startIndex, count, match);
        }
        /// <summary>
        /// <para>Searches for an element that matches the conditions defined by the specified predicate and returns the last occurrence within the entire <see cref="T:System.Collections.Generic.List`1"></see>.</para>
        /// </summary>
        /// <returns>
        ///   <para>The last element that matches the conditions defined by the specified predicate, if found; otherwise, the default value for type T.</para>
        /// </returns>
        /// <param name="match">
        ///   <para>The <see cref="T:System.Predicate`1"></see> delegate that defines the conditions of the element to search for.</para>
        /// </param>
        public T FindLast(Predicate<T> match)
        {
            return datasource.FindLast(match);
        }
        /// <summary>
        /// <para>Searches for an element that matches the conditions defined by the specified predicate and returns the zero-based index of the last occurrence within the entire <see cref="T:System.Collections.Generic.List`1"></see>.</para>
        /// </summary>
        /// <returns>
        ///   <para>The zero-based index of the last occurrence of an element that matches the conditions defined by <paramref name="match">match</paramref>, if found; otherwise, –1.</para>
        /// </returns>
        /// <param name="match">
        ///   <para>The <see cref="T:System.Predicate`1"></see> delegate that defines the conditions of the element to search for.</para>
        /// </param>
        public int FindLastIndex(Predicate<T> match)
        {
            return datasource.FindLastIndex(match);
        }
        /// <summary>
        /// <para>Searches for an element that matches the conditions defined by the specified predicate and returns the zero-based index of the last occurrence within the range of elements in the <see cref="T:System.Collections.Generic.List`1"></see> that extends from the first element to the specified index.</para>
        /// </summary>
        /// <returns>
        ///   <para>The zero-based index of the last occurrence of an element that matches the conditions defined by <paramref name="match">match</paramref>, if found; otherwise, –1.</para>
        /// </returns>
        /// <param name="startIndex">
        ///   <para>The zero-based starting index of the backward search.</para>
        /// </param>
        /// <param name="match">
        ///   <para>The <see cref="T:System.Predicate`1"></see> delegate that defines the conditions of the element to search for.</para>
        /// </param>
        public int FindLastIndex(int startIndex, Predicate<T> match)
        {
            return datasource.FindLastIndex(startIndex, match);
        }
        /// <summary>
        /// <para>Searches for an element that matches the conditions defined by the specified predicate and returns the zero-based index of the last occurrence within the range of elements in the <see cref="T:System.Collections.Generic.List`1"></see> that contains the specified number of elements and ends at the specified index.</para>
        /// </summary>
        /// <returns>
        ///   <para>The zero-based index of the last occurrence of an element that matches the conditions defined by <paramref name="match">match</paramref>, if found; otherwise, –1.</para>
        /// </returns>
        /// <param name="startIndex">
        ///   <para>The zero-based starting index of the backward search.</para>
        /// </param>
        /// <param name="count">
        ///   <para>The number of elements in the section to search.</para>
        /// </param>
        /// <param name="match">
        ///   <para>The <see cref="T:System.Predicate`1"></see> delegate that defines the conditions of the element to search for.</para>
        /// </param>
        public int FindLastIndex(int startIndex, int count, Predicate<T> match)
        {
            return datasource.FindLastIndex(startIndex, count, match);
        }
        /// <summary>
        /// <para>Performs the specified action on each element of the <see cref="T:System.Collections.Generic.List`1"></see>.</para>
        /// </summary>
        /// <param name="action">
        ///   <para>The <see cref="T:System.Action`1"></see> delegate to perform on each element of the <see cref="T:System.Collections.Generic.List`1"></see>.</para>
        /// </param>
        public void ForEach(Action<T> action)
        {
            datasource.ForEach(action);
        }
        #endregion
    }
}
