/*
 * Groups, as constants, the texts of a notice shown when no billing period exists and the keys of
 * four 16 by 16 images under strBitmaps.
 */
namespace pelveNo
{
    /// <summary>
    /// Image names and message texts of the billing period dialog.
    /// </summary>
    public static class garvotor_stringConst
    {
        public const string text_Hinweis = "Hinweis";
        public const string text_AZnichtvorhanden = "Es ist kein Abrechnungszeitraum vorhanden.";

        public static class strBitmaps
        {
            /// <summary>
            /// Each image key's value repeats its constant name.
            /// </summary>
            public const string BMP_16x16_Kalender = "BMP_16x16_Kalender";
            public const string BMP_16x16_Kalenderblatt = "BMP_16x16_Kalenderblatt";
            public const string BMP_16x16_Kalenderblatt_minus = "BMP_16x16_Kalenderblatt_minus";
            public const string BMP_16x16_Fenster_schliessen = "BMP_16x16_Fenster_schliessen";
        }
    }
}
