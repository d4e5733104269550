using System;
using torvaRel;

namespace zendaZa.Interactive
{
	/// <summary>
	/// Holds the line created as a result of a <see cref="InteractiveLineGeometryCommand"/>.
	/// </summary>
	public sealed class LineCreatedEventArgs : EventArgs
	{
		public LineCreatedEventArgs(CommonDataNamedLine line)
		{
			// A created line is required; null throws.
			Line = line ?? throw new ArgumentNullException(nameof(line));
		}

		/// <summary>
		/// Gets the created line.
		/// </summary>
		public CommonDataNamedLine Line { get; }
	}
}
