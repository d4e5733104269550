namespace solvino
{
    /// <summary>
    /// Caption of the material group that leads the name of a construction material. The translated
    /// text is not part of the project, so the caption is empty.
    /// </summary>
    public static class Gruppe
    {
        public static string Text => string.Empty;
    }
}
