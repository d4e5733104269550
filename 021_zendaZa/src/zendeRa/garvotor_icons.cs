namespace garvotor_icons
{
    /// <summary>
    /// Names of the icons in the icon library, as read by Management.GetImage.
    /// </summary>
    public static class garvotor_icons
    {
        public const string cubusShape_3D_16x16x32 = "cubusShape_3D_16x16x32";
        public const string Triangle_Black_16x16x32 = "Triangle_Black_16x16x32";
    }
}
