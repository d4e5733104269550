namespace caldeTec
{
    /// <summary>
    /// Icon names of the dialog buttons.
    /// </summary>
    public static class Information
    {
        public const string _Ok = "ok";

        public const string _Cancel = "abbruch";
    }
}
