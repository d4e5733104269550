namespace ISL_TypenlisteAdministration
{
    /// <summary>
    /// Texts of the volume viewer. Their string table is not part of the project: each text is empty.
    /// </summary>
    internal static class ViewerResources
    {
        internal static string Debug => string.Empty;
        internal static string DuplicateVolumeGUIDs => string.Empty;
        internal static string PreviousGuid => string.Empty;
        internal static string StorageCorrupted => string.Empty;
        internal static string StorageCorruptedRecoverSuccess => string.Empty;
        internal static string UnkownInconsistencyText => string.Empty;
        internal static string UnrecoverableStorageCorruption => string.Empty;
    }
}
