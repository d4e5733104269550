namespace telviRo.Properties
{
    /// <summary>
    /// Texts of the manhole parts window. The resource table is not part of the project, so every
    /// text is empty.
    /// </summary>
    internal static class Resources
    {
        internal static string comApp_Print => string.Empty;
    }
}
