namespace evneVio
{
    /// <summary>
    /// Property grid categories, in the order PropertyComparer sorts them.
    /// </summary>
    public static class SysMenuFunctions
    {
        public const string Category_GEOMETRIC = "Geometrie";
        public const string Category_CONNECTION = "Verknüpfung";
        public const string Category_DIVERSE = "Diverses";
    }
}
