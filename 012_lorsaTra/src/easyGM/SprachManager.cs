namespace lorsaTra.easyGM
{
    /// <summary>
    /// Translated captions of easyGM by number. The text table is not part of the project, so
    /// every caption is empty.
    /// </summary>
    internal static class SprachManager
    {
        internal static string GetL(int id)
        {
            return string.Empty;
        }
    }
}
