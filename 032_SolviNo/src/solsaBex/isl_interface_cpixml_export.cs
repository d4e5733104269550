/*
 * Declares a CPIXML export call taking a tool, a main part and options.
 */
using prirozo;

namespace solsaBex
{
    public interface isl_interface_cpixml_export
    {
        void PerformExportCPIXML(CpixmlExportTool tool, CpixmlExportTool.Part mainpart, ICPIXMLExportOptions options);
    }
}
