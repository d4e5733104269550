namespace WeldeLin.toolClasses
{
    /// <summary>
    /// Alle möglichen Eigenschaften eines Anschlusses
    /// </summary>
    public enum AnschlussProperties
    {
        /// <summary>
        /// The numbers are set explicitly, so they must not be renumbered once values are stored.
        /// </summary>
        Altbestand = 0,
        Wasserhaltung = 1,
    }
}
