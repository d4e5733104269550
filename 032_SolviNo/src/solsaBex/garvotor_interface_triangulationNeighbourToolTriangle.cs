namespace solsaBex
{
    /// <summary>
    /// A neighbour triangle; the embedded tools cast it to TriangulationNeighbourTool.NeighbourTriangle.
    /// </summary>
    public interface garvotor_interface_triangulationNeighbourToolTriangle
    {
    }
}
