namespace solsaBex
{
    /// <summary>
    /// A hull of a triangulation; callers cast it to TriangulationNeighbourTool.HullData.
    /// </summary>
    public interface garvotor_interface_triangulationNeighbourToolHullData
    {
    }
}
