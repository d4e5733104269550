namespace solsaBex
{
    /// <summary>
    /// A constrained triangulation; the hull casts it to its container class.
    /// </summary>
    public interface garvotor_interface_constrainedTriangulationContainer
    {
    }
}
