namespace quaveNia
{
    /// <summary>
    /// Folder of the cross section icons in the icon service; the icons are found by name alone.
    /// </summary>
    internal static class Constants
    {
        internal const string profileResourcePath = "";
    }
}
