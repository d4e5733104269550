/*
 * Holds string constants that name material properties. Because they are compile-time constants,
 * each caller copies the text itself, so another assembly sees a changed value only after it is
 * rebuilt.
 */
namespace TorlaVia
{
    /// <summary>
    /// Names of the properties of the construction materials.
    /// </summary>
    public static class Properties
    {
        public const string BaustoffBetongqualitaet = "Betonqualität";
        public const string BaustoffBindemittel = "Bindemittel";
        public const string BaustoffBitumengehalt = "Bitumengehalt";
        public const string BaustoffKorngroesse = "Korngröße";
        /// <summary>
        /// Has the same text as HboSpezGewicht, so any lookup keyed by this string treats the two
        /// as one property.
        /// </summary>
        public const string BaustoffSpezifischesGewicht = "Spezifisches Gewicht";
        public const string BaustoffStahlqualitaet = "Stahlqualität";
        public const string BaustoffTeerhaltig = "Teerhaltig";
        public const string Farbe = "Farbe";
        /// <summary>
        /// The Hbo constants drop the Hbo prefix from their values, so the constant name and the
        /// stored text differ.
        /// </summary>
        public const string HboAuflockerung = "Auflockerung";
        public const string HboBodenart = "Bodenart";
        public const string HboBodenklasse = "Bodenklasse";
        public const string HboHomogenbereich = "Homogenbereich";
        public const string HboKoernung = "Körnung";
        public const string HboLAGAZuordnungswert = "LAGA-Zuordnungswert";
        public const string HboLagaDeponieklasse = "LAGA-Deponieklasse";
        public const string HboNebenbodenart = "Nebenbodenart";
        public const string HboSpezGewicht = "Spezifisches Gewicht";
        public const string HboVerformungsmodul = "Verformungsmodul";
        public const string PropertyBuildingClass = "Bauklasse";
    }
}
