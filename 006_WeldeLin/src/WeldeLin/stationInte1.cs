namespace WeldeLin
{
    /// <summary>
    /// Was der Benutzer im Stationsstring möchte
    /// </summary>
    public enum varType
    {
        /// <summary>
        /// Tiefe
        /// </summary>
        tiefe,

        /// <summary>
        /// breite
        /// </summary>
        breite,

        /// <summary>
        /// normal
        /// </summary>
        normal,

        /// <summary>
        /// leer
        /// </summary>
        leer
    }

    /// <summary>
    /// Zustände eines Punktes auf der Station.
    /// </summary>
    public enum stationState
    {
        /// <summary>
        /// Noch OK
        /// </summary>
        ok,
        /// <summary>
        /// Punkt ist schon vorhanden
        /// </summary>
        existing,
        /// <summary>
        /// Punkt ist nicht im Bereich der Station
        /// </summary>
        notInRange

    }

}
