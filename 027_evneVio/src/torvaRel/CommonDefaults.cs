namespace torvaRel
{
    /// <summary>
    /// Default values of stored data older than the field that holds them.
    /// </summary>
    public static class CommonDefaults
    {
        /// <summary>
        /// Text height in metres, as CommonDataNamedLine uses it.
        /// </summary>
        public const double _Default_txtSize = 0.25;
    }
}
