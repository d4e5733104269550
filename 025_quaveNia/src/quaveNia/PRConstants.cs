namespace quaveNia
{
    /// <summary>
    /// Icon names used by the export dialogs.
    /// </summary>
    internal static class PRConstants
    {
        internal static class Icons
        {
            internal enum IconNames { ok, failed }
        }
    }
}
