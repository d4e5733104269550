namespace solsaBex
{
    /// <summary>
    /// 3D PDF export settings; the export writes them through the CPIXML options.
    /// </summary>
    public interface IPDF3DExportOptions : ICPIXMLExportOptions
    {
    }
}
