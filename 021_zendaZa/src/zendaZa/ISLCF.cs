namespace zendaZa
{
    /// <summary>
    /// Message texts by catalogue number, and the title of error messages.
    /// </summary>
    public static class ISLCF
    {
        /// <summary>
        /// Catalogue entry 99999: an error without an entry of its own.
        /// </summary>
        public const string CMAL_99999 = "Unbekannter Fehler";

        public const string ERROR = "Fehler";
    }
}
