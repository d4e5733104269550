namespace solsaBex
{
    /// <summary>
    /// A module part of the DWG/DXF export; the export tool casts it to its module class.
    /// </summary>
    public interface garvotor_interface_dwgdxf_toolExportModule
    {
    }
}
