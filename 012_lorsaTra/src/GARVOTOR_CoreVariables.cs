namespace lorsaTra
{
    /// <summary>
    /// Core values of the point group screens.
    /// </summary>
    internal static class GARVOTOR_CoreVariables
    {
        /// <summary>
        /// Module of a point group the user creates from selected points; like the other groups the
        /// user names (file import), it belongs to no module.
        /// </summary>
        internal const string GARVOTOR_FAVORITEPOINTGROUP_DEFAULT_ORDER = "";
    }
}
