namespace lorsaTra
{
    /// <summary>
    /// Names of the module icons, as Management.GetImage looks them up.
    /// </summary>
    internal static class ModulIcons
    {
        internal const string Icon_121097_ModulKonstruktionFreierText30 = "Icon_121097_ModulKonstruktionFreierText30";
        internal const string Icon_121144_ModulKonstruktionFreierText23 = "Icon_121144_ModulKonstruktionFreierText23";
        internal const string Icon_4316_Speichern = "Icon_4316_Speichern";
    }
}
