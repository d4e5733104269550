namespace norsaNo
{
    /// <summary>
    /// Icon names of the dialog buttons.
    /// </summary>
    public static class DefaultImageManamgementIcons
    {
        public const string ok = "ok";

        public const string abbruch = "abbruch";
    }
}
