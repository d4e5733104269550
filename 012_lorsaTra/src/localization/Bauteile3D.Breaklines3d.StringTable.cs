namespace localization.Bauteile3D.Breaklines3d
{
    /// <summary>
    /// Text table of the localisation; its texts are not part of the project, so every text is
    /// empty.
    /// </summary>
    internal static class StringTable
    {
        internal static string DB_APP_FILTER => string.Empty;
    }
}
