namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Names of tables, columns and keys that the program's code reads through this class. No
    /// schema is part of the project; each value is the name the constant stands for, and texts
    /// that are messages stay empty.
    /// </summary>
    internal static class FieldNamesPaket
    {
        internal const string ACHSBEZOGENE_BASISKOORDINATE = "ACHSBEZOGENE_BASISKOORDINATE";
        internal const string KUERZEL_BAHNKOERPER = "KUERZEL_BAHNKOERPER";
        internal const string KUERZEL_HORIZONT = "KUERZEL_HORIZONT";
        internal const string NAME_LEERGEFAESS = "NAME_LEERGEFAESS";
        internal const string NAME_STATION = "NAME_STATION";
    }
}
