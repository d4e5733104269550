/*
 * Holds named static read-only texts that the rest of the project reads by field name. Each field
 * is set once during type initialisation and cannot be reassigned afterwards.
 */
namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class SystemTexte
    {
        /// <summary>
        /// All fields share one pattern: `static readonly`, so every reader sees the same instance,
        /// and nothing outside the type initialiser can change a field. A new text is added by
        /// declaring another field in the same form.
        /// </summary>
        public static readonly string Amount = string.Empty;
        public static readonly string Anzahl = string.Empty;
        public static readonly string Ending = string.Empty;
        public static readonly string Equation = string.Empty;
        public static readonly string Hoehe = string.Empty;
        public static readonly string Laenge = string.Empty;
        public static readonly string ManholeStepDepthTitle = string.Empty;
        public static readonly string Mass = string.Empty;
        public static readonly string Name = string.Empty;
        public static readonly string OrderNo = string.Empty;
        public static readonly string Pressure = string.Empty;
        public static readonly string PriceComposition = string.Empty;
        public static readonly string SystemPartMenge = string.Empty;
        public static readonly string ThemaBezeichnung = string.Empty;
        public static readonly string ThemaLaufende_Nr = string.Empty;
        public static readonly string Unit = string.Empty;
        public static readonly string buildingCost = string.Empty;
        public static readonly string defBUK = string.Empty;
        public static readonly string dependentCosts = string.Empty;
        public static readonly string innerDiameter = string.Empty;
        public static readonly string materialCost = string.Empty;
        public static readonly string outerDiameter = string.Empty;
        public static readonly string pipeeu = string.Empty;
        public static readonly string roughness = string.Empty;
        public static readonly string sanitaryName = string.Empty;
        public static readonly string typde = string.Empty;
        public static readonly string typen = string.Empty;
    }
}
