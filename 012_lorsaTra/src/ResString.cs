namespace lorsaTra
{
    /// <summary>
    /// Numbered text table of the volume functions; its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class ResString
    {
        internal static string _2DGanzzahligAb => string.Empty;
        internal static string _2DGanzzahligAuf => string.Empty;
        internal static string _ErrorListStandard_VolumeObjects => string.Empty;
        internal static string _FormulaCorrect => string.Empty;
        internal static string _TransferComponentDataChanges1 => string.Empty;
        internal static string _TransferComponentDataChanges2 => string.Empty;
    }
}
