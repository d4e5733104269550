/*
 * German caption and message texts of the project administration. Being const, their values are
 * copied into calling assemblies at compile time, so a changed text only shows after those callers
 * are rebuilt.
 */
namespace caltaBex
{
    /// <summary>
    /// Texte der Meldungen der Projektverwaltung.
    /// </summary>
    public static class BaseModuleText
    {
        public const string Error = "Fehler";
        public const string Information = "Information";
        public const string Message = "Meldung";
        public const string NoData = "Keine Daten vorhanden.";
        public const string ProjectDataIsValid = "Die Projektdaten sind gültig.";
    }
}
