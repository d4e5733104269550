namespace lorsaTra.Bauteile3D
{
    /// <summary>
    /// Text by its German wording and a key. No translation table ships with the project, so the
    /// German text is shown as it is.
    /// </summary>
    internal static class A
    {
        internal static string Txt(string text, string key)
        {
            return text;
        }
    }
}
