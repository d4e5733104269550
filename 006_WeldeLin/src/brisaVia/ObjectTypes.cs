namespace brisaVia
{
    /// <summary>
    /// Object type texts of the supply pipe objects.
    /// </summary>
    public static class ObjectTypes
    {
        public const string Installationteil = "Installationteil";
    }
}
