namespace garvotor_icons
{
    /// <summary>
    /// Names of the node icons in the icon library, as read by Management.GetImage.
    /// </summary>
    public static class AllIcons
    {
        public const string LayerIcon = "LayerIcon";
    }
}
