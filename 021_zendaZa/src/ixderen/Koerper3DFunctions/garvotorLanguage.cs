/*
 * Maps a TE key to its fixed German text for creating volumes from macros; the switch is the only
 * lookup, so each new key needs its own case here.
 */
namespace ixderen.Koerper3DFunctions
{
    /// <summary>
    /// Texts of the volume creation from macros, by key.
    /// </summary>
    public static class garvotorLanguage
    {
        public static string garvotor_TableEditor(TE key)
        {
            switch (key)
            {
                case TE.ADMINISTRATION:
                    return "Verwaltung";
                case TE.CREATE_VOLUME:
                    return "Volumenkörper werden erzeugt";
                case TE.ERROR_MAKRO_PART_COUNT:
                    return "Das Makro enthält keine Teilflächen.";
                case TE.ERROR_MAKRO_PART_COUNT_TITLE:
                    return "Makro ohne Teilflächen";
                case TE.NO_TRIANGLE_FOR_LEISTE:
                    return "Es konnten keine Dreiecke erzeugt werden für: ";
                // A key without a case gives string.Empty instead of throwing, so a missing text
                // appears as a blank caption or message.
                default:
                    return string.Empty;
            }
        }
    }
}
