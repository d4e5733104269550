namespace localization.Bauteile3D.xCtrlPavement3DBreaklines
{
    /// <summary>
    /// Text table of the localisation; its texts are not part of the project, so every text is
    /// empty.
    /// </summary>
    internal static class StringTable
    {
        internal static string BORD_CHOOSE => string.Empty;
        internal static string CAL_O_K => string.Empty;
        internal static string CONTFORM_SUCHE => string.Empty;
        internal static string ERZ_VOL => string.Empty;
        internal static string FALSCH_GR => string.Empty;
        internal static string LINIE_EDITIEREN => string.Empty;
        internal static string STOP_EDITIEREN => string.Empty;
        internal static string STORE_BAUTEIL_USED => string.Empty;
    }
}
