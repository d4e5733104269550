namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Names of tables, columns and keys that the program's code reads through this class. No
    /// schema is part of the project; each value is the name the constant stands for, and texts
    /// that are messages stay empty.
    /// </summary>
    internal static class Konstanten
    {
        internal const string COL_CHA_A = "CHA_A";
        internal const string COL_CHA_H = "CHA_H";
        internal const string FILE_CHA_VALUES = "FILE_CHA_VALUES";
        internal const string KEY_REF_POINT = "REF_POINT";
        internal const string KEY_REF_POINT2 = "REF_POINT2";
        internal const string KEY_REF_POINT2_HOR_NAME = "REF_POINT2_HOR_NAME";
        internal const string KEY_REF_POINT2_MEANING = "REF_POINT2_MEANING";
        internal const string KEY_REF_POINT_HOR_NAME = "REF_POINT_HOR_NAME";
        internal const string KEY_REF_POINT_MEANING = "REF_POINT_MEANING";
        internal const string NAME_TABLE_CHA_VALUES = "CHA_VALUES";
    }
}
