/*
 * Maps each SiegelText value to a fixed German prompt through a switch.
 */
namespace veltaNia.brilalor
{
    /// <summary>
    /// Prompts and captions of the title block editor.
    /// </summary>
    public static class StempelText
    {
        public enum SiegelText
        {
            Bearbeiten_OK,
            Zeichnen_Linie_Auswählen,
            Zeichnen_Längen_Angleichinie_auswählen,
            Zeichnen_Koordinaten_Auswählen
        }

        public static string Get(SiegelText text)
        {
            switch (text)
            {
                case SiegelText.Bearbeiten_OK:
                    return "OK";
                case SiegelText.Zeichnen_Linie_Auswählen:
                    return "Bitte eine Linie auswählen";
                case SiegelText.Zeichnen_Längen_Angleichinie_auswählen:
                    return "Bitte die Linie auswählen, an deren Länge angeglichen wird";
                // Zeichnen_Koordinaten_Auswählen has no case of its own and is handled here. So is
                // any value outside the enum, such as one cast from an int.
                default:
                    return "Bitte Koordinaten auswählen";
            }
        }
    }
}
