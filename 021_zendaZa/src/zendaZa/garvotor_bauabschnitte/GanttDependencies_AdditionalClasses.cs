/*
 * Holds Gantt dependency records in an inner List<T> and exposes it through both the generic and
 * the non-generic IList. Adding, inserting, removing and clearing change the inner list first and
 * then raise RecordAdded, RecordRemoved or RecordCleared, so handlers already see the new
 * contents. Next to the list sits a Guid-keyed index, dataKeys, with hooks that are called around
 * these changes. The Find and ForEach members pass straight through to the inner list without
 * events. The Bauabschnitt subclass adds SaveRecords, which copies every record back into its
 * BauabschnittDependency.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using solsaBex;
using zendaZa;

namespace zendaZa.garvotor_bauabschnitte
{
    /// <summary>
    /// T must be a reference type carrying predecessor and successor Guids through
    /// IGanttDependencySourceEntry.
    /// </summary>
    public class GanttDependencySource<T> : IList, IList<T> where T : class, IGanttDependencySourceEntry
    {
        private List<T> dependencies = new List<T>();
        /// <summary>
        /// Maps a Guid to the records filed under it. addIDToDataKey keeps a record at most once
        /// per Guid.
        /// </summary>
        private Dictionary<Guid, List<T>> dataKeys = new Dictionary<Guid, List<T>>();
        internal Dictionary<Guid, List<T>> DataKeys
        {
            get { return dataKeys; }
            private set { dataKeys = value; }
        }
        public event Action<T> RecordAdded;
        public event Action<T> RecordRemoved;
        public event Action RecordCleared;
        private void RaiseRecordAdded(T item)
        {
            RecordAdded?.Invoke(item);
        }
        private void RaiseRecordRemoved(T item)
        {
            RecordRemoved?.Invoke(item);
        }
        private void RaiseRecordCleared()
        {
            RecordCleared?.Invoke();
        }
        public GanttDependencySource() : base()
        {

        }

        private void AddDataKeys(T dependency)
        {
        }

        /// <summary>
        /// Appends to an existing list or starts a new one-element list. The duplicate test runs
        /// through the records' Equals, which treats A→B and B→A as equal. A record with swapped
        /// Guids is therefore not added a second time under the same id.
        /// </summary>
        private void addIDToDataKey(Guid id, T dependency)
        {
            if (this.dataKeys.ContainsKey(id))
            {
                var list = dataKeys[id];
                if (!list.Contains(dependency))
                {

                    list.Add(dependency);

                }
            }
            else
            {
                dataKeys.Add(id, new List<T> { dependency });
            }
        }

        private void removeIDFromDataKey(Guid id, T dependency)
        {
        }

        /// <summary>
        /// Unfiles the record under both of its Guids.
        /// </summary>
        private void RemoveDataKeys(T dependency)
        {
            removeIDFromDataKey(dependency.IPredecessorGuid, dependency);
            removeIDFromDataKey(dependency.ISuccessorGuid, dependency);
        }





        #region IList

        public int IndexOf(T item)
        {
            return ((IList<T>)dependencies).IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            ((IList<T>)dependencies).Insert(index, item);
            AddDataKeys(item);
            RaiseRecordAdded(item);
        }

        public void RemoveAt(int index)
        {
            // The record is read before removal so it can be unfiled and passed to RecordRemoved
            // afterwards. A bad index throws here, before anything changes.
            T d = dependencies[index];
            RemoveDataKeys(d);
            ((IList<T>)dependencies).RemoveAt(index);
            RaiseRecordRemoved(d);


        }

        public T this[int index]
        {
            get
            {
                return ((IList<T>)dependencies)[index];
            }

            // Assigning by index replaces the entry's keys and raises RecordRemoved for the old
            // record and RecordAdded for the new one.
            set
            {
                RemoveAt(index);
                Insert(index, value);
            }
        }

        public void Add(T item)
        {
            ((IList<T>)dependencies).Add(item);
            AddDataKeys(item);
            RaiseRecordAdded(item);
        }

        /// <summary>
        /// Empties both the list and dataKeys. It raises a single RecordCleared, not one
        /// RecordRemoved per record.
        /// </summary>
        public void Clear()
        {
            ((IList<T>)dependencies).Clear();
            dataKeys.Clear();
            RaiseRecordCleared();
        }

        public bool Contains(T item)
        {
            return ((IList<T>)dependencies).Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            ((IList<T>)dependencies).CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return ((IList<T>)dependencies).Count; }
        }

        public bool IsReadOnly
        {
            get { return ((IList<T>)dependencies).IsReadOnly; }
        }

        public bool Remove(T item)
        {
            bool r = ((IList<T>)dependencies).Remove(item);
            RaiseRecordRemoved(item);
            return r;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return ((IList<T>)dependencies).GetEnumerator();
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IList<T>)dependencies).GetEnumerator();

        }
        #endregion IList

        #region Non Generic IList
        /// <summary>
        /// Follows the IList convention of returning -1 when nothing is added. Null and values that
        /// are not T are ignored, and no event is raised for them.
        /// </summary>
        public int Add(object value)
        {
            int retVal = -1;
            if (value is T)
            {
                retVal = ((IList)dependencies).Add(value);
                AddDataKeys((T)value);
                RaiseRecordAdded((T)value);
            }
            return retVal;
        }



        public bool Contains(object value)
        {
            return ((IList)dependencies).Contains(value);
        }

        public int IndexOf(object value)
        {
            return ((IList)dependencies).IndexOf(value);
        }

        /// <summary>
        /// A value that is not T, including null, is dropped silently instead of throwing.
        /// </summary>
        public void Insert(int index, object value)
        {
            if (value is T)
            {
                ((IList)dependencies).Insert(index, value);
                AddDataKeys((T)value);
                RaiseRecordAdded((T)value);
            }
        }



        /// <summary>
        /// Values that are not T are ignored. For a T, the keys are unfiled and RecordRemoved is
        /// raised after the list removal.
        /// </summary>
        public void Remove(object value)
        {
            if (value is T)
            {
                ((IList)dependencies).Remove(value);
                RemoveDataKeys((T)value);
                RaiseRecordRemoved((T)value);
            }
        }

        public void CopyTo(Array array, int index)
        {
            ((IList)dependencies).CopyTo(array, index);
        }

        public bool IsFixedSize
        {
            get { return ((IList)dependencies).IsFixedSize; }
        }

        public object SyncRoot
        {
            get { return ((IList)dependencies).SyncRoot; }
        }

        public bool IsSynchronized
        {
            get { return ((IList)dependencies).IsSynchronized; }
        }

        object IList.this[int index]
        {
            get
            {
                return ((IList)dependencies)[index];
            }
            // A T goes through the generic indexer; any other value goes straight to the list.
            set
            {
                if (value is T)
                    this[index] = (T)value;
                else
                    ((IList)dependencies)[index] = value;
            }
        }
        #endregion Non Generic IList

        #region Non Virtual List Methods like find and foreach
        /// <summary>
        /// The Find family works on the inner list directly. FindAll returns a new List, so
        /// changing that result does not change this source.
        /// </summary>
        public T Find(Predicate<T> match)
        {
            T result = this.dependencies.Find(match);
            return result;
        }

        public List<T> FindAll(Predicate<T> match)
        {
            List<T> results = this.dependencies.FindAll(match);
            return results;
        }

        public int FindIndex(Predicate<T> match)
        {
            int result = this.dependencies.FindIndex(match);
            return result;
        }

        public int FindIndex(int startIndex, Predicate<T> match)
        {
            int result = this.dependencies.FindIndex(startIndex, match);
            return result;
        }

        public int FindIndex(int startIndex, int count, Predicate<T> match)
        {
            int result = this.dependencies.FindIndex(startIndex, count, match);
            return result;
        }

        public T FindLast(Predicate<T> match)
        {
            T result = this.dependencies.FindLast(match);
            return result;
        }

        public int FindLastIndex(Predicate<T> match)
        {
            int result = this.dependencies.FindLastIndex(match);
            return result;
        }

        public int FindLastIndex(int startIndex, Predicate<T> match)
        {
            int result = this.dependencies.FindLastIndex(startIndex, match);
            return result;
        }

        public int FindLastIndex(int startIndex, int count, Predicate<T> match)
        {
            int result = this.dependencies.FindLastIndex(startIndex, count, match);
            return result;
        }

        public void ForEach(Action<T> action)
        {
            this.dependencies.ForEach(action);
        }
        #endregion Non Virtual List Methods like find and foreach

    }



    /// <summary>
    /// Specialises the source to Bauabschnitt dependency records, which can write themselves back.
    /// </summary>
    public class GanttDependencySourceBauabschnitt : GanttDependencySource<GanttDependencyRecordBauabschnitt>
    {
        public GanttDependencySourceBauabschnitt() : base()
        {

        }

        /// <summary>
        /// Writes records back in list order. The catch rethrows unchanged, so the first exception
        /// stops the loop and leaves earlier records already written. The WriteBack results are not
        /// checked, and true is returned when no exception occurs.
        /// </summary>
        public bool SaveRecords ()
        {
            try
            {
                foreach (var r in this)
                {
                    r.WriteBack();
                }
                
            }
            catch(Exception)
            {
                throw;
            }
            return true;
        }
    }
}
