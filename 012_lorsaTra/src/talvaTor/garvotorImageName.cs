namespace talvaTor
{
    /// <summary>
    /// Names of the icons of the macro panels, handed to garvotor_Imagemanagement.Management.GetImage.
    /// The icon files are not part of the project; the names follow the icons' own names.
    /// </summary>
    internal static class garvotorImageName
    {
        internal static class p1
        {
            internal const string garvotor_cadItemOk24x24 = "garvotor_cadItemOk24x24";
        }
    }
}
