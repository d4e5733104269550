using System;
using System.Collections.Generic;
using fennoNor.garvotor_Extensions.Generic;

namespace zendaZa.Interactive
{
	/// <summary>
	/// Holds the state and data of all available interactive values.
	/// </summary>
	public sealed class DrawingInteractiveValuesEventArgs : EventArgs
	{
		/// <summary>
		/// Values is stored before CurrentIndex is checked, so the check runs against the list
		/// being stored.
		/// </summary>
		public DrawingInteractiveValuesEventArgs(IReadOnlyList<IInteractiveValue> values, IReadOnlyList<IInteractiveTooltip> toolTips, int currentIndex)
		{
			Handled = false;
			Values = values;
			CurrentIndex = currentIndex;
			// A negative index means no value is current, and Current then returns null; a
			// non-negative index must lie within values.
			if (CurrentIndex >= 0)
			{
				if (!values.InBounds(CurrentIndex))
					throw new ArgumentException();
			}
			ToolTips = toolTips;
		}

		/// <summary>
		/// Gets all available interactive values.
		/// </summary>
		public IReadOnlyList<IInteractiveValue> Values { get; }

		/// <summary>
		/// Gets the tooltips for each <see cref="IInteractiveValue"/>. 
		/// </summary>
		public IReadOnlyList<IInteractiveTooltip> ToolTips { get; }

		/// <summary>
		/// Gets the index of the currently visible value.
		/// </summary>
		public int CurrentIndex { get; }


		/// <summary>
		/// Gets the selected value (e.g. <c>Values[CurrentIndex]</c>). 
		/// </summary>
		public IInteractiveValue Current => CurrentIndex < 0 ? null : Values[CurrentIndex];

		/// <summary>
		/// Gets or sets whether the handling of the event is done (e.g. value changes are no longer required).
		/// <para />
		/// If not set, all subscribers of the event will be notified in order. The first subscriber to set <see cref="Handled"/> to <c>true</c>
		/// will mark the value as no longer changing.
		/// </summary>
		public bool Handled { get; set; }
	}
}
