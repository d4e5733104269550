namespace calvaTec.DataStructures
{
    /// <summary>
    /// Names of the CPIXML export: each name is its own key.
    /// </summary>
    public static class cpixmlExportOptionsConstants
    {
        /// <summary>
        /// Group node of objects without a group name of their own.
        /// </summary>
        public const string CpixmlNodePropertyPath = nameof(CpixmlNodePropertyPath);
    }
}
