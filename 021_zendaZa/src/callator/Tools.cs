/*
 * Fixed German texts that are joined into the comment lines of the DA11 quantity lists.
 */
namespace callator
{
    /// <summary>
    /// Texts written into the comment lines of the DA11 quantity lists.
    /// </summary>
    public static class Tools
    {
        public const string TOTAL_VALUE_OF = "Gesamtwert von";
        public const string NOPOS = "Keine Position zugeordnet";
        public const string NO_PHYSICAL_CALCULATION = "Keine physikalische Berechnung möglich";
        public const string LATER_SURFACE_OF = "Mantelfläche von";
        public const string EXPORT_COMMENT_TEXT = "Objekt";
        public const string GETGREATER_SMALLER = "Differenz größer/kleiner";
        /// <summary>
        /// The spaces on both sides let this text sit between an object text and a position number
        /// without adding separators.
        /// </summary>
        public const string POS_REFERENCE = " Pos. ";
        public const string BOW_LIST = "Bogenliste";
        /// <summary>
        /// Like SEE_LV_POS_NUM, this ends in a space so that a number can be appended directly.
        /// </summary>
        public const string BOW_RADIUS = "Radius ";
        public const string SEE_LV_POS_NUM = "siehe ";
    }
}
