using System.Collections.Generic;
using valtenia.VectorGeometry;

namespace solsaBex
{
    /// <summary>
    /// Named line of vertices that may contain arcs and may be closed.
    /// </summary>
    public interface isl_interface_commonDataNamedLine
    {
        /// <summary>
        /// Read only, so a name cannot be set through this contract.
        /// </summary>
        string Name { get; }

        bool IsClosed();

        List<isl_interface_commonDataNamedLineVertex> IF_GetVertexList();

        /// <summary>
        /// @brief creates a sequence of points from vertex list without arcs
        /// 
        /// creates the sequence assuming straight lines between points.
        /// arcs will be linearized.
        /// </summary>
        /// <param name="angle">angle for linearization for the arcs</param>
        /// <returns>the sequence of points</returns>
        /// <TestedOS>0</TestedOS>
        IReadOnlyList<Point> CreatePointSequenceWithoutArcs(double angle);
    }
}
