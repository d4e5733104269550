namespace zendaZa
{
    /// <summary>
    /// Texts of the messages that the coordinate system assistant shows.
    /// </summary>
    public static class MessageTransmitTools
    {
        /// <summary>
        /// Text store of the message variants: gives a text by its number. The text table is not
        /// part of the project, so every lookup gives an empty string.
        /// </summary>
        public static class TextvarianteLocalizer
        {
            public static string Translate(int id)
            {
                return string.Empty;
            }
        }

        public static class Strings
        {
            public const string UnGereimtheit = "Ungereimtheit";
        }
    }
}
