namespace solsaBex
{
    /// <summary>
    /// Marks objects that the DWG/DXF export leaves out.
    /// </summary>
    public interface garvotor_interface_dwgdxf_NOEXPORT
    {
    }
}
