namespace garvotor_L10N
{
    /// <summary>
    /// Localised texts by number. The text table is not part of the project, so every text is
    /// empty.
    /// </summary>
    public static class Ln
    {
        public static string Text(int id, string marker)
        {
            return string.Empty;
        }
    }
}
