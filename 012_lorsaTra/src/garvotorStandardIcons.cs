namespace lorsaTra
{
    /// <summary>
    /// Names of the standard icons, as Management.GetImage looks them up.
    /// </summary>
    internal static class garvotorStandardIcons
    {
        internal const string Zuweisung = "Zuweisung";
        internal const string cancel_Grey = "cancel_Grey";
        internal const string check = "check";
        internal const string checkBox = "checkBox";
        internal const string colorisGraphic = "colorisGraphic";
        internal const string removeAssignment = "removeAssignment";
        internal const string selectPoly = "selectPoly";
    }
}
