namespace solsaBex
{
    /// <summary>
    /// A block reference of the CAD data.
    /// </summary>
    public interface garvotor_interface_cadDataBlockReferenceBase
    {
    }
}
