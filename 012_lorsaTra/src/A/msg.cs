namespace A
{
    /// <summary>
    /// The hidden message store that msg.mNNN names is not part of the project, so each entry
    /// gives empty text.
    /// </summary>
    internal static class msg
    {
        internal static string m643 => string.Empty;
        internal static string m644 => string.Empty;
    }
}
