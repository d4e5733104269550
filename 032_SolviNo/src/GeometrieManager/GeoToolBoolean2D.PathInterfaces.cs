namespace GeometrieManager
{
    public partial class GeoToolBoolean2D
    {
        /// <summary>
        /// Marks the parts a cut path is built from: vertices, connections and curve segments.
        /// </summary>
        public interface GeometricalPathBase
        {
        }

        /// <summary>
        /// Marks a piece of a cut curve between two parameters.
        /// </summary>
        public interface GeometricalSegment
        {
        }
    }
}
