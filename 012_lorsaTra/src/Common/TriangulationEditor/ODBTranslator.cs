namespace lorsaTra.Common.TriangulationEditor
{
    /// <summary>
    /// Text by its key and its German wording. No translation table ships with the project, so the
    /// German text is shown as it is.
    /// </summary>
    internal static class ODBTranslator
    {
        internal static string Translate(string key, string text)
        {
            return text;
        }
    }
}
