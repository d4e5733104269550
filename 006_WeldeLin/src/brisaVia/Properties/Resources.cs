namespace brisaVia.Properties
{
    /// <summary>
    /// Texts of the supply pipe module. The resource table is not part of the project, so every
    /// text is empty.
    /// </summary>
    internal static class Resources
    {
        internal static string BD_Multipit => string.Empty;
    }
}
