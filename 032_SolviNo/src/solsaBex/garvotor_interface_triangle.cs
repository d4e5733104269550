namespace solsaBex
{
    /// <summary>
    /// A triangle of a terrain model; callers cast it to valtenia.VectorGeometry.Triangle.
    /// </summary>
    public interface garvotor_interface_triangle
    {
    }
}
