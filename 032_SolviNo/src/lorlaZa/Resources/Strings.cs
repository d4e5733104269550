namespace lorlaZa.Resources
{
    /// <summary>
    /// Texts of the graphic's print messages.
    /// </summary>
    public static class Strings
    {
        public const string IDS_PLANERSTELLUNGWIRDVORBEREITET = "Planerstellung wird vorbereitet ...";
        public const string IDS_TEMPORARY_DIRECTORY_FILESIZE_TO_BIG = "Die Dateien im temporären Plotverzeichnis sind zusammen größer als 1 GB. Soll das Verzeichnis geöffnet werden?";
        public const string IDS_TEMPORARY_DIRECTORY_FILESIZE_TO_BIG_TITLE = "Temporäres Plotverzeichnis";
    }
}
