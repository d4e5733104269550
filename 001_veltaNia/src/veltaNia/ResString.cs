namespace veltaNia
{
    /// <summary>
    /// Captions of the web service pickers.
    /// </summary>
    public static class ResString
    {
        public const string str_error = "Fehler";
        public const string str_wariningDataLoaded = "Daten werden geladen";
        public const string str_PleaseWait = "Bitte warten";
    }
}
