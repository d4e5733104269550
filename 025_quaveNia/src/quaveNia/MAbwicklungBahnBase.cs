namespace quaveNia
{
    /// <summary>
    /// Folder, beside the cross section file, that keeps the dated backups of overwritten files.
    /// </summary>
    internal static class MAbwicklungBahnBase
    {
        internal const string c_DirectoryA3DBackup = @"\A3DBackup";
    }
}
