namespace sytaTec
{
    /// <summary>
    /// Element names of a GAEB DA XML file that the import looks for.
    /// </summary>
    public static class GARVOTOR_Resources
    {
        public static class IGAEBText
        {
            public const string Item = "Item";
            // The element whose BoQBody child holds the categories and items.
            public const string BoQBody = "BoQ";
            public const string Description = "Description";
        }
    }
}
