namespace lorsaTra
{
    /// <summary>
    /// Names of the point-construction icons, as Management.GetImage looks them up.
    /// </summary>
    internal static class ImageConstant
    {
        internal const string ADD_POINT = "ADD_POINT";
        internal const string EDIT_POINT = "EDIT_POINT";
        internal const string c_PICK_POINT = "c_PICK_POINT";
    }
}
