namespace pelveNo
{
    /// <summary>
    /// Keys of general captions for sh_Text.
    /// </summary>
    public static class uitexts
    {
        public const string error = "Fehler";
    }
}
