/*
 * Extends ExpandableList so that most changing operations, and Find, send a timestamped message to
 * OnLog subscribers before they call the base list. Each message is written before the operation
 * runs. A call that then fails, or a Remove that finds nothing, still leaves a log line.
 */
using System;
using System.Collections.Generic;

namespace fennoNor.garvotor_List {
	public class LoggingList<T> : ExpandableList<T>, IExpandableList<T>, IList<T>, ICollection<T>, IEnumerable<T>, System.Collections.IEnumerable, System.Collections.IList, System.Collections.ICollection {
		private Action<string> _log;

		public event Action<string> OnLog {
			// Subscribing is lock-free: the value seen is combined with the new handler and
			// published with CompareExchange. The loop retries if another thread replaced _log in
			// between. Remove follows the same pattern with Delegate.Remove.
			add {
				Action<string> orgDelegate = null;
				Action<string> newDelegate2 = _log;
				do {
					orgDelegate = newDelegate2;
					Action<string> func = (Action<string>)Delegate.Combine((Delegate)orgDelegate, value);
					newDelegate2 = System.Threading.Interlocked.CompareExchange(ref _log, func, orgDelegate);
				} while (newDelegate2 != orgDelegate);
			}
			remove {
				Action<string> orgDelegate = null;
				Action<string> newDelegate2 = _log;
				do {
					orgDelegate = newDelegate2;
					Action<string> func = (Action<string>)Delegate.Remove((Delegate)orgDelegate, value);
					newDelegate2 = System.Threading.Interlocked.CompareExchange(ref _log, func, orgDelegate);
				} while (newDelegate2 != orgDelegate);
			}
		}

		/// <summary>
		/// Changes made through the exposed backing list are not logged.
		/// </summary>
		public List<T> InnerList => _innerList;

		public LoggingList() {
			throw new InvalidOperationException();
		}

		private void Log(string message) {
			// With no subscriber the call does nothing, but callers have already built their
			// message text.
			_log?.Invoke($"{DateTime.Now}: {message}");
		}

		public override T this[int index] {
			get {
				return base[index];
			}
			set {
				// The old value is read first, so an out-of-range index throws here, before any
				// log line or assignment.
				Log($"item at {index} set from {(object)_innerList[index]} to {(object)value}");
				base[index] = value;
			}
		}

		public override void Add(T item) {
			Log($"item added {(object)item}");
			base.Add(item);
		}

		public override void AddRange(IEnumerable<T> collection) {
			// The collection is copied once, so a one-shot sequence is both logged and added.
			List<T> items = new List<T>(collection);
			foreach (T item in items) {
				Log($"item added {(object)item}");
			}
			base.AddRange(items);
		}

		public override void Clear() {
			Log("list cleared");
			base.Clear();
		}

		public override void Insert(int index, T item) {
			Log($"item {(object)item} at {index}");
			base.Insert(index, item);
		}

		public override bool Remove(T item) {
			Log($"item removed {(object)item}");
			return base.Remove(item);
		}

		public override void RemoveAt(int index) {
			Log($"item {index}: {_innerList[index]}");
			base.RemoveAt(index);
		}

		public override int RemoveAll(Predicate<T> match) {
			// FindAll runs before the removal, so the logged items are the ones removed; the
			// predicate is therefore evaluated twice for each element.
			foreach (T item in _innerList.FindAll(match)) {
				Log($"item removed {item}");
			}

			return base.RemoveAll(match);
		}

		public override void RemoveRange(int index, int count) {
			// The loop stops at Count, so logging never reads past the end. base.RemoveRange still
			// throws for an invalid range.
			for (int i = index; i < index + count && i < _innerList.Count; i++) {
				Log($"item removed {i}: {_innerList[i]}");
			}

			base.RemoveRange(index, count);
		}

		public override void Reverse() {
			Log("list reversed");
			base.Reverse();
		}

		public override void Sort() {
			Log("list sorted");
			base.Sort();
		}

		public override void Sort(Comparison<T> comparison) {
			Log("list sorted");
			base.Sort(comparison);
		}

		public override void Sort(IComparer<T> comparer) {
			Log("list sorted");
			base.Sort(comparer);
		}

		public override void Sort(int index, int count, IComparer<T> comparer) {
			Log("list sorted");
			base.Sort(index, count, comparer);
		}

		public override T Find(Predicate<T> match) {
			Log("item searched");
			return base.Find(match);
		}
	}
}
