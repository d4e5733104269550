namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Names of tables, columns and keys that the program's code reads through this class. No
    /// schema is part of the project; each value is the name the constant stands for, and texts
    /// that are messages stay empty.
    /// </summary>
    internal static class GD
    {
        internal const string CN_CENTERPOINTMEANING = "CENTERPOINTMEANING";
        internal const string CN_CONSTRUCTIONPROJECT = "CONSTRUCTIONPROJECT";
        internal const string CN_CUSTOMER = "CUSTOMER";
        internal const string CN_DASH = "-";
        internal const string CN_HORIZONTNAME = "HORIZONTNAME";
        internal const string CN_MEANING = "MEANING";
        internal const string CN_NAME = "NAME";
        internal const string CN_ORDERNUMBER = "ORDERNUMBER";
        internal const string CN_PLUS = "+";
        internal const string CN_SIDEPOINTLASTMEANING = "SIDEPOINTLASTMEANING";
        internal const string CN_STATIONNAME = "STATIONNAME";
        internal const string TB_CUTLINE_ROOT = "CUTLINE_ROOT";
        internal const string TB_HORIZONTE = "HORIZONTE";
        internal const string TB_PUNKTE = "PUNKTE";
        internal const string TB_STATION = "STATION";
    }
}
