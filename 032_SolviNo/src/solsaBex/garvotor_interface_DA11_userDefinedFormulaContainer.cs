namespace solsaBex
{
    /// <summary>
    /// The user-defined formulas of a layer for the quantity take-off.
    /// </summary>
    public interface garvotor_interface_DA11_userDefinedFormulaContainer
    {
    }
}
