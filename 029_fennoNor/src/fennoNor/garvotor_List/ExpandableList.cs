/*
 * Wraps a protected List<T> and forwards each generic and non-generic list member to it. Every
 * public member is virtual, so a subclass can intercept single operations. Results and exceptions
 * are those of List<T>, for example ArgumentOutOfRangeException for a bad index. The explicit
 * object-typed indexer and IEnumerable.GetEnumerator are not virtual.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace fennoNor.garvotor_List {
	public abstract class ExpandableList<T> : IExpandableList<T>, IList<T>, ICollection<T>, IEnumerable<T>, IEnumerable, IList, ICollection {
		/// <summary>
		/// This is the only backing store. Subclasses may change it directly, and such changes
		/// bypass every override.
		/// </summary>
		protected readonly List<T> _innerList = new List<T>();

		public virtual T this[int index] {
			get {
				return _innerList[index];
			}
			set {
				_innerList[index] = value;
			}
		}

		public virtual int Count => _innerList.Count;

		/// <summary>
		/// List&lt;T&gt; reports false for IsReadOnly and IsFixedSize and is not synchronized, so
		/// these describe a growable, unsynchronized list.
		/// </summary>
		public virtual bool IsReadOnly => ((ICollection<T>)_innerList).IsReadOnly;

		public virtual bool IsFixedSize => ((IList)_innerList).IsFixedSize;

		public virtual object SyncRoot => ((ICollection)_innerList).SyncRoot;

		public virtual bool IsSynchronized => ((ICollection)_innerList).IsSynchronized;

		/// <summary>
		/// Setting Capacity below Count throws ArgumentOutOfRangeException.
		/// </summary>
		public virtual int Capacity {
			get {
				return _innerList.Capacity;
			}
			set {
				_innerList.Capacity = value;
			}
		}

		/// <summary>
		/// Setting a value that is not a T makes the inner list throw ArgumentException.
		/// </summary>
		object IList.this[int index] {
			get {
				return ((IList)_innerList)[index];
			}
			set {
				((IList)_innerList)[index] = value;
			}
		}

		public virtual void Add(T item) {
			_innerList.Add(item);
		}

		public virtual void AddRange(IEnumerable<T> collection) {
			_innerList.AddRange(collection);
		}

		public virtual void Clear() {
			_innerList.Clear();
		}

		public virtual bool Contains(T item) {
			return _innerList.Contains(item);
		}

		public virtual void CopyTo(T[] array, int arrayIndex) {
			_innerList.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// The enumerator throws InvalidOperationException on MoveNext if the list changed after
		/// enumeration began.
		/// </summary>
		public virtual IEnumerator<T> GetEnumerator() {
			return _innerList.GetEnumerator();
		}

		public virtual int IndexOf(T item) {
			return _innerList.IndexOf(item);
		}

		public virtual void Insert(int index, T item) {
			_innerList.Insert(index, item);
		}

		public virtual bool Remove(T item) {
			return _innerList.Remove(item);
		}

		public virtual void RemoveAt(int index) {
			_innerList.RemoveAt(index);
		}

		public virtual int RemoveAll(Predicate<T> match) {
			return _innerList.RemoveAll(match);
		}

		public virtual void RemoveRange(int index, int count) {
			_innerList.RemoveRange(index, count);
		}

		public virtual void Reverse() {
			_innerList.Reverse();
		}

		public virtual void Sort() {
			_innerList.Sort();
		}

		public virtual void Sort(Comparison<T> comparison) {
			_innerList.Sort(comparison);
		}

		public virtual void Sort(IComparer<T> comparer) {
			_innerList.Sort(comparer);
		}

		public virtual void Sort(int index, int count, IComparer<T> comparer) {
			_innerList.Sort(index, count, comparer);
		}

		/// <summary>
		/// Returns default(T) when nothing matches, which cannot be told apart from a stored
		/// default value.
		/// </summary>
		public virtual T Find(Predicate<T> match) {
			return _innerList.Find(match);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return _innerList.GetEnumerator();
		}

		/// <summary>
		/// The object-typed Add, Insert and Remove, and the object indexer, write to the inner list
		/// directly and never pass through the T-typed overloads. An override of those overloads
		/// does not see changes made this way.
		/// </summary>
		public virtual int Add(object value) {
			return ((IList)_innerList).Add(value);
		}

		public virtual bool Contains(object value) {
			return ((IList)_innerList).Contains(value);
		}

		public virtual int IndexOf(object value) {
			return ((IList)_innerList).IndexOf(value);
		}

		public virtual void Insert(int index, object value) {
			((IList)_innerList).Insert(index, value);
		}

		public virtual void Remove(object value) {
			((IList)_innerList).Remove(value);
		}

		public virtual void CopyTo(Array array, int index) {
			((ICollection)_innerList).CopyTo(array, index);
		}

		/// <summary>
		/// The wrapper views the same list, so later changes show through it.
		/// </summary>
		public virtual IReadOnlyList<T> AsReadOnly() {
			return _innerList.AsReadOnly();
		}

		/// <summary>
		/// The list must already be sorted in the same order. On a miss the method returns the
		/// bitwise complement of the insertion point; for example, searching for 4 in [1, 3, 5]
		/// gives ~2, which is -3.
		/// </summary>
		public virtual int BinarySearch(T item) {
			return _innerList.BinarySearch(item);
		}

		public virtual int BinarySearch(T item, IComparer<T> comparer) {
			return _innerList.BinarySearch(item, comparer);
		}

		public virtual int BinarySearch(int index, int count, T item, IComparer<T> comparer) {
			return _innerList.BinarySearch(index, count, item, comparer);
		}

		/// <summary>
		/// ConvertAll, FindAll and GetRange return new lists, so changing those results leaves this
		/// list untouched.
		/// </summary>
		public virtual List<TResult> ConvertAll<TResult>(Converter<T, TResult> converter) {
			return _innerList.ConvertAll(converter);
		}

		public virtual bool Exists(Predicate<T> match) {
			return _innerList.Exists(match);
		}

		public virtual List<T> FindAll(Predicate<T> match) {
			return _innerList.FindAll(match);
		}

		/// <summary>
		/// Returns -1 when no element matches.
		/// </summary>
		public virtual int FindIndex(Predicate<T> match) {
			return _innerList.FindIndex(match);
		}

		public virtual int FindIndex(int startIndex, Predicate<T> match) {
			return _innerList.FindIndex(startIndex, match);
		}

		public virtual int FindIndex(int startIndex, int count, Predicate<T> match) {
			return _innerList.FindIndex(startIndex, count, match);
		}

		public virtual T FindLast(Predicate<T> match) {
			return _innerList.FindLast(match);
		}

		public virtual int FindLastIndex(Predicate<T> match) {
			return _innerList.FindLastIndex(match);
		}

		public virtual int FindLastIndex(int startIndex, Predicate<T> match) {
			return _innerList.FindLastIndex(startIndex, match);
		}

		public virtual int FindLastIndex(int startIndex, int count, Predicate<T> match) {
			return _innerList.FindLastIndex(startIndex, count, match);
		}

		public virtual void ForEach(Action<T> action) {
			_innerList.ForEach(action);
		}

		public virtual List<T> GetRange(int index, int count) {
			return _innerList.GetRange(index, count);
		}

		public virtual void InsertRange(int index, IEnumerable<T> collection) {
			_innerList.InsertRange(index, collection);
		}

		public virtual int LastIndexOf(T item) {
			return _innerList.LastIndexOf(item);
		}

		public virtual int LastIndexOf(T item, int index) {
			return _innerList.LastIndexOf(item, index);
		}

		public virtual int LastIndexOf(T item, int index, int count) {
			return _innerList.LastIndexOf(item, index, count);
		}

		public virtual void Reverse(int index, int count) {
			_innerList.Reverse(index, count);
		}

		public virtual T[] ToArray() {
			return _innerList.ToArray();
		}

		public virtual void TrimExcess() {
			_innerList.TrimExcess();
		}

		public virtual bool TrueForAll(Predicate<T> match) {
			return _innerList.TrueForAll(match);
		}
	}
}
