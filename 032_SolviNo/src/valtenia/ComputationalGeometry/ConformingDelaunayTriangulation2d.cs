using System;

namespace valtenia.ComputationalGeometry
{
    /// <summary>
    /// Delaunay triangulation that is refined step by step; the program names only the data of its
    /// iteration step event.
    /// </summary>
    public class ConformingDelaunayTriangulation2d : DelaunayTriangulation2d
    {
        /// <summary>
        /// Data of an iteration step event.
        /// </summary>
        public class IterationStepEventArgs : EventArgs
        {
        }
    }
}
