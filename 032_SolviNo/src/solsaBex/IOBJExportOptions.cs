namespace solsaBex
{
    /// <summary>
    /// OBJ export settings; the export writes them through the CPIXML options.
    /// </summary>
    public interface IOBJExportOptions : ICPIXMLExportOptions
    {
    }
}
