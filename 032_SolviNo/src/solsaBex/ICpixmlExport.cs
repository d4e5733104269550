/*
 * Generic export entry that writes into a CpixmlExportTool under a main part, with options typed
 * to any ICPIXMLExportOptions subtype.
 */
namespace solsaBex
{
    public interface ICpixmlExport<TOptions> where TOptions : ICPIXMLExportOptions
    {
        void PerformExportCPIXML(prirozo.CpixmlExportTool tool, prirozo.CpixmlExportTool.Part mainpart, TOptions options);
    }
}
