namespace braleVex.Properties
{
    /// <summary>
    /// Images and image names of the braleVex windows. The resource table is not part of the
    /// project: the names are empty (the image service answers with its blank placeholder) and
    /// the images are blank placeholders.
    /// </summary>
    internal static class Resources
    {
        internal static string Icon_Culvert => string.Empty;
        internal static string Icon_Class_ok => string.Empty;
        internal static string del => string.Empty;
        internal static string step_but => string.Empty;
        internal static string cancel_4 => string.Empty;
        internal static System.Drawing.Bitmap ok => new System.Drawing.Bitmap(1, 1);
    }
}
