/*
 * German texts of the position selection control. The singular and plural pairs tell the single
 * chosen position apart from several marked ones, both for the apply prompt and for the message
 * when none was chosen.
 */
namespace talneRa
{
    /// <summary>
    /// Texts of the position selection control.
    /// </summary>
    internal static class Loc_IDS
    {
        public const string IDS_POSITION_DETAILS = "Positionsdetails";
        public const string IDS_APPLY_POSITIONS = "Positionen übernehmen";
        public const string IDS_SELECTED_POSITION = "Mit Klick wird die gewählte Position übernommen:";
        public const string IDS_SELECTED_POSITIONS = "Mit Klick werden die markierten Positionen übernommen:";
        public const string IDS_NOT_SELECTED_POSITION = "Es wurde keine Position gewählt.";
        public const string IDS_NOT_SELECTED_ONE_OR_MORE_POSITIONS = "Es wurde keine Position markiert.";
        public const string IDS_NOTHING_SELECTED = "Keine Auswahl";
    }
}
