namespace solsaBex
{
    /// <summary>
    /// A block definition of the CAD data.
    /// </summary>
    public interface garvotor_interface_cadDataBlockDefinitionBase
    {
    }
}
