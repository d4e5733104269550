namespace solsaBex
{
    /// <summary>
    /// A layer definition of the CAD data.
    /// </summary>
    public interface garvotor_interface_cadDataLayerDefinition
    {
    }
}
