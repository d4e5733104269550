namespace zendaZa.ixderen.Koerper3DFunctions.BAP
{
    /// <summary>
    /// Texts of the cuttable bodies, stored under coded names. The string table is not part of the
    /// project, so every text is empty.
    /// </summary>
    internal static class Resources
    {
        internal static string m00152 => string.Empty;
    }
}
