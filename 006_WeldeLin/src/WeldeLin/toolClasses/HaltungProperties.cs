namespace WeldeLin.toolClasses
{
    /// <summary>
    /// Alle möglichen Eigenschaften einer Haltung
    /// </summary>
    public enum HaltungProperties
    {
        /// <summary>
        /// Explicit values; the order here is different from the connection properties, so the two
        /// enums cannot be cast into each other.
        /// </summary>
        Wasserhaltung = 0,
        Altbestand = 1,
        ImmerVerbaut = 2,
        Doppelgraben = 3,
        HöheAnfangFixieren = 4,
        HöheEndeFixieren = 5,
    }
}
