namespace solsaBex
{
    /// <summary>
    /// The read DWG/DXF database handed to the modules for import.
    /// </summary>
    public interface garvotor_interface_dwgdxf_databaseServices
    {
    }
}
