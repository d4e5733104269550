namespace telnoVex
{
    /// <summary>
    /// Texts of the symbol import question (user or shared catalogue).
    /// </summary>
    internal static class Res
    {
        internal static class mod801BlatteditorRes
        {
            public const string DwgDlt_Message0 = "Sollen die Symbole in den Benutzerkatalog importiert werden?";
            public const string DwgDlt_Message1 = "Sonst werden sie in den gemeinsamen Katalog importiert.";
            public const string DwgDlt_Message2 = "Symbolimport";
        }
    }
}
