namespace norsaNo
{
    /// <summary>
    /// Icon names of the dialog buttons.
    /// </summary>
    public static class ServicesIcons
    {
        public const string ok24x24 = "ok24x24";
    }
}
