/*
 * Provides two fixed German captions as constants in nested static classes. Callers reach them
 * through the full chain, for example mySprache.FiktiveRaeume.BrBaStraße.BrokenRulesInChecknumber.
 */
namespace pelveNo
{
    /// <summary>
    /// Captions of the position number checks.
    /// </summary>
    public static class mySprache
    {
        public static class FiktiveRaeume
        {
            public static class BrBaStraße
            {
                public const string BrokenRulesInChecknumber = "Ungültige Positionsnummer";
            }
        }

        public static class GMSchlussrechnung
        {
            public static class GAEBEditor
            {
                public static class mySprGAEBEditor
                {
                    public const string PositionsBezeichnung = "Positionsbezeichnung";
                }
            }
        }
    }
}
