namespace bridaVik
{
    /// <summary>
    /// Message texts by template. The language table is not part of the project, so every text is
    /// empty.
    /// </summary>
    public static class Language
    {
        public static class Template
        {
            public static readonly string garvotorMessage_Info = string.Empty;
        }
    }
}
