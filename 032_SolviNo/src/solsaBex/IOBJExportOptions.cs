namespace solsaBex
{
    /// <summary>
    /// OBJ export settings; the export casts them to the CPIXML options and post processor it needs.
    /// </summary>
    public interface IOBJExportOptions
    {
    }
}
