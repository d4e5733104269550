/*
 * Holds shared log property names and values; Kategorie's value is the text of its own name.
 */
namespace ralvelin
{
    public static class LogProperties
    {
        public static readonly string Kategorie = nameof(Kategorie);
        public static readonly string Licensing = "Lizensierung";
        public static readonly string Projektverwaltung = "Projektverwaltung";

    }
}
