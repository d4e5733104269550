namespace solsaBex
{
    /// <summary>
    /// The calculation data of a triangulation; callers cast it to TriangulationNeighbourTool.
    /// </summary>
    public interface garvotor_interface_triangulationNeighbourTool
    {
    }
}
