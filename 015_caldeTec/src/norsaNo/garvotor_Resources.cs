namespace norsaNo
{
    /// <summary>
    /// Icon names of the build-up dialogs.
    /// </summary>
    public static class garvotor_Resources
    {
        public static class IconImages
        {
            public const string Row_x32_green = "Row_x32_green";
        }
    }
}
