namespace lorsaTra.Basics
{
    /// <summary>
    /// Resource texts of the base screens under the obfuscator's names. The resource table is not
    /// part of the project, so every text is empty.
    /// </summary>
    internal static class Resources
    {
        internal static string _a341 => string.Empty;
        internal static string _a4751 => string.Empty;
    }
}
