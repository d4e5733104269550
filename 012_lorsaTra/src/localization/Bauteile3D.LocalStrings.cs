namespace localization.Bauteile3D
{
    /// <summary>
    /// Text table of the localisation; its texts are not part of the project, so every text is
    /// empty.
    /// </summary>
    internal static class LocalStrings
    {
        internal static string CHK_ONE_GENERATE => string.Empty;
        internal static string DB_CP_CTRL_CAPTION => string.Empty;
        internal static string ORI_CHANGE_TOWARDS_TO_LG => string.Empty;
    }
}
