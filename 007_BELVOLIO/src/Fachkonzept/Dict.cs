namespace BELVOLIO.Fachkonzept
{
    /// <summary>
    /// Caption table of the print, by number. The table is not part of the project, so every
    /// caption is empty.
    /// </summary>
    internal static class Dict
    {
        internal static string s(int id)
        {
            return string.Empty;
        }
    }
}
