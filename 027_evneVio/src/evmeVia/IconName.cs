namespace evmeVia
{
    /// <summary>
    /// Names of icons given to the icon service (Management.GetImage).
    /// </summary>
    public static class IconName
    {
        public const string SpecificGeometry = "SpecificGeometry";
    }
}
