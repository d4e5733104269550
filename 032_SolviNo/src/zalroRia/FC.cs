namespace zalroRia
{
    /// <summary>
    /// Keys of the translated texts that LanguageSelector gives.
    /// </summary>
    public static class FC
    {
        public static class Old
        {
            public static class garvotor
            {
                public static class prompt
                {
                    public const string inconsistent_pointlists = "Old.garvotor.prompt.inconsistent_pointlists";
                }
            }
        }
    }
}
