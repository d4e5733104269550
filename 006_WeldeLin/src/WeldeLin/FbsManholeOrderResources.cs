namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class FbsManholeOrderResources
    {
        public static readonly string PipeConnectionType = string.Empty;
    }
}
