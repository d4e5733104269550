namespace StringEncoding
{
    /// <summary>
    /// Encoded string store of the site-scheduling dialogs. Its string table is not part of the
    /// project and is not decoded: every entry is empty text.
    /// </summary>
    public static class EncodedStrings
    {
        public static string Get(int id)
        {
            return string.Empty;
        }
    }
}
