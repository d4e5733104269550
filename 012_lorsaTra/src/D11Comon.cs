namespace lorsaTra
{
    /// <summary>
    /// Numbered text table; its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class D11Comon
    {
        internal static string _D11_02 => string.Empty;
        internal static string _D11_05 => string.Empty;
        internal static string _D11_06 => string.Empty;
    }
}
