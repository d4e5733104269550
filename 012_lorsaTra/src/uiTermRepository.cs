namespace lorsaTra
{
    /// <summary>
    /// Terms of the axis symbol panel. Its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class uiTermRepository
    {
        internal static string trAchseNichtEingegeben => string.Empty;
        internal static string trAchseNichtSetzen => string.Empty;
        internal static string trTieflagesymbole => string.Empty;
    }
}
