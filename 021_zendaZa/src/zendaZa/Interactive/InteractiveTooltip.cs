/*
 * Immutable value holding the text shown as the tooltip for an interactive value.
 */
namespace zendaZa.Interactive
{
	/// <inheritdoc />
	public readonly struct InteractiveTooltip : IInteractiveTooltip
	{
		public InteractiveTooltip(string displayString)
		{
			DisplayString = displayString;
		}

		/// <inheritdoc />
		public string DisplayString { get; }
	}
}
