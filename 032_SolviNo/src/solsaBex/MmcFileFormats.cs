/*
 * Output file format picked through IMmcExportOptions.Format.
 */
namespace solsaBex
{
    public enum MmcFileFormats
    {
        CPIXML = 0,
        IFC = 1,
    }
}
