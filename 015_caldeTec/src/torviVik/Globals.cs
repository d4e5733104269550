namespace torviVik
{
    /// <summary>
    /// Texts and names of the pavement build-ups. TEXT1 to TEXT4 stand for texts that the project
    /// does not hold; they stay empty.
    /// </summary>
    public static class Globals
    {
        public const string LAYERS_FOLDER = "Oberbauten";

        public const string TEXT1 = "";

        public const string TEXT2 = "";

        public const string TEXT3 = "";

        public const string TEXT4 = "";

        public const string errorOberbaudLoaded = "Fehler beim Laden des Oberbaus: ";

        public const string errorOberbaudSaved = "Fehler beim Speichern des Oberbaus: ";
    }
}
