namespace WeldeLin
{

    /// <summary>
    /// Auswahl des Einschneidens aus bestimmten Schichten
    /// </summary>
    public enum cutOrFill
    {
        /// <summary>
        /// Aus den Erdschichten schneiden
        /// </summary>
        Aushub,
        /// <summary>
        /// Aus den Einbauschichten schneiden
        /// </summary>
        Einbau
    }
}
