namespace solsaBex
{
    /// <summary>
    /// An installation part of the supply pipe module.
    /// </summary>
    public interface garvotor_interface_InstallationPart
    {
    }
}
