namespace lorsaTra.easyCAD
{
    /// <summary>
    /// Names of the icons of the slope hatching panel, handed to
    /// garvotor_Imagemanagement.Management.GetImage. The icon files are not part of the project;
    /// the names follow the constants' own names.
    /// </summary>
    internal static class Constants
    {
        internal const string C_IM_IMAGENAME = "C_IM_IMAGENAME";
        internal const string C_IM_IMAGENAME24 = "C_IM_IMAGENAME24";
    }
}
