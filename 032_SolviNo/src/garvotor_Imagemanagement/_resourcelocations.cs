namespace garvotor_Imagemanagement
{
    /// <summary>
    /// Folders of the icon resources by size, as prefixes of the icon names given to the icon service.
    /// </summary>
    public static class _resourcelocations
    {
        public const string imagepath_48 = "48x48.";
    }
}
