namespace BELVOLIO.Util
{
    /// <summary>
    /// Names of the point grid's columns and tables that the program's code reads through this
    /// class. No schema is part of the project; each value is the name the constant stands for.
    /// </summary>
    internal static class Constants
    {
        internal const string BeschriftungRazoConstruction = "BeschriftungRazoConstruction";
        internal const string BeschriftungRazoConstructionTyp = "BeschriftungRazoConstructionTyp";
        internal const string ColElementUUIDTab = "ElementUUID";
        internal const string ColIsStatPTypeDGrPntColF = "IsStatPType";
        internal const string ColNrPntTab = "NrPnt";
        internal const string ColXDGrPntColF = "X";
        internal const string ColYDGrPntColF = "Y";
        internal const string GeologyStrDGrPnt = "Geology";
        // Leading letter of a kilometre value typed into the grid, upper and lower case.
        internal const string KmZeichenStr = "K";
        internal const string KmZeichenKleinStr = "k";
        internal const string PointTableName = "Punkte";
        internal const string StatStrDGrPntColF = "Stat";
    }
}
