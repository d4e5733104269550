using fennoNor.garvotor_customComparer;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace fennoNor.Extensions.Generic
{
	/// <summary>
	/// Extensions for IEnumerable&lt;T&gt; 
	/// </summary>
	public static class EnumerableExtensions
	{
		#region IEnumerables will be resolved


		/// <summary>
		/// Calls the predicate for each item of the IEnumerable. Calling this method will cause the enumerable to be resolved.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="e">The enumerable to apply the predicate to</param>
		/// <param name="a">The predicate to call for each item in sequence</param>
		public static void ForEach<T>(this IEnumerable<T> e, Action<T> a)
		{
			foreach (T v in e)
				a(v);
		}

		/// <summary>
		/// Calls the predicate for each item of the IEnumerable. Calling this method will cause the enumerable to be resolved.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="e">The enumerable to apply the predicate to</param>
		/// <param name="a">The predicate to call for each item in sequence (the second parameter is an incrementing loop-counter)</param>
		public static void ForEach<T>(this IEnumerable<T> e, Action<T, int> a)
		{
			int i = 0;
			// The counter starts at zero and goes up by one per item, so it is the item's
			// position.
			foreach (T v in e)
				a(v, i++);
		}

		/// <summary>
		/// Calls the predicate for each item of the IEnumerable. Calling this method will cause the enumerable to be resolved.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <typeparam name="TDiscard"></typeparam>
		/// <param name="e">The enumerable to apply the predicate to</param>
		/// <param name="a">The predicate to call for each item in sequence. (the return value will be discarded)</param>
		public static void ForEach<T, TDiscard>(this IEnumerable<T> e, Func<T, TDiscard> a)
		{
			foreach (T v in e)
				a(v);
		}

		/// <summary>
		/// Calls the predicate for each item of the IEnumerable. Calling this method will cause the enumerable to be resolved.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <typeparam name="TDiscard"></typeparam>
		/// <param name="e">The enumerable to apply the predicate to</param>
		/// <param name="a">The predicate to call for each item in sequence (the second parameter is an incrementing loop-counter & the return value will be discarded)</param>
		public static void ForEach<T, TDiscard>(this IEnumerable<T> e, Func<T, int, TDiscard> a)
		{
			int i = 0;
			foreach (T v in e)
				a(v, i++);
		}

		///<summary>
		/// Invokes a delay-executed <paramref name="action">action</paramref> for each item in the sequence. This is similar to <see cref="Enumerable.Select{TSource, TResult}(IEnumerable{TSource}, Func{TSource, TResult})" title="Select"/>, but with <paramref name="action">actions</paramref> not returning values.
		///</summary>
		///<param name="e">The enumerable</param>
		///<param name="action">The action to execute for every item</param>
		///<typeparam name="T">Item type</typeparam>
		public static IEnumerable<T> YieldForEach<T>(this IEnumerable<T> e, Action<T> action)
		{
			foreach (var t1 in e)
			{
				// The action runs just before each item is handed out, and only when the result is
				// enumerated; enumerating twice runs it twice, and stopping early skips the rest.
				action(t1);
				yield return t1;
			}
		}

		/// <summary>
		/// This method will return early if the enumerable contains <paramref name="n" /> or more items
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="e"></param>
		/// <param name="n"></param>
		/// <returns></returns>
		public static bool ContainsAtLeast<T>(this IEnumerable<T> e, uint n)
		{
			if (e == null)
				throw new ArgumentNullException("e");

			// Zero items are always present, so the source is not enumerated.
			if (n == 0)
				return true;

			int i = 0; // track the enumerator as int
			// The loop stops on the n-th item, so only as many items as needed are drawn from the
			// source.
			foreach (T _ in e)
				if (++i >= n) // "n" is never negative so no need to test "n" for "Math.Max(n, 0)"
					return true;

			return false;
		}

		/// <summary>
		/// Resolves the IEnumerable by enumerating it into null (eg forcing it to run immediately)
		/// </summary>
		/// <typeparam name="T">Static item-type of the enumerable</typeparam>
		public static void Resolve<T>(this IEnumerable<T> e)
		{
			// The loop body is empty; enumerating is done only for the side effects of producing
			// the items.
			foreach (T _ in e)
				continue;
		}
		#endregion

		/// <summary>
		/// Extraction of the value with the largest key from an <see cref="System.Collections.Generic.IEnumerable{T}">IEnumerable&lt;TSource&gt;</see> sequence
		/// </summary>
		/// <typeparam name="TSource"></typeparam>
		/// <typeparam name="TKey"></typeparam>
		/// <param name="source"></param>
		/// <param name="keySelector"></param>
		/// <exception cref="System.ArgumentNullException">***source</exception>
		/// <exception cref="System.ArgumentNullException">***keySelector</exception>
		/// <remarks>Returns the single element whose key is the largest; throws if several elements share that key.</remarks>
		public static TSource MaxValueByKey<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
			where TKey : IEquatable<TKey>
		{
			if (source == null)
				throw new ArgumentNullException(nameof(source));

			if (keySelector == null)
				throw new ArgumentNullException(nameof(keySelector));

			// The group with the largest key is taken, then Single() demands it hold exactly one
			// element; a tie on the maximum key throws InvalidOperationException. Keys are ordered
			// with the default comparer for TKey, so TKey must be comparable at run time even
			// though the constraint only asks for IEquatable. An empty source makes First() throw.
			return source
				.GroupBy(keySelector)
				.OrderByDescending(g => g.Key)
				.First()
				.Single();
		} // def: MaxValueByKey

		/// <summary>
		/// <para>Returns both an Min and Max value with one pass over the values (instead of two)</para>
		/// </summary>
		/// <typeparam name="TSource">Any numeric type</typeparam>
		/// <param name="source">The list of values</param>
		/// <returns>A tuple with Item1=Min and Item2=Max</returns>
		/// <exception cref="System.ArgumentNullException">***values</exception>
		/// <exception cref="System.ArgumentException">***empty list</exception>
		public static (TSource Min, TSource Max) MinMax<TSource>(this IEnumerable<TSource> source)
			where TSource : IComparable<TSource>
		{
			if (source == null)
				throw new ArgumentNullException(nameof(source));

			// The enumerator is disposed when the method leaves, including when the empty check
			// throws.
			using var iterator = source.GetEnumerator();
			if (!iterator.MoveNext())
			{
				// An empty source has no first value to seed min and max, so it is rejected rather
				// than returning defaults.
				throw new ArgumentException(string.Format("Enumeration '{0}' is empty.", source));
			}

			TSource min = iterator.Current;
			TSource max = iterator.Current;
			var comparer = Comparer<TSource>.Default;
			while (iterator.MoveNext())
			{
				TSource item = iterator.Current;
				// Only a strict difference replaces the current min or max, so among equal values
				// the first one seen is kept.
				if (comparer.Compare(min, item) > 0)
				{
					min = item;
				}
				if (comparer.Compare(max, item) < 0)
				{
					max = item;
				}
			}
			return (min, max);
		} // def MinMax

		/// <summary>
		/// <para>Returns both an Min, Max and Average value with one pass over the values (instead of three)</para>
		/// </summary>
		/// <param name="source">The list of values</param>
		/// <returns>A tuple with Item1=Min and Item2=Max, Item3=Average</returns>
		/// <exception cref="System.ArgumentNullException">***values</exception>
		/// <exception cref="System.ArgumentException">***empty list</exception>
		public static (double Min, double Max, double Average) MinMaxAvg(this IReadOnlyList<double> source)
		{
			if (source == null)
				throw new ArgumentNullException(nameof(source));

			if (source.Count == 0)
				throw new ArgumentException(string.Format("Enumeration '{0}' is empty.", source));

			// A single item is returned as is, so its average is exactly that value with no
			// division rounding.
			if (source.Count == 1)
				return (Min: source[0], Max: source[0], Average: source[0]);

			var min = source[0];
			var max = source[0];
			// The first item is divided here because the loop below starts at index 1 and would
			// otherwise miss its share of the average.
			var avg = source[0] / source.Count;

			for (var i = 1; i < source.Count; i++)
			{
				var item = source[i];
				if (item < min)
				{
					min = item;
				}
				if (item > max)
				{
					max = item;
				}
				// Each item is divided by the count before adding, so the sum never has to hold
				// the full total. For { 2, 4, 6 } the average builds as 2/3 + 4/3 + 6/3 = 4. The
				// result can differ from sum/count in the last bits because of rounding per term.
				avg += (item / source.Count);
			}
			return (min, max, avg);
		} // def MinMaxAvg

		/// <summary>
		/// <para>Returns both an Min and Max value with one pass over the values (instead of two)</para>
		/// </summary>
		/// <typeparam name="TSource">Any type</typeparam>
		/// <typeparam name="TCompare">Any value that can be compared</typeparam>
		/// <param name="source">The list of values</param>
		/// <param name="comparisonSelector">The selector for the values/properties to compare</param>
		/// <returns>A tuple with Item1=Min and Item2=Max</returns>
		/// <exception cref="System.ArgumentNullException">***values</exception>
		/// <exception cref="System.ArgumentNullException">***comparison-selector</exception>
		/// <exception cref="System.ArgumentException">***empty list</exception>
		public static (TSource Min, TSource Max) MinMax<TSource, TCompare>(this IEnumerable<TSource> source, Func<TSource, TCompare> comparisonSelector)
			where TCompare : IComparable<TCompare>
		{
			if (source == null)
				throw new ArgumentNullException(nameof(source));

			if (comparisonSelector == null)
				throw new ArgumentNullException(nameof(comparisonSelector));

			using var iterator = source.GetEnumerator();
			if (!iterator.MoveNext())
			{
				throw new ArgumentException(string.Format("Enumeration '{0}' is empty.", source));
			}

			var min = iterator.Current;
			var max = iterator.Current;
			var comparer = Comparer<TCompare>.Default;
			while (iterator.MoveNext())
			{
				var item = iterator.Current;
				// The selector is called again for min, max and item on every step, so it runs up
				// to four times per element and should be cheap and give the same key each time.
				// Ties keep the earlier element because only a strict difference replaces it.
				if (comparer.Compare(comparisonSelector(min), comparisonSelector(item)) > 0)
				{
					min = item;
				}
				if (comparer.Compare(comparisonSelector(max), comparisonSelector(item)) < 0)
				{
					max = item;
				}
			}
			return (min, max);
		} // def MinMax

		/// <summary>
		/// Returns distinct elements from a sequence by using a custom specifier to set the criteria for equality
		/// </summary>
		/// <typeparam name="TSource"></typeparam>
		/// <typeparam name="TKey"></typeparam>
		/// <param name="source">The enumeration to distinct</param>
		/// <param name="equalityProxy">The comparison values to distinct (will determine uniqueness)</param>
		/// <returns>A sequence that contains distinct elements from the source sequence</returns>
		/// <example>
		/// <code>
		/// var someRows = someDataReader.Distinct(c => c.Key);
		/// </code>
		/// </example>
		/// <exception cref="System.ArgumentNullException">***source</exception>
		/// <exception cref="System.ArgumentNullException">***equalityProxy</exception>
		public static IEnumerable<TSource> Distinct<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> equalityProxy)
			where TKey : IEquatable<TKey>
		{
			if (source == null)
				throw new ArgumentNullException(nameof(source));

			if (equalityProxy == null)
				throw new ArgumentNullException(nameof(equalityProxy));

			ProxyEqualityComparer<TSource, TKey> comparer = ProxyEqualityComparer.Create(equalityProxy);
			return source.Distinct(comparer);
		}

		/// <summary>
		/// Produces the set difference by using the specified <see cref="EqualityComparer{T}" />.
		/// </summary>
		/// <typeparam name="TSource"></typeparam>
		/// <param name="source">An <see cref="IEnumerable{T}" /> whose elements that are not also in except will be returned.</param>
		/// <param name="except">The value that should be excluded from the source values.</param>
		/// <param name="comparer">The comparer to use to compare values.</param>
		/// <returns>A new enumerable that contains the set difference of the elements of source and except.</returns>
		public static IEnumerable<TSource> Except<TSource>(this IEnumerable<TSource> source, TSource except, IEqualityComparer<TSource> comparer)
		{
			// Every item equal to the single value is dropped, while other duplicates stay; this
			// is not a set operation.
			foreach (var item in source)
				if (!comparer.Equals(item, except))
					yield return item;
		}

		/// <summary>
		/// Produces the set difference by using the specified <see cref="EqualityComparer{T}.Default" />.
		/// </summary>
		/// <typeparam name="TSource"></typeparam>
		/// <param name="source">An <see cref="IEnumerable{T}" /> whose elements that are not also in except will be returned.</param>
		/// <param name="except">The value that should be excluded from the source values.</param>
		/// <returns>A new enumerable that contains the set difference of the elements of source and except.</returns>
		public static IEnumerable<TSource> Except<TSource>(this IEnumerable<TSource> source, TSource except)
			=> source.Except(except, EqualityComparer<TSource>.Default);

		/// <summary>
		/// Yield a single value
		/// </summary>
		/// <typeparam name="T">Static type of value</typeparam>
		/// <param name="t">Value to yield</param>
		/// <returns>Enumerable containing only the given value</returns>
		public static IEnumerable<T> Yield<T>(this T t)
		{
			// The value is yielded even when it is null, giving a sequence of one element.
			yield return t;
		}

		/// <summary>
		/// Finds the index of the first item matching the expression.
		/// </summary>
		/// <param name="source">the source enumeration</param>
		/// <param name="predicate">expression to test items against</param>
		/// <returns>Index of the first matching item, or -1 if no items match</returns>
		/// <exception cref="System.ArgumentNullException">***sequenceSource</exception>
		/// <exception cref="System.ArgumentNullException">***predicateCondition</exception>
		public static int FindIndex<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate)
		{
			if (source == null)
				throw new ArgumentNullException(nameof(source));

			if (predicate == null)
				throw new ArgumentNullException(nameof(predicate));

			int index = 0;
			// The index counts every item seen before the match, so it is the zero-based position
			// in enumeration order.
			foreach (TSource item in source)
			{
				if (predicate(item))
					return index;
				index++;
			}
			return -1;
		}

		/// <summary>
		/// <para>Selects all indexes of values in {T} where <paramref name="selector">predicate</paramref> equals value</para>
		/// </summary>
		/// <param name="source">The list to be tested</param>
		/// <param name="selector">The predicate to select the values of interests</param>
		/// <returns>The zero-based positions of the values in <paramref name="source"/> that matched <paramref name="selector"/></returns>
		public static IEnumerable<int> FindIndices<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> selector)
		{
			if (source == null)
				throw new ArgumentNullException(nameof(source));

			if (selector == null)
				throw new ArgumentNullException(nameof(selector));

			var i = 0;
			using var iterator = source.GetEnumerator();
			while (iterator.MoveNext())
			{
				var constraint = iterator.Current;
				// Only matching positions are yielded, but the counter moves on for every item.
				// The argument checks run on first enumeration, not at the call, because the
				// method is an iterator.
				if (selector(constraint))
					yield return i;

				i++;
			}
		}

		/// <summary>
		/// Goes through each value in source and add its sum to a running total. Returns early if sum is above threshold
		/// </summary>
		/// <typeparam name="TSource">Reference type to operate on</typeparam>
		/// <param name="source">Enumerable source</param>
		/// <param name="sumSelector">Selector calculating sum of value</param>
		/// <param name="threshold">Threshold to test running total against</param>
		/// <returns>False if value <b>must be</b> below threshold</returns>
		/// <exception cref="System.ArgumentNullException">***source</exception>
		/// <exception cref="System.ArgumentNullException">***sumSelector</exception>
		public static bool AboveThresholdSum<TSource>(this IEnumerable<TSource> source, Func<TSource, double> sumSelector, double threshold)
		{
			if (source == null)
				throw new ArgumentNullException(nameof(source));

			if (sumSelector == null)
				throw new ArgumentNullException(nameof(sumSelector));

			// Zero and negative thresholds are rejected; with a positive threshold an empty source
			// returns false.
			if (threshold <= 0.0)
				throw new ArgumentException("Threshold needs to be positive");

			var sum = 0.0;
			foreach (TSource item in source)
				if ((sum += sumSelector(item)) > threshold)
					return true;

			return false;
		}

		/// <summary>
		/// Determines whether an IEnumerable contains or has at least a specified number of elements.
		/// </summary>
		/// <typeparam name="TSource"></typeparam>
		/// <param name="source">An <see cref="System.Collections.Generic.IEnumerable{T}" /> to check for a minimum size.</param>
		/// <param name="count">The minimum required number of elements in the source sequence.</param>
		/// <returns>True if the source sequence contains at least count elements; otherwise, false.</returns>
		public static bool AtLeast<TSource>(this IEnumerable<TSource> source, int count)
		{
			// A count of zero or less is satisfied by any source, even one that is never looked
			// at; null only fails for a positive count.
			if (count <= 0) return true;

			// Collections report their size directly, which avoids enumerating them; the
			// non-generic check comes first and covers arrays and List<T>.
			if (source is ICollection coll)
				return coll.Count >= count;

			if (source is System.Collections.Generic.ICollection<TSource> collT)
				return collT.Count >= count;

			int num = 0;
			using System.Collections.Generic.IEnumerator<TSource> enumerator = source.GetEnumerator();
			// Enumeration stops as soon as the count is reached, so an endless sequence still
			// returns true.
			while (enumerator.MoveNext())
				if (++num >= count)
					return true;

			return false;
		}

		/// <summary>
		/// Determines whether an IEnumerable contains or has less than a specified number of elements.
		/// </summary>
		/// <typeparam name="TSource"></typeparam>
		/// <param name="source">An <see cref="System.Collections.Generic.IEnumerable{T}" /> to check for a minimum size.</param>
		/// <param name="count">The maximum required number of elements in the source sequence.</param>
		/// <returns>True if the source sequence contains less than count elements; otherwise, false.</returns>
		public static bool LessThan<TSource>(this IEnumerable<TSource> source, int count)
			=> !source.AtLeast(count);

		/// <summary>
		/// Determines whether an IEnumerable contains or has exactly a specified number of elements.
		/// </summary>
		/// <typeparam name="TSource"></typeparam>
		/// <param name="source">An <see cref="System.Collections.Generic.IEnumerable{T}" /> to check for a minimum size.</param>
		/// <param name="count">Excepted required number of elements in the source sequence.</param>
		/// <returns>True if the source sequence contains exactly count elements; otherwise, false.</returns>
		public static bool Exactly<TSource>(this IEnumerable<TSource> source, int count)
			=> Enumerable.Count(source) == count;

		/// <summary>
		/// <para>Returns only non-null values of the enumeration</para>
		/// </summary>
		/// <typeparam name="T">Reference type</typeparam>
		/// <param name="e">Reference values</param>
		/// <returns>Filtered IEnumerable</returns>
		public static IEnumerable<T> NotNull<T>(this IEnumerable<T> e)
			where T : class
			=> e.Where(i => i != null);

		/// <summary>
		/// <para>Adds a value to the enumeration, only if that value is not null</para>
		/// </summary>
		/// <typeparam name="T">Reference type</typeparam>
		/// <param name="source">Enumeration base</param>
		/// <param name="item">To-be-added value</param>
		/// <returns>New enumeration</returns>
		public static IEnumerable<T> AppendNotNull<T>(this IEnumerable<T> source, T item)
			where T : class
			=> item == null ? source : source.Append(item);

		/// <summary>
		/// Filters an IEnumerable by indices
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="source">The List to filter</param>
		/// <param name="indizes">The Indices where items will be excluded</param>
		/// <returns>An IEnumerable containing all non-excepted values</returns>
		public static IEnumerable<T> ExceptIndizes<T>(this IEnumerable<T> source, IEnumerable<int> indizes)
		{
			if (source == null)
				throw new ArgumentNullException(nameof(source));
			if (indizes == null)
				throw new ArgumentNullException(nameof(indizes));

			var k = 0;
			// The indices are copied into a set once, so duplicates in them change nothing and
			// negative or out-of-range indices simply never match. The copy happens on the first
			// enumeration, not at the call, because the method is an iterator.
			var excluded = indizes.ToHashSet();
			foreach (var v in source)
				if (!excluded.Contains(k++))
					yield return v;
		}
		#region accessors

		/// <summary>
		/// Copies the input values into a new <see cref="Queue{T}"/>.
		/// </summary>
		/// <typeparam name="T">The Source type &amp; the Resulting type as well</typeparam>
		/// <param name="source">input (unmodified) list of data</param>
		/// <returns>A new queue holding the input values in order.</returns>
		public static Queue<T> ToQueue<T>(this IEnumerable<T> source) => new(source);

		/// <summary>
		/// Indicates whether a sequence contains no elements. As condition.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="source">sequence to check for emptiness.</param>
		/// <returns>true if the source sequence contains no elements; otherwise, false.</returns>
		public static bool None<T>(this IEnumerable<T> source)
			=> !source.Any();

		/// <summary>
		/// This method will always yield a new and stable ReadOnlyCollection
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="source"></param>
		/// <returns></returns>
		public static ReadOnlyCollection<T> AsReadOnly<T>(this IEnumerable<T> source)
			=> source.ToList().AsReadOnly();
		#endregion

		/// <summary>
		/// Search an array for a value, using the given comparer.
		/// <para />
		/// If the array does not contain the value, will return false.
		/// </summary>
		/// <param name="values">The array to scan for the key</param>
		/// <param name="key">The value to look for</param>
		/// <param name="comparer">The comparer to use to check the elements in <paramref name="values"/> with</param>
		/// <param name="value">The element, if it is found. Otherwise, <b>default(<typeparamref name="T"/>)</b></param>
		/// <typeparam name="T">The type of values in the <paramref name="values"/> array</typeparam>
		/// <returns><b>true</b> if the <paramref name="values"/> contained <paramref name="key"/>; otherwise, <b>false</b></returns>
		public static bool TryFindValue<T>(this IEnumerable<T> values, T key, IEqualityComparer<T> comparer, out T value)
		{
			if (values == null)
				throw new ArgumentNullException(nameof(values));

			if (comparer == null)
				throw new ArgumentNullException(nameof(comparer));

			// The key is passed as the first argument to the comparer, and the first match in
			// order wins.
			foreach (var v in values)
				if (comparer.Equals(key, v))
				{
					value = v;
					return true;
				}

			// On a miss the out value is set to default so every path assigns it.
			value = default;
			return false;
		}

		/// <summary>
		/// Search an array for a value.
		/// <para />
		/// If the array does not contain the value, will return false.
		/// <para />
		/// This method is exactly the same as <see cref="ArrayExtensions.TryFindValue&lt;T&gt;(T[],T,out T)">TryFindValue(T[],T,out T)</see>, but is used on
		/// <see cref="IEnumerable{T}">TEnumerable&lt;T&gt;</see> instances instead of <see cref="Array">array</see> instances.
		/// </summary>
		/// <param name="values">The array to scan for the key</param>
		/// <param name="key">The value to look for</param>
		/// <param name="value">The element, if it is found. Otherwise, <b>default(<typeparamref name="T"/>)</b></param>
		/// <typeparam name="T">The type of values in the <paramref name="values"/> array</typeparam>
		/// <returns><b>true</b> if the <paramref name="values"/> contained <paramref name="key"/>; otherwise, <b>false</b></returns>
		public static bool TryFindValue<T>(this IEnumerable<T> values, T key, out T value)
			=> values.TryFindValue(key, EqualityComparer<T>.Default, out value);

		/// <summary>
		/// <para>
		/// Weaves values in between all elements of the enumeration.
		/// For each element, its items are yielded, followed by the values the selector creates from the current and the next element.
		/// The items of the last element are yielded at the end. All elements are IReadOnlyList&lt;T&gt;
		/// </para>
		/// </summary>
		/// <typeparam name="T">Static type of the values</typeparam>
		/// <typeparam name="TList">Type of the enumerator</typeparam>
		/// <param name="e">Enumerator source</param>
		/// <param name="centerValueSelector">Any predicate predicate where a returned value will be created, given the current and next value</param>
		/// <returns>The new <see cref="IEnumerable{T}"/>, in stream mode</returns>
		public static IEnumerable<T> Weave<T, TList>(this IEnumerable<TList> e, Func<TList, TList, IEnumerable<T>> centerValueSelector)
			where TList : IReadOnlyList<T>
		{
			if (e == null)
				throw new ArgumentNullException(nameof(e));

			if (centerValueSelector == null)
				throw new ArgumentNullException(nameof(centerValueSelector));

			using var e0 = e.GetEnumerator();
			if (!e0.MoveNext())
				yield break;

			// The first list is held back until the next one is known, because the selector needs
			// both the current and the following list.
			TList e0c = e0.Current!;
			// For lists A, B, C the output is A, sel(A,B), B, sel(B,C), C; each list's items come
			// out once, and the selector runs once per neighbouring pair.
			while (e0.MoveNext())
			{
				var e0n = e0.Current;
				foreach (var v in e0c)
					yield return v;

				foreach (var v in centerValueSelector(e0c, e0n))
					yield return v;

				e0c = e0n;
			}

			// The last list has no successor, so its items follow without any woven values. A
			// single list yields just its own items; an empty source yields nothing.
			foreach (var v in e0c)
				yield return v;
		}

		/// <summary>
		/// This is a simple overload for the other <see cref="EnumerableExtensions.Weave&lt;T, TList&gt;(System.Collections.Generic.IEnumerable&lt;TList&gt;, System.Func&lt;TList, TList, IEnumerable&lt;T&gt;&gt;)">Weave</see> overload
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <typeparam name="TList"></typeparam>
		/// <param name="e"></param>
		/// <param name="centerValueSelector"></param>
		/// <returns></returns>
		public static IEnumerable<T> Weave<T, TList>(this IEnumerable<TList> e, Func<TList, TList, T> centerValueSelector)
			where TList : IReadOnlyList<T>
			=> e.Weave((a, b) => centerValueSelector(a, b).Yield());

		/// <summary>
		/// <para>Builds <see cref="ValueTuple"/> from sequence of two or more <paramref name="source"/> elements.</para>
		/// <para>Pair of item1 und item2 then item2 und item3 then item3 und item4 and so on ...</para>
		/// <para/>
		/// <code>{ 1, 2, 3, ... }.Pair() -&gt; { (1, 2), (2, 3), (3, 4), ...}</code>
		/// <para/>
		/// <para>The resulting enumeration will contain <code>source.Count</code> - 1 values.</para>
		/// </summary>
		/// <typeparam name="T">Static type of the values</typeparam>
		/// <param name="source">The sequence to sum up</param>
		/// <returns>New IEnumerable </returns>
		public static IEnumerable<(T, T)> Pair<T>(this IEnumerable<T> source)
		{
			// The source is enumerated twice in parallel, once directly and once shifted by one,
			// so it must be replayable. A source with zero or one item yields no pairs.
			return source
						.Zip(source.Skip(1), (a, b) => (a, b));
		}

		/// <summary>
		/// <para>Removes all sequential repetitions of values. Eg. { 1, 4, 4, 2, 2, ... } will turn into { 1, 4, 2, ... }.</para>
		/// <para>The default order of processing is IEnumerable, which is in-order, but not stable.</para>
		/// </summary>
		/// <typeparam name="T">Static type of the values</typeparam>
		/// <param name="source">The sequence to sum up</param>
		/// <returns>New IEnumerable with no occurrences of repeated values following each other directly</returns>
		public static IEnumerable<T> NonSequential<T>(this IEnumerable<T> source)
			=> source.NonSequential(EqualityComparer<T>.Default);

		/// <summary>
		/// <para>Removes all sequential repetitions of values. Eg. { 1, 4, 4, 2, 2, ... } will turn into { 1, 4, 2, ... }.</para>
		/// <para>The default order of processing is IEnumerable, which is in-order, but not stable.</para>
		/// </summary>
		/// <typeparam name="T">Static type of the values</typeparam>
		/// <param name="source">The sequence to sum up</param>
		/// <param name="comparison">Any comparison of the current item and its predecessor</param>
		/// <returns>New IEnumerable with no occurrences of repeated values following each other directly</returns>
		public static IEnumerable<T> NonSequential<T>(this IEnumerable<T> source, IEqualityComparer<T> comparison)
		{
			// The source is enumerated more than once: Any(), First() and Skip(1) each start a
			// fresh enumeration. A sequence that cannot be replayed, or yields different items
			// each time, gives wrong output.
			if (!source.Any())
				yield break;

			T? pv = default;
			yield return pv = source.First();
			foreach (var cv in source.Skip(1))
			{
				// Each item is compared with the last yielded item, not just with its raw
				// predecessor; since a skipped item equals that value the result is the same for a
				// consistent comparer.
				if (comparison.Equals(cv, pv))
					continue;

				yield return pv = cv;
			}
		}

		/// <summary>
		/// Transforms a readonly list of elements into a chain of elements, meaning, the elements of the list will create a non-standard enumerable type that also links-next/previous
		/// </summary>
		/// <typeparam name="T">Wrapped type of value</typeparam>
		/// <param name="values">The elements of the chain</param>
		/// <returns>ReadOnlyList where each element is linked to its next and previous element</returns>
		public static IReadOnlyList<Link<T>> ToElementChain<T>(this IReadOnlyList<T> values) => Link<T>.CreateChain(values);

		/// <summary>
		/// <inheritdoc cref="Enumerable.Intersect{T}(IEnumerable{T}, IEnumerable{T})"/>
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public static bool Intersects<T>(this IEnumerable<T> a, IEnumerable<T> b)
			=> a.Intersect(b).Any();
	}
}
