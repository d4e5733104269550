namespace zendaZa.Messages
{
    /// <summary>
    /// Display texts of the construction lines (angle, distance, vertex height). The translated
    /// texts are not part of the project, so every text is empty.
    /// </summary>
    public static class ConstructionLinesDisplay
    {
        public static string Angle => string.Empty;
        public static string Distance => string.Empty;
        public static string VertexInfo => string.Empty;
    }
}
