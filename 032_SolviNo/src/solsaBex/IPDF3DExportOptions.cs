namespace solsaBex
{
    /// <summary>
    /// 3D PDF export settings; the export casts them to the CPIXML options and post processor it needs.
    /// </summary>
    public interface IPDF3DExportOptions
    {
    }
}
