/*
 * Declares a single bool-returning check for DWG/DXF export.
 */
namespace solsaBex
{
    public interface isl_interface_dwgdxf_CHECKEXPORT
    {
        bool IF_DwgDxf_CheckPerformExport();
    }
}
