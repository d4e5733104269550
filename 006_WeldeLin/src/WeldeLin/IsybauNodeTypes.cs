namespace WeldeLin
{
    /// <summary>
    /// Tells which data class was read for a node. unknown is the last member, so it is not the
    /// default value 0.
    /// </summary>
    public enum IsybauNodeTypes   // Welche Datenklasse wurde ausgelesen
    {
        Schacht, Anschlusspunkt, Bauwerk, unknown
    }
}
