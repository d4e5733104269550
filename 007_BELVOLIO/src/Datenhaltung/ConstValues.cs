namespace BELVOLIO.Datenhaltung
{
    /// <summary>
    /// Names of tables, columns and keys that the program's code reads through this class. No
    /// schema is part of the project; each value is the name the constant stands for, and texts
    /// that are messages stay empty.
    /// </summary>
    internal static class ConstValues
    {
        internal const string KEY_STATIONSPOS = "STATIONSPOS";
        internal const string loestr_051 = "";
        internal const string loestr_052 = "";
        internal const string loestr_053 = "";
        internal const string loestr_054 = "";
    }
}
