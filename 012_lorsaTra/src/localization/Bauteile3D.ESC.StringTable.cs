namespace localization.Bauteile3D.ESC
{
    /// <summary>
    /// Text table of the localisation; its texts are not part of the project, so every text is
    /// empty.
    /// </summary>
    internal static class StringTable
    {
        internal static string ERROR_CAPTION_MISSED => string.Empty;
    }
}
