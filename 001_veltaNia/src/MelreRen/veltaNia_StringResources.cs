/*
 * Holds fixed German display names for hatch patterns as compile-time constants. The value of each
 * one is copied into the calling code at build time, so a changed text only reaches callers that
 * are rebuilt.
 */
namespace MelreRen
{
    /// <summary>
    /// Names of the hatch patterns in the surface style editor.
    /// </summary>
    public static class veltaNia_StringResources
    {
        /// <summary>
        /// The percent entries name a pattern by a percentage followed by a space and a percent
        /// sign. They are ordered by constant name, not by value. StringMuser_80_Prozent therefore
        /// comes before every StringMuster name, and 5 % sits between 50 % and 60 %.
        /// </summary>
        public const string StringMuser_80_Prozent = "80 %";
        public const string StringMuster_10_Prozent = "10 %";
        public const string StringMuster_20_Prozent = "20 %";
        public const string StringMuster_25_Prozent = "25 %";
        public const string StringMuster_30_Prozent = "30 %";
        public const string StringMuster_40_Prozent = "40 %";
        public const string StringMuster_50_Prozent = "50 %";
        public const string StringMuster_5_Prozent = "5 %";
        public const string StringMuster_60_Prozent = "60 %";
        public const string StringMuster_70_Prozent = "70 %";
        public const string StringMuster_75_Prozent = "75 %";
        public const string StringMuster_90_Prozent = "90 %";
        /// <summary>
        /// From here on the values describe direction and weight. Fallend and steigend are the two
        /// diagonals, and Senkrecht and Waagerecht are vertical and horizontal. Breit, Dunkel,
        /// Hell, Schmal and Gestrichelt are variants of these.
        /// </summary>
        public const string StringMuster_Breit_Diagonal_fallend = "Breit Diagonal fallend";
        public const string StringMuster_Breit_Diagonal_steigend = "Breit Diagonal steigend";
        public const string StringMuster_Diagonal_fallend = "Diagonal fallend";
        public const string StringMuster_Diagonal_steigend = "Diagonal steigend";
        public const string StringMuster_Diagonale_Vermauerung = "Diagonale Vermauerung";
        public const string StringMuster_Diagonales_Kreuz = "Diagonales Kreuz";
        public const string StringMuster_Diamant = "Diamant";
        public const string StringMuster_Dunkel_Diagonal_fallend = "Dunkel Diagonal fallend";
        public const string StringMuster_Dunkel_Diagonal_steigend = "Dunkel Diagonal steigend";
        public const string StringMuster_Dunkel_Senkrecht = "Dunkel Senkrecht";
        public const string StringMuster_Dunkel_Waagerecht = "Dunkel Waagerecht";
        public const string StringMuster_Gatter = "Gatter";
        public const string StringMuster_Gestrichelt_Diagonal_fallend = "Gestrichelt Diagonal fallend";
        public const string StringMuster_Gestrichelt_Diagonal_steigend = "Gestrichelt Diagonal steigend";
        public const string StringMuster_Gestrichelt_Senkrecht = "Gestrichelt Senkrecht";
        public const string StringMuster_Gestrichelt_Waagerecht = "Gestrichelt Waagerecht";
        /// <summary>
        /// Each value is its constant name without the StringMuster_ prefix, with underscores
        /// turned into spaces. For example, StringMuster_Gross_Konfetti gives Gross Konfetti.
        /// </summary>
        public const string StringMuster_Gross_Konfetti = "Gross Konfetti";
        public const string StringMuster_Gross_kariert = "Gross kariert";
        public const string StringMuster_Hackmuster = "Hackmuster";
        public const string StringMuster_Hell_Diagonal_fallend = "Hell Diagonal fallend";
        public const string StringMuster_Hell_Diagonal_steigend = "Hell Diagonal steigend";
        public const string StringMuster_Hell_Senkrecht = "Hell Senkrecht";
        public const string StringMuster_Hell_Waagerecht = "Hell Waagerecht";
        public const string StringMuster_Klein_Konfetti = "Klein Konfetti";
        public const string StringMuster_Klein_Raster = "Klein Raster";
        public const string StringMuster_Klein_kariert = "Klein kariert";
        public const string StringMuster_Kreuz = "Kreuz";
        public const string StringMuster_Kugel = "Kugel";
        public const string StringMuster_Plaid = "Plaid";
        public const string StringMuster_Punktierte_Raute = "Punktierte Raute";
        public const string StringMuster_Punktiertes_Raster = "Punktiertes Raster";
        public const string StringMuster_Schmal_Senkrecht = "Schmal Senkrecht";
        public const string StringMuster_Schmal_Waagerecht = "Schmal Waagerecht";
        public const string StringMuster_Senkrecht = "Senkrecht";
        public const string StringMuster_Trapez = "Trapez";
        public const string StringMuster_Waagerecht = "Waagerecht";
        public const string StringMuster_Waagerechte_Vermauerung = "Waagerechte Vermauerung";
        public const string StringMuster_Wellig = "Wellig";
        public const string StringMuster_Zick_Zack = "Zick Zack";
        /// <summary>
        /// The two lower-case constants come after all upper-case ones, because ordinal order
        /// places lower-case letters last. Their values keep the lower case as well.
        /// </summary>
        public const string StringMuster_ausgef_Diamant = "ausgef Diamant";
        public const string StringMuster_kreuz_schraffur = "kreuz schraffur";
    }
}
