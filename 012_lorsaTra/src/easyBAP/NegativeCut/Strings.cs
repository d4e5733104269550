namespace lorsaTra.easyBAP.NegativeCut
{
    /// <summary>
    /// Texts of the construction progress dialogs. Their string table is not part of the project: each text is empty.
    /// </summary>
    internal static class Strings
    {
        internal static string ListBox_DataProperty => string.Empty;
        internal static string ListBox_Instance => string.Empty;
        internal static string xctrlManageConstructionProgress_Preset_Edit_Properties_Check_Warning => string.Empty;
        internal static string xctrlManageConstructionProgress_Preset_MessageBox_Caption => string.Empty;
        internal static string xctrlManageConstructionProgress_Presets_Dialog_Title => string.Empty;
    }
}
