namespace brisaVia
{
    /// <summary>
    /// Messages of the multi-utility trench. The resource table is not part of the project, so
    /// every text is empty.
    /// </summary>
    public static class multiMessages
    {
        public static string NOT_ADDED_OVERLAPPING => string.Empty;
    }
}
