namespace lorsaTra
{
    /// <summary>
    /// Numbered text table; its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class TriangleCutResultText
    {
        internal static string _0010 => string.Empty;
    }
}
