namespace elleRix.Geometry
{
    /// <summary>
    /// An imported item that is drawn on a named layer.
    /// </summary>
    public interface ILayer
    {
        /// <summary>
        /// Name of the layer.
        /// </summary>
        string Layer { get; }
    }
}
