namespace callator
{
    /// <summary>
    /// Column names of a bill of quantities row and the caption of its messages.
    /// </summary>
    public static class garvotor_staticData
    {
        public static class StaticStringFields
        {
            public const string Kurztext = "Kurztext";
            public const string Einheit = "Einheit";
            public const string garvotor_inhalt = "Aufmaß";
        }
    }
}
