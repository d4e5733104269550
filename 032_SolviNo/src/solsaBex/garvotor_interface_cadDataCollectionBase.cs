namespace solsaBex
{
    /// <summary>
    /// A collection of CAD entities.
    /// </summary>
    public interface garvotor_interface_cadDataCollectionBase
    {
    }
}
