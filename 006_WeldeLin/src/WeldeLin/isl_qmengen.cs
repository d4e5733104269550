namespace WeldeLin
{
    /// <summary> Begriff für alle Abschnitte der Entwässerungssystem.<br/> 
    /// d.h.: Haltungen | Schächte | Anschlüsse
    /// </summary>
    public enum sewerObjectType
    {
        /// <summary>
        /// Alle Schächte
        /// </summary>
        Schacht,
        /// <summary>
        /// Alle Haltungen
        /// </summary>
        Haltung,
        /// <summary>
        /// Alle Anschlüsse
        /// </summary>
        Anschluss,
        /// <summary>
        /// Schachtanschlüsse am Schacht
        /// </summary>
        SchachtAnschluss,
        /// <summary>
        /// Schichten
        /// </summary>
        Schichten
    }

    /// <summary>
    /// Getrennte Masse ausserhalb der Schachtgeometrie, 
    /// wie bei Vortrieb notwendig.
    /// </summary>
    public enum rectMassType
    {
        /// <summary>
        /// Alle extrea auszuhebemden Masse.
        /// </summary>
        extraCut,
        /// <summary>
        /// Alle extra einzubauenden Masse.
        /// </summary>
        extraFill,
        /// <summary>
        /// Alle Masse des rechteckigen Auflagers.
        /// </summary>
        support
    }
}
