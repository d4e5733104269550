namespace WeldeLin
{
    /// <summary>
    /// Diese Gründe können zu einer Unterteilung der Haltung führen.
    /// Die Unterteilung erfolgt nur auf der Haltungslinie,
    /// Leitungszone, Auflager, Graben, Rohrabzug etc. müssen nach
    /// einer Neuberechnung händisch überarbeitet werden.
    /// </summary>
    public enum ReasonOfChange
    {
        /// <summary>
        /// Unmittelbar beim Grabenbeginn.
        /// </summary>
        pitStart,
        /// <summary>
        /// Beim Knick des Grabens in der Grundrissebene.
        /// z.B. Richtungsänderung bei Horizontalbogen.
        /// </summary>
        kink,
        /// <summary>
        /// Besonderer Änderung der Grabenbreite,
        /// z.B. Plandicke.
        /// </summary>
        width,
        /// <summary>
        /// Besondere Änderung im Auflager.
        /// </summary>
        support,
        /// <summary>
        /// Besondere Änderung durch Bodenaustausch.
        /// </summary>
        exchange,
        /// <summary>
        /// Besondere Änderung im Grabentiefen Richtung.
        /// z.B. Vertikalbogen oder Deckensprung.
        /// </summary>
        depthStep,
        /// <summary>
        /// Besondere Änderung im Oberbau.
        /// </summary>
        pavement,
        /// <summary>
        /// Ende des Grabens.
        /// </summary>
        end,
        /// <summary>
        /// Besondere Änderung durch Kostentrennung
        /// </summary>
        costSplitt,
        /// <summary>
        /// Verlängerung
        /// </summary>
        prolongation,
        /// <summary>
        /// Sonstige Änderung
        /// </summary>
        other
    }
}
