namespace solsaBex
{
    /// <summary>
    /// The vertex data of a point or a curve vertex.
    /// </summary>
    public interface IFGeometricVertex
    {
    }
}
