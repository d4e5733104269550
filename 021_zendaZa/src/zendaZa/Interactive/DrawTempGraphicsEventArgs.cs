using System.Collections.Generic;
using valtenia.VectorGeometry;
using GeometrieManager;
using zendaZa.Interactive.Options;
using torvaRel;
using solvino.drareTra;
using lorlaZa;
using static lorlaZa.graphicInteractiveContext;

namespace zendaZa.Interactive
{
    /// <summary>
    /// Encapsulates the data for drawing the temporary changes of the current segment being generated.
    /// </summary>
    public sealed class DrawTempGraphicsEventArgs : BaseEventArgs
    {
        /// <summary>
        /// Kept private and exposed only as a read-only view, so handlers can add tooltips but
        /// cannot remove or reorder them.
        /// </summary>
        private readonly List<IInteractiveTooltip> _tooltips;

        /// <summary>
        /// Creates an instance of <see cref="DrawTempGraphicsEventArgs"/>.
        /// </summary>
        /// <param name="draggingData">The current <see cref="DraggingData"/>.</param>
        /// <param name="current">The current line data.</param>
        /// <param name="transformed">The world position of the cursor having run it through any <see cref="IConstructionOptions">constructionOptions</see>.</param>
        public DrawTempGraphicsEventArgs(DraggingData draggingData, CommonDataNamedLine current, GeoPoint transformed) : base(current)
        {
            // Both values are stored as given, with no null check; handlers reading Transformed
            // must cope with whatever the caller passed.
            DraggingData = draggingData;
            Transformed = transformed;
            _tooltips = new List<IInteractiveTooltip>();
        }

        /// <summary>
        /// Tooltips to be drawn at the position of the cursor.
        /// </summary>
        public IReadOnlyList<IInteractiveTooltip> Tooltips => _tooltips.AsReadOnly();

        /// <summary>
        /// The current <see cref="DraggingData"/>.
        /// </summary>
        public DraggingData DraggingData { get; }

        /// <summary>
        /// The world position of the cursor having run it through any <see cref="IConstructionOptions">constructionOptions</see>.
        /// </summary>
        /// <example><see cref="ControllerLineFactory{TOptions}.TransformVertexPosition"/></example>
        public GeoPoint Transformed { get; }

        /// <summary>
        /// Adds a tooltip to be drawn at the position of the cursor.
        /// </summary>
        /// <param name="tooltip">The <see cref="IInteractiveTooltip"/> to be added.</param>
        public void AddTooltip(IInteractiveTooltip tooltip)
        {
            // Tooltips keep the order in which they were added, and duplicates are not filtered
            // out.
            _tooltips.Add(tooltip);
        }
    }
}
