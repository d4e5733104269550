namespace localization.LocalInterface
{
    /// <summary>
    /// Text table of the localisation; its texts are not part of the project, so every text is
    /// empty.
    /// </summary>
    internal static class StringTable
    {
        internal static string CALCULATING => string.Empty;
        internal static string ERROR_TITLE => string.Empty;
        internal static string INFO_TITLE => string.Empty;
        internal static string OK => string.Empty;
        internal static string REQUIRED => string.Empty;
        internal static string SAVE_BUT => string.Empty;
        internal static string WARNING_TITLE => string.Empty;
    }
}
