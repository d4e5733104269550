namespace solsaBex
{
    /// <summary>
    /// The profile line shown in the longitudinal section.
    /// </summary>
    public interface garvotor_interface_CommonDataProfileLine
    {
    }
}
