namespace briraVik.bridaVik
{
    /// <summary>
    /// Text tables of the DGM module. The tables are not part of the project: a text is the one
    /// handed in (empty for the captions of bsd_TextTablesIDs).
    /// </summary>
    internal static class TextConstants
    {
        internal static class std_Strings
        {
            internal static string getString(string id)
            {
                return id ?? string.Empty;
            }
        }
    }
}
