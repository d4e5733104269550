namespace BELVOLIO.Language.Properties
{
    /// <summary>
    /// Texts of the language resources. The resource table is not part of the project, so every
    /// text is empty.
    /// </summary>
    internal static class Resources
    {
        internal static string Standard { get { return string.Empty; } }
        internal static string mExportNotPossible { get { return string.Empty; } }
        internal static string tChooseREBExport { get { return string.Empty; } }
        internal static string tSaveREBExportSelection { get { return string.Empty; } }
        internal static string tTemporaryLicenceRestricted { get { return string.Empty; } }
    }
}
