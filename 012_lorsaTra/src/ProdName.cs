namespace lorsaTra
{
    /// <summary>
    /// Caption of the axis module's ribbon category, as the main window registers it.
    /// </summary>
    public static class ProdName
    {
        public const string ProductName = "Achsen";
    }
}
