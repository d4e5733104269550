namespace solsaBex
{
    /// <summary>
    /// A symbol picked from a catalogue; the CAD module casts it to its selection class.
    /// </summary>
    public interface garvotor_interface_CommonData_SymbolSelection
    {
    }
}
