using System;
using GeometrieManager;
using torvaRel;

namespace zendaZa.Interactive
{
    /// <summary>
    /// Arguments for the <see cref="ILineFactory.TransformVertexPosition"/> event.
    /// </summary>
    public sealed class TransformVertexPositionEventArgs : EventArgs
    {
        /// <summary>
        /// Creates an instance of <see cref="TransformVertexPositionEventArgs"/>.
        /// </summary>
        /// <param name="world">The world coordinates.</param>
        /// <param name="transformed">The transformed coordinates.</param>
        public TransformVertexPositionEventArgs(CommonDataNamedLine current, GeoPoint world, GeoPoint transformed)
        {
            // Transformed starts as the value passed in, and handlers may replace it through its
            // setter; World stays read-only.
            Current = current;
            World = world;
            Transformed = transformed;
        }
        
        /// <summary>
        /// The current line under construction.
        /// </summary>
        public CommonDataNamedLine Current { get; }

        /// <summary>
        /// The cursor's world coordinates.
        /// </summary>
        public GeoPoint World { get; }

        /// <summary>
        /// Specifies the transformed cursor position. The initial value is the world coordinates, being the same as <see cref="World"/>.
        /// </summary>
        public GeoPoint Transformed { get; set; }
    }
}
