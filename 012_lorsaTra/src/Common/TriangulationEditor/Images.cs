namespace garvotor_icons
{
    /// <summary>
    /// Keys of the icons that editor modes and the axis dialog name, as read from their image collections.
    /// </summary>
    public static class Images
    {
        public const string LineType = "LineType";

        public static class ImageIdentifiers
        {
            public const string Clean2 = "Clean2";
            public const string Intersection = "Intersection";
        }
    }
}
