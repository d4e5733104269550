namespace zendaZa
{
    /// <summary>
    /// Texts of the new segment command.
    /// </summary>
    public static class FormNewSegment
    {
        /// <summary>
        /// Prompt for picking the guide line along which segments are placed.
        /// </summary>
        public const string NAME_SEGMENT_GUIDELINE = "Auswahl der Leitlinie für die Segmente";
    }
}
