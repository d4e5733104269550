namespace localization.Bauteile3D.xCtrlPavement3D
{
    /// <summary>
    /// Text table of the localisation; its texts are not part of the project, so every text is
    /// empty.
    /// </summary>
    internal static class StringTable
    {
        internal static string CHOOSE_LAYERDEF => string.Empty;
        internal static string DEFAULT_NAME => string.Empty;
        internal static string NO_BORDER_CHOOSE => string.Empty;
    }
}
