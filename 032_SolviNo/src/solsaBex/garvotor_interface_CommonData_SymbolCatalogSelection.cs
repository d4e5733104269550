namespace solsaBex
{
    /// <summary>
    /// A symbol catalogue picked by the user; the CAD module casts it to its selection class.
    /// </summary>
    public interface garvotor_interface_CommonData_SymbolCatalogSelection
    {
    }
}
