namespace garvotor_LVZuordnung_Surface
{
    /// <summary>
    /// Options of the assignment of bill-of-quantities positions.
    /// </summary>
    public class LVZuordnungOption
    {
        /// <summary>
        /// The layers of the building shell are listed after the own data.
        /// </summary>
        public bool ShowExternalRohbauData { get; set; }

        /// <summary>
        /// The preview of the focused element is shown below its positions.
        /// </summary>
        public bool ShowPreview { get; set; } = true;

        /// <summary>
        /// Caption of the element tree.
        /// </summary>
        public string ProjektDatenTitle { get; set; } = "Projektdaten";
    }
}
