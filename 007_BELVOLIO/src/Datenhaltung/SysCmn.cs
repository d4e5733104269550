namespace BELVOLIO.Datenhaltung
{
    /// <summary>
    /// Message table of the program, by number. The table is not part of the project, so every
    /// message is empty.
    /// </summary>
    internal static class SysCmn
    {
        internal static class Language
        {
            internal static string getMessage(int id)
            {
                return string.Empty;
            }
        }
    }
}
