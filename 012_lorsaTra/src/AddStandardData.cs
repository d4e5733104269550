namespace lorsaTra
{
    /// <summary>
    /// Fixed entries of the height-mode lists of the point constructions; the list index, not the
    /// caption, selects the mode. Captions follow the entries' names.
    /// </summary>
    internal static class AddStandardData
    {
        internal const string c_Horizon_ohne = "ohne Höhe";
        internal const string c_Horizon_gewuenscht = "gewünschte Höhe";
        internal const string c_Horizon_BZ_HH = "Bezugspunkt HH";
        internal const string c_Horizon_BZ_HB = "Bezugspunkt HB";
        internal const string c_Horizon_OHH = "OHH";
        internal const string c_Horizon_HH = "HH";
        internal const string c_Horizon_H2H = "H2H";
    }
}
