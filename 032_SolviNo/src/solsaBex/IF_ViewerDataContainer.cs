namespace solsaBex
{
    /// <summary>
    /// The data handed to the external 3D viewer; the project management casts it to lorlaZa.ViewerDataContainer.
    /// </summary>
    public interface IF_ViewerDataContainer
    {
    }
}
