namespace WeldeLin
{
    /// <summary>
    ///   Wie soll der Punkt in der Haltung gewählt werden.
    ///   Anders als bei den Schächten können Anschlussleitung in WAND
    ///   oder FLÄCHE der Haltung treffen. Die nachfolgende Funktion gibt die
    ///   Modi vor...
    /// </summary>
    public enum connectorCaptureMode
    {
        /// <summary>
        /// Values are picked directly in the view.
        /// </summary>
        pick,  // Picken in einem Wert
        offset, // Länge ist vorgegeben, aber der Precentwert vom Start- oder Endschacht muss beachtet werden.
        length // Abstand ist vorgegeben, z. B. 40m vom Startschacht
    }

    /// <summary>
    ///   Zu welchen Haltungspunkt wird der Anschlusspunkt verbunden.
    /// </summary>
    public enum haltungsAnschlussTyp
    {
        Anfang,
        Ende,
        beidseitig,
        keiner
    }

    /// <summary>
    ///   Verschiedene Modis wie ein Winkel berechnet wird.
    /// </summary>
    public enum connectorCaptureModeAngle
    {
        clock,
        gon,
        grad
    }

    /// <summary>
    /// Pick position. start is the default value 0.
    /// </summary>
    public enum pickMode
    {
        start,
        middle,
        end,
        endStart
    }

    /// <summary>
    /// Link check result. no means no error, and circel is a separate state from error.
    /// </summary>
    public enum linkError
    {
        no,
        error,
        circel
    }

    /// <summary>
    /// Insert position relative to an existing object. befor is 0.
    /// </summary>
    public enum insertType
    {
        befor,
        behind,
        cut
    }

    /// <summary>
    /// Relation zwischen Anschlußleitung und Hauptrohr
    /// </summary>
    public enum pipeRelation
    {
        unkritisch,
        durchdringend,
        kritisch,
        sohlgleich,
        Leitungszone
    }
}
