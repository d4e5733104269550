namespace solvino.zalroRia.BMMacros
{
    /// <summary>
    /// Captions of the macro line groups. The translated texts are not part of the project, so
    /// every caption is empty.
    /// </summary>
    internal static class Labels
    {
        public static string NewVolume => string.Empty;
    }
}
