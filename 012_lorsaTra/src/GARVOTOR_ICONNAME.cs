namespace lorsaTra
{
    /// <summary>
    /// Names of the dock icons, as Management.GetImage looks them up.
    /// </summary>
    internal static class GARVOTOR_ICONNAME
    {
        internal const string Dock_add = "Dock_add";
        internal const string Dock_remove = "Dock_remove";
    }
}
