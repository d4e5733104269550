namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Names of tables, columns and keys that the program's code reads through this class. No
    /// schema is part of the project; each value is the name the constant stands for, and texts
    /// that are messages stay empty.
    /// </summary>
    internal static class Pkte
    {
        internal const string Nord = "Nord";
        internal const string Ost = "Ost";
        internal const string PunktNr = "PunktNr";
    }
}
