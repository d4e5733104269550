namespace WeldeLin
{
    /// <summary>
    /// Enum-Werte zur Typisierung des Schachtualisierung!
    /// </summary>
    public enum holeType
    {
        /// <summary>
        /// Für Schachtwerte.
        /// </summary>
        Schacht,
        /// <summary>
        /// Für Deckelwerte.
        /// </summary>
        Deckel,
        Boden
    }
}
