namespace BELVOLIO.Datenhaltung
{
    /// <summary>
    /// File names of the configuration. Each value is the name the constant stands for.
    /// </summary>
    internal static class DATAFILENAMES
    {
        internal const string TAB_CONFIG = "TAB_CONFIG.xml";
    }
}
