namespace BELVOLIO.Datenhaltung
{
    /// <summary>
    /// Names of tables, columns and keys that the program's code reads through this class. No
    /// schema is part of the project; each value is the name the constant stands for, and texts
    /// that are messages stay empty.
    /// </summary>
    internal static class ModulTABMessages
    {
        internal const string errorCurvebandOverlap_Head = "";
        internal const string errorCurvebandOverlap_Text = "";
    }
}
