namespace lorsaTra.easyCAD
{
    /// <summary>
    /// Prompt texts of the graphic input by key. The message table is not part of the project, so
    /// every key gives an empty text.
    /// </summary>
    internal static class garvotorMessageKonstanten
    {
        internal enum eKeys
        {
            Model_Graphic_input_Request_Rectangle_StartPunkt,
            Model_Graphic_input_Request_Rectangle_RPunktX,
            Model_Graphic_input_Request_Rectangle_EckeMitUebernahme,
            Model_Graphic_input_Request_Rectangle_Fehler
        }

        internal static string GetValue(eKeys key)
        {
            return string.Empty;
        }
    }
}
