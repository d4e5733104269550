namespace brisaVia
{
    /// <summary>
    /// Object type texts of the supply pipe structures.
    /// </summary>
    public static class ScSupplyObjectTypes
    {
        public const string AccessPit = "AccessPit";
    }
}
