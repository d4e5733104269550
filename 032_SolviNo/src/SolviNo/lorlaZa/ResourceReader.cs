using System.Collections.Generic;

namespace solvino.lorlaZa
{
    /// <summary>
    /// Message texts by key for the horizon colour settings; an unknown key is returned as it is.
    /// </summary>
    public static class ResourceReader
    {
        private static readonly Dictionary<string, string> Texts = new Dictionary<string, string>
        {
            { "HorizonColorHandling_error_loading_horizoncolormanager", "Fehler beim Laden der Höhenfarben: " },
            { "HorizonColorHandling_Interval_cant_start_in_range", "Das Intervall darf nicht in einem bereits definierten Bereich beginnen." },
            { "HorizonColorHandling_End_cant_start_in_range", "Das Intervall darf nicht in einem bereits definierten Bereich enden." },
        };

        public static string getString(string key)
        {
            return Texts.TryGetValue(key, out string text) ? text : key;
        }
    }
}
