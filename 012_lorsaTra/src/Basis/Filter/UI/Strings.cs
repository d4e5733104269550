namespace lorsaTra.Basis.Filter.UI
{
    /// <summary>
    /// Texts of the filter grid. Their string table is not part of the project: each text is empty.
    /// </summary>
    internal static class Strings
    {
        internal static string ColumnNameManagedProperty => string.Empty;
        internal static string ErrorMessageGuidColumnWithoutName => string.Empty;
        internal static string ErrorMessageNoSuchProperty => string.Empty;
        internal static string ErrorMessageNotNull => string.Empty;
        internal static string ErrorMessageOnlyColumns => string.Empty;
        internal static string ErrorMessageOnlySelectionMode => string.Empty;
        internal static string ErrorMessageUnsupportedEditType => string.Empty;
    }
}
