namespace solsaBex
{
    /// <summary>
    /// A supply pipe of the supply pipe module.
    /// </summary>
    public interface garvotor_interface_SupplyPipe
    {
    }
}
