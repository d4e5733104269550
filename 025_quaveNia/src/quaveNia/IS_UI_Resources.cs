namespace quaveNia
{
    /// <summary>
    /// Icon names of the point construction panels.
    /// </summary>
    internal static class IS_UI_Resources
    {
        internal const string PrismRQ48x48_32 = "PrismRQ48x48_32";
    }
}
