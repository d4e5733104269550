/*
 * Declares three small contracts for DWG/DXF exchange. One module takes imported drawing data, one
 * export tool accepts export modules, and one source reports an object's layer name.
 */
namespace solsaBex
{
    public interface garvotor_interface_dwgdxf_tomodule
    {
        void ImportDwgDxfToModule ( garvotor_interface_dwgdxf_databaseServices importdata );
    }
    public interface garvotor_interface_dwgdxf_toolExport
    {
        /// <summary>
        /// Export modules are handed over one per call. This contract offers no way to list or
        /// remove them again.
        /// </summary>
        void AddExportModule(garvotor_interface_dwgdxf_toolExportModule module);
    }
    public interface garvotor_interface_dwgdxf_CURRENT
    {
        string IF_DwgDxf_GetObjectLayerName();
    }
}
