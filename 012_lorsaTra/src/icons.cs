namespace lorsaTra
{
    /// <summary>
    /// Names of the icons of the point import assistant, handed to
    /// garvotor_Imagemanagement.Management.GetImage.
    /// </summary>
    internal static class icons
    {
        internal const string action_cancel = "action_cancel.png";
        internal const string check_all = "check_all.png";
        internal const string importieren = "importieren.png";
        internal const string refresh = "refresh.png";
    }
}
