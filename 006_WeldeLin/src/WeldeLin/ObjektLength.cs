namespace WeldeLin
{
    /// <summary>
    /// Reference points for a length measure. Each member from inner edge to pit outside gives a
    /// larger or equal dimension.
    /// </summary>
    public enum ObjektLength
    {
        /// <summary>
        /// Maß in der Schachtmitte ohne Boden oder Gerinne
        /// </summary>
        Schachtinnenkante,
        /// <summary>
        /// Maß in der Schachtmitte inklusive Boden
        /// oder im Kanalstrang ohne Brunnenablauf inklusive Gerinne, 
        /// in X- oder Y-Richtung unterschiedlich groß.
        /// </summary>
        Schachtaussenkante,
        /// <summary>
        /// Maß in der Schachtmitte inklusive Brunnenablauf, 
        /// bzw. im Kanalstrang bis zur Mitte des Schachtes/Brunnens
        /// </summary>
        Schachtmitte,
        /// <summary>
        /// Maß der Schachtbaugrube außen
        /// </summary>
        Schachtbaugrube
    }
}
