namespace localization.Pavement3D
{
    /// <summary>
    /// Text table of the localisation; its texts are not part of the project, so every text is
    /// empty.
    /// </summary>
    internal static class StringTable
    {
        internal static string MSGBOX_CANCEL_NEW_PAVEMENT => string.Empty;
        internal static string MSGBOX_CHANGE_CLOSE => string.Empty;
    }
}
