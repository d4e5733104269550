/*
 * Wraps each input element in a Link and joins neighbours into a doubly linked chain, returned as
 * a read-only list in input order; the first link keeps a null Previous and the last a null Next.
 */
namespace fennoNor.Extensions.Generic
{
	#region Using Statements

	using System;
	using System.Collections.Generic;
	using System.Linq;

	#endregion

	public sealed class Link<T>
	{
		#region Construct
		private Link(T value)
		{
			this.Value = value;
		}
		#endregion

		public T Value { get; }

		public Link<T> Next { get; private set; }

		public Link<T> Previous { get; private set; }

		public static IReadOnlyList<Link<T>> CreateChain(IEnumerable<T> elements)
		{
			var links = elements.Select(e => new Link<T>(e)).AsReadOnly();
			switch (links.Count)
			{
				case 0: case 1:
					return links;

				case 2:
					links[0].Next = links[1];
					links[1].Previous = links[0];
					return links;

				default:
					// With three links, the single pass at I = 1 sets all four pointers.
					for (int I = 1; I < links.Count - 1; I++)
					{
						Link<T> left = links[I - 1];
						Link<T> here = links[I];
						Link<T> right = links[I + 1];
						left.Next = here;
						here.Next = right;
						right.Previous = here;
						here.Previous = left;
					}
					return links;
			}
		}
	}
}
