/*
 * Ordered group of controls, each paired with a key, together with header settings for how the
 * group is shown. Items keep their insertion order and are exposed read-only.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace zendaZa.Interactive
{
	/// <summary>
	/// Default implementation of <see cref="IInteractiveLineControlGroup"/>.
	/// </summary>
	public sealed class DefaultInteractiveLineControlGroup : IInteractiveLineControlGroup
	{
		private readonly List<(Control Control, string Key)> _items;

		public DefaultInteractiveLineControlGroup(bool forceGroupHeader = false, string groupHeader = null, bool expandable = true)
		{
			// A forced header needs text, so a null or empty header is rejected only when
			// forceGroupHeader is set.
			if (forceGroupHeader)
			{
				if (string.IsNullOrEmpty(groupHeader))
					throw new ArgumentException("Cannot be null or empty string if forced header.");
			}

			_items = new List<(Control Control, string Key)>();
			ForceGroupHeader = forceGroupHeader;
			GroupHeader = groupHeader;
			// The expandable argument is what Expanded reports.
			Expanded = expandable;
		}

		public bool ForceGroupHeader { get; }

		public string GroupHeader { get; }

		public bool Expanded { get; }

		/// <inheritdoc />
		public bool Empty => _items.Count == 0;

		/// <inheritdoc />
		public int Count => _items.Count;

		/// <inheritdoc />
		public IReadOnlyList<(Control, string)> Items => _items.AsReadOnly();

		/// <inheritdoc />
		public IEnumerator GetEnumerator() => ((IEnumerable) _items).GetEnumerator();

		public void Add((Control Control, string Key) keyValue)
		{
			// Only the control is checked, so a null or duplicate key is accepted.
			if (keyValue.Control == null)
				throw new ArgumentNullException("Cannot be null.");
			_items.Add(keyValue);
		}
	}
}
