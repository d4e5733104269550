namespace torviVik
{
    /// <summary>
    /// Icon names of the pavement build-up nodes.
    /// </summary>
    public static class _Resources
    {
        public static class S
        {
            public const string Oberbauten_32 = "Oberbauten_32";
        }
    }
}
